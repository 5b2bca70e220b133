// Stand-in for the access-control system's event-integration COM server: the API object behind
// 004's interfaces. There is no COM under Mono, so `new FTEIAPI()` creates this managed server in
// place of the COM object. It records every IFTExternalEventInput3 call it receives (Received,
// and one console line each) and raises the IFTMiddleware2, IFTTrigger2 and IFTMessages callbacks
// into the sinks advised on its connection points, driven by a test (Raise) or by the input file
// named by the setting ACCESS_CONTROL_INPUT_FILE (an environment variable, else an appSettings key
// of that name; a relative path is taken from the program's folder).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Threading.Tasks;

namespace NortaVex
{
    public class FTEIAPI : IFTExternalEventInput3, IConnectionPointContainer
    {
        public const string InputFileSetting = "ACCESS_CONTROL_INPUT_FILE";

        private static readonly Dictionary<string, int> ArgumentCounts = new Dictionary<string, int>
        {
            { "notifySystemRegistered", 3 }, { "notifySystemDeregistered", 1 }, { "notifyItemRegistered", 3 },
            { "notifyItemDeregistered", 2 }, { "notifyAlarmAcknowledged", 2 }, { "triggerEvent", 3 },
            { "triggerOutput", 4 }, { "displayMessage", 5 }, { "wait", 1 },
        };

        private readonly List<string> _received = new List<string>();
        private readonly Dictionary<Guid, ConnectionPoint> _points;

        /// <summary>The server created last; a test reaches the program's server through it.</summary>
        public static FTEIAPI Current { get; private set; }

        public FTEIAPI()
        {
            _points = new[] { typeof(IFTMiddleware2), typeof(IFTTrigger2), typeof(IFTMessages) }
                .ToDictionary(t => t.GUID, t => new ConnectionPoint(this, t.GUID));
            Current = this;

            string inputFile = Environment.GetEnvironmentVariable(InputFileSetting) ?? ConfigurationManager.AppSettings[InputFileSetting];
            if (!string.IsNullOrEmpty(inputFile))
                Task.Run(() => Replay(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, inputFile)));
        }

        /// <summary>The IFTExternalEventInput3 calls received so far, one line each, fields split by '|'.</summary>
        public string[] Received
        {
            get { lock (_received) return _received.ToArray(); }
        }

        /// <summary>
        /// Raises one callback into every sink advised for its interface. The line reads
        /// "name|arg|arg...", the last argument keeps any further '|', and [CR] and [LF] stand for
        /// line breaks, e.g. "triggerEvent|SYS1|Door 1|DoorForced[CR]script|1".
        /// "wait|ms" pauses the input file.
        /// </summary>
        public void Raise(string line)
        {
            string name = line.Split('|')[0];
            string[] a = line.Split(new[] { '|' }, ArgumentCounts[name] + 1).Skip(1)
                .Select(x => x.Replace("[CR]", "\r").Replace("[LF]", "\n")).ToArray();
            switch (name)
            {
                case "notifySystemRegistered": foreach (var s in Sinks<IFTMiddleware2>()) s.notifySystemRegistered(a[0], a[1], a[2]); break;
                case "notifySystemDeregistered": foreach (var s in Sinks<IFTMiddleware2>()) s.notifySystemDeregistered(a[0]); break;
                case "notifyItemRegistered": foreach (var s in Sinks<IFTMiddleware2>()) s.notifyItemRegistered(a[0], a[1], a[2]); break;
                case "notifyItemDeregistered": foreach (var s in Sinks<IFTMiddleware2>()) s.notifyItemDeregistered(a[0], a[1]); break;
                case "notifyAlarmAcknowledged": foreach (var s in Sinks<IFTMiddleware2>()) s.notifyAlarmAcknowledged(a[0], int.Parse(a[1])); break;
                case "triggerEvent": foreach (var s in Sinks<IFTTrigger2>()) s.triggerEvent(a[0], a[1], a[2]); break;
                case "triggerOutput": foreach (var s in Sinks<IFTTrigger2>()) s.triggerOutput(a[0], a[1], int.Parse(a[2]), a[3]); break;
                case "displayMessage": foreach (var s in Sinks<IFTMessages>()) s.displayMessage(a[0], a[1], int.Parse(a[2]), int.Parse(a[3]), a[4].Split('|')); break;
                case "wait": Thread.Sleep(int.Parse(a[0])); break;
            }
        }

