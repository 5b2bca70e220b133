using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using VxSdkNet;

namespace VelbeVio
{
    /*  A list of exceptions from Zalmelin that we want to intercept because we want to make VideoXpert
     *  consume them in a different way. For example, we don't want the line terminal transaction "AC restored" 
     *  from showing up in the VX event pane as an event because it confuses operators. Instead we want
     *  the Line Terminal Offline state to show up as a device alarm, and if "AC restored" comes in, we would like
     *  the device alarm to clear.
     */
    [XmlRoot]
    public class CustomSituations
    {
        /// <summary>
        /// Each CustomSituation element in the XML maps into this array; it stays null when the
        /// file has none, so readers must check for null before iterating.
        /// </summary>
        [XmlElement("CustomSituation")] public CustomSituation[] customSituations = null;
    }

    class SituationItem
    {
        public string situationType;
        public string message;
        public int eventType;
        public Event.AckStates ackState;
    }

    class ZalmelinItem
    {
        private string _zalmelinSystemId;
        private string _zalmelinItemId;
        private string _zalmelinMessage;
        private string _zalmelinDetails;
        private List<SituationItem> _situationItems;
        /// <summary>
        /// Set once the startup Online/Offline report is sent, so later processing can skip
        /// repeating it.
        /// </summary>
        private bool _statusReported; // true if we have reported Online/Offline status at startup and don't need to do it again.
        /// <summary>
        /// Only meaningful while one status message is being handled; it tells whether that message
        /// differs from the IsOnline value already held.
        /// </summary>
        private bool _statusChanged; // true if we are processing a status message that represents a change from its current state
     
        private bool _isOnline;
        private bool _registered;
        private VxSdkNet.Device _device;
        private VxSdkNet.DataSource _dataSource;

        public string ZalmelinSystemId { get { return _zalmelinSystemId; } set { _zalmelinSystemId = value; } }
        public string ZalmelinItemId { get { return _zalmelinItemId; } set { _zalmelinItemId = value; } }
        public string ZalmelinMessage { get { return _zalmelinMessage; } set { _zalmelinMessage = value; } }
        public string ZalmelinDetails { get { return _zalmelinDetails; } set { _zalmelinDetails = value; } }

        /// <summary>
        /// Left null until assigned; nothing here creates the list.
        /// </summary>
        public List<SituationItem> VXSituationItems { get { return _situationItems; } set { _situationItems = value; } }

        public bool StatusReported { get { return _statusReported; } set { _statusReported = value; } }
        public bool StatusChanged { get { return _statusChanged; } set { _statusChanged = value; } }
        public bool Registered { get { return _registered; } set { _registered = value; } }
        public VxSdkNet.Device VxDevice { get { return _device; } set { _device = value; } }
        public VxSdkNet.DataSource VxDataSource { get { return _dataSource; } set { _dataSource = value; } }
        public bool IsOnline { get { return _isOnline; } set { _isOnline = value; }  }

        /// <summary>
        /// Maps the device's online flag to its ESI state: online gives Normal and offline gives
        /// Alarmed, so an offline device shows as a device alarm rather than an event.
        /// </summary>
        public ESI_State GetESIState()
        {
            ESI_State estate = ESI_State.Normal;
            if(_isOnline)
            {
                estate = ESI_State.Normal;
            }
            else
            {
                estate = ESI_State.Alarmed; 
            }

            return estate;
        }

      
    }

    /// <summary>
    /// This class replicates the Zalmelin event interpreter.
    /// </summary>
    class ZalmelinEvent
    {
        public int lEventType;
        public int lEventID;
        public DateTime dEventTime;
        /// <summary>
        /// Held as an int flag rather than a bool, in the same form as the other raw event fields.
        /// </summary>
        public int bHasRestoral;
        public string sSystemId;
        public string sItemId;

        public string sMessage;
        public string sDetails;
    }

    class kvProperty
    {
        public string name;
        public string value;
    }

    class ZalmelinTrigger
    {
        public Device device;
        public String situationType = String.Empty;
        /// <summary>
        /// Name/value pairs are kept as a list, so duplicate names are allowed and keep their
        /// order.
        /// </summary>
        public List<kvProperty> properties = new List<kvProperty>(); // name value pairs
        /// <summary>
        /// Script numbers are kept in the order they were added, and nothing here removes
        /// duplicates.
        /// </summary>
        public List<Int32> scriptsToRun = new List<int>(); // array that tells which scripts must run after this trigger
    }
}
