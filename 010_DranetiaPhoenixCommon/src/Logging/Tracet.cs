using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Dranetia.Phoenix.Common.Logging
{
    /// <summary>
    /// The class is a utility class for storing Phoenix trace times to assist with debugging.
    /// Times are recorded in a list with StoreTime and written out with WriteTimes, either
    /// in a human-readable form or in a form that can be imported into a spreadsheet.
    /// 
    /// The class can be included in a project thus:
    /// TraceT tracet;
    /// ....
    /// tracet = new TraceT("MyTraceSource", true, false); // Initialization
    /// ....
    /// tracet.StartTimer();..ReadData()..tracet.StoreTime("ReadData");
    /// ..var dataSize=ProcessData()... tracet.StoreTime("ProcessData");
    /// tracet.WriteTimes("AllDone"); // write out each step from StoreTime calls with timestamp and total time
    /// tracet.CloseTrace();
    /// </summary>
    public class TraceT
    {
        /// <summary>
        /// A private member
        /// </summary>
        private readonly Stopwatch _stopWatch;

        /// <summary>
        /// Contains the trace source
        /// </summary>
        private System.Diagnostics.TraceSource _traceSource;

        /// <summary>
        /// Contains a list of the trace time values to record and store.
        /// </summary>
        private List<TimeSpan> _elapsedTimeValues;

        /// <summary>
        /// Contains a list of the descriptions that accompany each trace time value.
        /// </summary>
        private List<string> _elapsedTimeStrings;

        /// <summary>
        /// Contains a list of the time stamps associated with each time interval.
        /// </summary>
        private List<DateTime> _timeStamps;

        /// <summary>
        /// this is a value that indicates whether or not this instance should write
        /// traces or not.
        /// </summary>
        private bool _enableTracing = true;
        /// <summary>
        /// this is a value that indicates whether traces should be written in a
        /// format for a side spreadsheet.
        /// </summary>
        private bool _formatForSpreadsheet = false;
        /// <summary>
        /// Constructor, creates the trace source, stopwatch and lists when tracing is enabled.
        /// </summary>
        /// <param name="TraceSourceName">The name of the trace source.</param>
        public TraceT(string TraceSourceName, bool enableTracing, bool formatForSpreadsheet)
        {
            this._enableTracing = enableTracing;
            // When tracing is disabled the stopwatch and lists are never created, so every public
            // method must check the flag before touching them.
            if (!_enableTracing)
            {
                return;
            }
            try
            {
                this._formatForSpreadsheet = formatForSpreadsheet;
                _traceSource = new System.Diagnostics.TraceSource(TraceSourceName);
                _stopWatch = new Stopwatch();
                _elapsedTimeValues = new List<TimeSpan>();
                _elapsedTimeStrings = new List<string>();
                _timeStamps = new List<DateTime>();
            }
            catch (Exception)
            {
                // If the trace source cannot be created, tracing is turned off instead of letting
                // the constructor throw.
                _enableTracing = false;
            }
        }


        /// <summary>
        /// Starts the stopwatch.
        /// </summary>
        public void StartTimer()
        {
            if (!_enableTracing)
            {
                return;
            }
            _stopWatch.Start();
        }

        /// <summary>
        /// This method records the time from the stopwatch and stores that time,
        /// the actual system time, and the time's description.
        /// </summary>
        /// <param name="description">The description to associated with the
        ///     current time used to record results.</param>
        public void StoreTime(string description)
        {
            if (!_enableTracing)
            {
                return;
            }
            // Each stored interval runs from the previous StoreTime or StartTimer; Restart starts
            // the next one from zero.
            _stopWatch.Stop();
            _elapsedTimeValues.Add(_stopWatch.Elapsed);
            _timeStamps.Add(DateTime.Now);
            _elapsedTimeStrings.Add(description);
            _stopWatch.Restart();
        }

        /// <summary>
        /// This method stops the stopwatch, writes the stored times to the trace
        /// and clears them.
        /// </summary>
        public void WriteTimes(string description)
        {
            if (!_enableTracing)
            {
                return;
            }
            _stopWatch.Stop();
            if (_formatForSpreadsheet)
            {
                WriteTimesForSpreadsheet(description);
            }
            else
            {
                WriteTimesForHuman(description);
            }
            // ClearLists runs even when writing failed, so stored times are never written twice.
            ClearLists();
        }

        /// <summary>
        /// Clears the lists so that subsequent streams can be recorded.
        /// </summary>
        private void ClearLists()
        {
            try
            {
                // Each RemoveAt(0) shifts every remaining element, so each loop takes quadratic
                // time in the list length.
                while (_elapsedTimeStrings.Count > 0)
                {
                    _elapsedTimeStrings.RemoveAt(0);
                }
                while (_elapsedTimeValues.Count > 0)
                {
                    _elapsedTimeValues.RemoveAt(0);
                }
                while (_timeStamps.Count > 0)
                {
                    _timeStamps.RemoveAt(0);
                }


            }
            catch (Exception)
            {
                // noop
            }
        }

        /// <summary>
        /// This method does not check _enableTracing, so calling it on a disabled instance throws
        /// because _traceSource is null.
        /// </summary>
        public void WriteTimesForHuman(string description)
        {
            try
            {
                var roundTripTimePlace = new TimeSpan();
                string timeString = "";
                DateTime currentTime = DateTime.Now;

                timeString = String.Format("{0}: {1}",
                            description,
                            currentTime.ToLongTimeString());
                _traceSource.TraceInformation(timeString);
                for (int i = 0; i < _elapsedTimeValues.Count; ++i)
                {
                    // The total is the sum of the stored intervals only, not the wall time since
                    // construction.
                    roundTripTimePlace += _elapsedTimeValues[i];
                    timeString = String.Format("{0}: {1}: {2}:{3}:{4}.{5}: {6}",
                            description,
                            _elapsedTimeValues[i],
                            _timeStamps[i].Hour,
                            _timeStamps[i].Minute,
                            _timeStamps[i].Second,
                            _timeStamps[i].Millisecond,
                            _elapsedTimeStrings[i]);
                    _traceSource.TraceInformation(timeString);
                }
                timeString = String.Format("{0}: ThreadId({1}): Total Time = {2}",
                            description, Thread.CurrentThread.ManagedThreadId,
                            roundTripTimePlace);
                _traceSource.TraceInformation(timeString);
                _traceSource.TraceInformation("-----");
                _traceSource.Flush();
            }
            catch (Exception ex)
            {
                _traceSource.TraceInformation("Exception in WriteTimes: " + ex.Message);
            }
        }

        /// <summary>
        /// This method write out traces in a format that can be import into
        /// a spreadsheet. Using "/" to separate the fields.
        /// The first 3 fields are the: time, roundTripTime (total time) and
        /// then x/y/z/u to force the description into a new column.
        /// </summary>
        public void WriteTimesForSpreadsheet(string description)
        {
            try
            {
                var roundTripTimePlace = new TimeSpan();
                string timeString = "";
                DateTime currentTime = DateTime.Now;

                int i;
                for (i = 0; i < _elapsedTimeValues.Count; ++i)
                {
                    roundTripTimePlace += _elapsedTimeValues[i];
                }
                // i is the index of the last entry; for example three entries give i = 2, and the
                // line reports the label of entry 1 alongside the stamp of entry 2.
                i = _elapsedTimeValues.Count - 1;
                // Exactly one entry takes the next branch, and no entries return without writing
                // anything.
                if (i > 0)
                {
                    timeString = String.Format("time/roundTripTime/x~y~z~u~ID~ThreadId/xtra,{3}:{4}:{5}.{6},{0},{1},{2}",
                        roundTripTimePlace.TotalSeconds,
                        _elapsedTimeStrings[i - 1],
                        _elapsedTimeValues.Count - 1,
                        _timeStamps[i].Hour,
                        _timeStamps[i].Minute,
                        _timeStamps[i].Second,
                        _timeStamps[i].Millisecond);
                }
                else if (i == 0)
                {
                    timeString = String.Format("time/roundTripTime/x~y~z~u~ID~ThreadId/xtra,{2}:{3}:{4}.{5},{0},x/y/z/u/Joystick.ID(??)/ThreadId:??,{1}",
                        roundTripTimePlace.TotalSeconds,
                        _elapsedTimeValues.Count - 1,
                        _timeStamps[i].Hour,
                        _timeStamps[i].Minute,
                        _timeStamps[i].Second,
                        _timeStamps[i].Millisecond);
                }
                else
                {
                    // no data to log
                    return;
                }
                _traceSource.TraceInformation(timeString);
                _traceSource.Flush();

                // The lists are cleared here as well, and WriteTimes clears them again afterwards.
                ClearLists();

            }
            catch (Exception ex)
            {
                // When the trace source itself is what fails, this fallback can throw as well.
                _traceSource.TraceInformation("Exception in WriteTimes: " + ex.Message);
            }
        }

        /// <summary>
        /// This method closes the trace source.
        /// </summary>
        public void CloseTrace()
        {
            if (!_enableTracing)
            {
                return;
            }
            // Flushing before Close ensures that buffered listener output is written out.
            _traceSource.Flush();
            _traceSource.Close();
        }
    }
}