        /// <summary>
        /// Waits until the three connection points have a sink, then raises each line of the file;
        /// blank lines and lines starting with '#' are skipped.
        /// </summary>
        private void Replay(string path)
        {
            while (_points.Values.Any(p => p.Sinks<object>().Length == 0))
                Thread.Sleep(100);
            foreach (string line in File.ReadAllLines(path).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")))
                Raise(line);
        }

        private T[] Sinks<T>()
        {
            return _points[typeof(T).GUID].Sinks<T>();
        }

        private void Record(params object[] fields)
        {
            string line = string.Join("|", fields.Select(f => f is DateTime time ? time.ToString("o", CultureInfo.InvariantCulture) : Convert.ToString(f, CultureInfo.InvariantCulture)));
            lock (_received) _received.Add(line);
            Console.WriteLine("Access-control server received: " + line);
        }

        public void logEvent(int lEventType, int lEventID, DateTime dEventTime, int bHasRestoral, string sSystemID, string sItemID, string sMessage, string sDetails)
        {
            Record("logEvent", lEventType, lEventID, dEventTime, bHasRestoral, sSystemID, sItemID, sMessage, sDetails);
        }

        public void logLongCardEvent(int lEventType, int lEventID, DateTime dEventTime, int bHasRestoral, int lCardIDSize, ref byte pCardID, int lFacilityCode, string sSystemID, string sItemID, string sMessage, string sDetails)
        {
            Record("logLongCardEvent", lEventType, lEventID, dEventTime, bHasRestoral, lCardIDSize, pCardID, lFacilityCode, sSystemID, sItemID, sMessage, sDetails);
        }

        public void logLongCardEvent2(int lEventType, int lEventID, DateTime dEventTime, int bHasRestoral, int lCardNumberFormatType, string sCardNumber, int lFacilityCode, string sSystemID, string sItemID, string sMessage, string sDetails)
        {
            Record("logLongCardEvent2", lEventType, lEventID, dEventTime, bHasRestoral, lCardNumberFormatType, sCardNumber, lFacilityCode, sSystemID, sItemID, sMessage, sDetails);
        }

        public void notifyRestore(int lEventType, string sSystemID, string sItemID)
        {
            Record("notifyRestore", lEventType, sSystemID, sItemID);
        }

        public void notifyStatus(string sSystemID, string sItemID, int lState, int bTampered, int bOffline, string sMessage)
        {
            Record("notifyStatus", sSystemID, sItemID, lState, bTampered, bOffline, sMessage);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!_points.TryGetValue(riid, out ConnectionPoint point))
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200)); // CONNECT_E_NOCONNECTION
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        private class ConnectionPoint : IConnectionPoint
        {
            private readonly IConnectionPointContainer _container;
            private readonly Guid _iid;
            private readonly Dictionary<int, object> _sinks = new Dictionary<int, object>();
            private int _lastCookie;

            public ConnectionPoint(IConnectionPointContainer container, Guid iid)
            {
                _container = container;
                _iid = iid;
            }

            public T[] Sinks<T>()
            {
                lock (_sinks) return _sinks.Values.OfType<T>().ToArray();
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                lock (_sinks)
                {
                    pdwCookie = ++_lastCookie;
                    _sinks.Add(pdwCookie, pUnkSink);
                }
            }

            public void Unadvise(int dwCookie)
            {
                lock (_sinks) _sinks.Remove(dwCookie);
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = _iid;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                ppCPC = _container;
            }

            public void EnumConnections(out IEnumConnections ppenum)
            {
                throw new NotImplementedException();
            }
        }
    }
}
