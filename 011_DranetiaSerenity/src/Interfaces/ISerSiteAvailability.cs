/*
 * Defines the string-valued enumerations for data source capabilities and types, storage types,
 * device status and types, export state and format, and licensed feature names, plus a bit-flag
 * enum for choosing which related parts of a device to embed and a small interface for resources
 * that track unsaved changes. Most enums carry EnumMember attributes giving each member its exact
 * serialized string, and every enum tagged with AdvStringEnumConverter hands one of its own
 * members to that converter's constructor. Except for DeviceStatus and DeviceEmbedOptions, which
 * assign explicit values, numeric values follow declaration order, so member position matters
 * wherever a value is stored or compared as a number.
 */
using System;
using System.Collections.Concurrent;

using Dranetia.Phoenix.Common.Paging;
using Dranetia.Serenity.Primitives;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Newtonsoft constructs AdvStringEnumConverter with DataSourceCapability.Unknown as its
    /// argument. Unknown is declared first, so it is 0 and the default value of the enum, and it
    /// has no EnumMember string.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(AdvStringEnumConverter), DataSourceCapability.Unknown)]
    public enum DataSourceCapability
    {
        Unknown,
        /// <summary>
        /// EnumMember supplies the serialized name, needed because the wire form pan_tilt is lower
        /// case and differs from the member name Pan_Tilt.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "pan_tilt")]
        Pan_Tilt,
        [System.Runtime.Serialization.EnumMember(Value = "zoom")]
        Zoom,
        [System.Runtime.Serialization.EnumMember(Value = "focus")]
        Focus,
        [System.Runtime.Serialization.EnumMember(Value = "iris")]
        Iris
    }

    /// <summary>
    /// Unlike DataSourceCapability, Unknown is declared last here, so Video is 0 and is the value
    /// of default(DataSourceType) and of any unassigned field; the converter is still handed
    /// Unknown.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(AdvStringEnumConverter), DataSourceType.Unknown)]
    public enum DataSourceType
    {
        [System.Runtime.Serialization.EnumMember(Value = "video")]
        Video,
        [System.Runtime.Serialization.EnumMember(Value = "audio")]
        Audio,
        [System.Runtime.Serialization.EnumMember(Value = "metadata")]
        Metadata,
        /// <summary>
        /// Unknown has the value 3 and no EnumMember string; adding a member before it changes that
        /// number.
        /// </summary>
        Unknown
    }

    /// <summary>
    /// The type of the data storage.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(AdvStringEnumConverter), DataStorageType.Unknown)]
    public enum DataStorageType
    {
        /// <summary>
        /// Values run in declaration order: DS is 0, so it is the default, and Unknown ends up as
        /// 5.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "ds")]
        DS,
        [System.Runtime.Serialization.EnumMember(Value = "nsm")]
        NSM,
        [System.Runtime.Serialization.EnumMember(Value = "vxs")]
        VXS,
        [System.Runtime.Serialization.EnumMember(Value = "edge")]
        EDGE,
        /// <summary>
        /// ALL serializes as all but is an ordinary member with value 4, not a combination of the
        /// other members, since this enum assigns no bit values.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "all")]
        ALL,
        Unknown
    }

    /// <summary>
    /// Flags marks this as a bit set: each option owns one bit, so options combine with bitwise OR,
    /// for example DataSources | AlarmInputs is 0x05, and a single option is tested with HasFlag or
    /// a mask.
    /// </summary>
    [Flags]
    public enum DeviceEmbedOptions
    {
        /// <summary>
        /// None is zero and matches no bit; HasFlag(None) returns true for every value, so test for
        /// None with equality instead.
        /// </summary>
        None = 0x0,
        DataSources = 0x01,
        AccessPoints = 0x02,
        AlarmInputs = 0x04,
        RelayOutputs = 0x08,
        License = 0x10,
        /// <summary>
        /// All is 0x1f, the OR of the five single-bit options 0x01 through 0x10 (1+2+4+8+16 = 31);
        /// a new option takes the next bit, 0x20, and All has to grow to 0x3f to include it.
        /// </summary>
        All = 0x1f,
    }

    /// <summary>
    /// Reason a device lost the ability to authenticate.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(AdvStringEnumConverter), DeviceInitializationStatusReason.Unknown)]
    public enum DeviceInitializationStatusReason
    {
        /// <summary>
        /// Unknown is 0 and, unlike the Unknown members of several other enums here, has its own
        /// EnumMember string, unknown.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "unknown")]
        Unknown,
        [System.Runtime.Serialization.EnumMember(Value = "connect_failed")]
        ConnectFailed,
        [System.Runtime.Serialization.EnumMember(Value = "no_response")]
        NoResponse,
        [System.Runtime.Serialization.EnumMember(Value = "not_supported")]
        NotSupported,
        [System.Runtime.Serialization.EnumMember(Value = "server_offline")]
        ServerOffline,
        [System.Runtime.Serialization.EnumMember(Value = "soap_fault")]
        SoapFault,
        [System.Runtime.Serialization.EnumMember(Value = "timed_out")]
        TimedOut,
        /// <summary>
        /// Unauthenticated is 7, the last of eight reasons; DeviceStatus.Unauthenticated uses the
        /// same wire string but is a different enum with the value 0x4, so the two are not
        /// interchangeable as numbers.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "unauthenticated")]
        Unauthenticated
    }

    /// <summary>
    /// The current state of the device.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(AdvStringEnumConverter), DeviceStatus.Unknown)]
    public enum DeviceStatus
    {
        /// <summary>
        /// Zero means no status bit is set; the named statuses below use separate bits, 0x1 through
        /// 0x100.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// ID inconsistency with configured ID vs device's current ID
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "id_inconsistent")]
        IdInconsistent = 0x1,
        
        /// <summary>
        /// Device requires initialization.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "initializing")]
        Initializing = 0x2,
        
        /// <summary>
        /// Device requires authentication.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "unauthenticated")]
        Unauthenticated = 0x4,

        /// <summary>
        /// This is the manager of the device.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "nsm_manager")]
        NsmManager = 0x8,
        
        /// <summary>
        /// This is a member of the device.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "nsm_member")]
        NsmMember = 0x10,
        
        /// <summary>
        /// IP inconsistency with configured IP vs device's current IP address
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "ip_inconsistent")]
        IpInconsistent = 0x20,
        
        /// <summary>
        /// Device authentication expired.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "auth_expired")]
        AuthExpired = 0x40,
        
        /// <summary>
        /// Device requires user configuration
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "user_required")]
        CreateUserRequired = 0x80,

        /// <summary>
        /// FailedToInitialize is 0x100 (256), the ninth and highest bit. Because every status has
        /// its own bit, one status is tested with a mask such as (status &amp;
        /// DeviceStatus.AuthExpired) != 0, and Initializing | Unauthenticated combine to 0x6.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "failed_to_initialize")]
        FailedToInitialize = 0x100

    }

    /// <summary>
    /// Sixteen members numbered 0 to 15 in declaration order. Accessory is 0 and therefore the
    /// default, while Unknown sits in the middle at 12, so inserting a member above it renumbers
    /// it.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(AdvStringEnumConverter), DeviceType.Unknown)]
    public enum DeviceType
    {
        /// <summary>
        /// Wire strings do not always match member names: Accessory is acc and MediaGateway is mg,
        /// so map server data by the EnumMember value, not the member name.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "acc")]
        Accessory,
        [System.Runtime.Serialization.EnumMember(Value = "all_in_one")]
        AllInOne,
        [System.Runtime.Serialization.EnumMember(Value = "camera")]
        Camera,
        [System.Runtime.Serialization.EnumMember(Value = "core")]
        Core,
        [System.Runtime.Serialization.EnumMember(Value = "decoder")]
        Decoder,
        [System.Runtime.Serialization.EnumMember(Value = "encoder")]
        Encoder,
        [System.Runtime.Serialization.EnumMember(Value = "external")]
        External,
        [System.Runtime.Serialization.EnumMember(Value = "generic")]
        Generic,
        [System.Runtime.Serialization.EnumMember(Value = "mg")]
        MediaGateway,
        [System.Runtime.Serialization.EnumMember(Value = "monitor")]
        Monitor,
        [System.Runtime.Serialization.EnumMember(Value = "recorder")]
        Recorder,
        [System.Runtime.Serialization.EnumMember(Value = "ui")]
        UI,
        [System.Runtime.Serialization.EnumMember(Value = "unknown")]
        Unknown,
        /// <summary>
        /// Members from AccessController onward follow Unknown and take the values 13 to 15.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "access_controller")]
        AccessController,
        [System.Runtime.Serialization.EnumMember(Value = "analytic_server")]
        AnalyticServer,
        [System.Runtime.Serialization.EnumMember(Value = "database")]
        Database
    }


    /// <summary>
    /// ExportStatus has no Unknown member, so Pending is the member passed to the converter.
    /// Exporting is 0 and the default value, and Pending is 2.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(AdvStringEnumConverter), ExportStatus.Pending)]
    public enum ExportStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "exporting")]
        Exporting,
        [System.Runtime.Serialization.EnumMember(Value = "failed")]
        Failed,
        [System.Runtime.Serialization.EnumMember(Value = "pending")]
        Pending,
        [System.Runtime.Serialization.EnumMember(Value = "successful")]
        Successful,
    }

    /// <summary>
    /// Unlike ExportStatus, this enum has no JsonConverter attribute, so whether strings such as
    /// needs_preparation are used depends on the serializer and converters in use where the value
    /// is written. Ready is 0 and the default value.
    /// </summary>
    public enum ExportStreamStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "ready")]
        Ready,
        [System.Runtime.Serialization.EnumMember(Value = "failed")]
        Failed,
        [System.Runtime.Serialization.EnumMember(Value = "needs_preparation")]
        NeedsPreparation,
        [System.Runtime.Serialization.EnumMember(Value = "preparing")]
        Preparing
    }

    /// <summary>
    /// Two members, 0 and 1; like ExportStreamStatus it carries EnumMember strings but no converter
    /// attribute.
    /// </summary>
    public enum ExportStreamStatusReason
    {
        [System.Runtime.Serialization.EnumMember(Value = "export_data_unretrievable")]
        ExportDataUnretrievable,
        [System.Runtime.Serialization.EnumMember(Value = "export_temp_storage_full")]
        ExportTempStorageFull
    }

    /// <summary>
    /// No EnumMember or converter attributes, so ToString gives the upper-case member name itself;
    /// the values are 0 to 3 in the order AVI, PEF, PPX, QUICKTIME.
    /// </summary>
    public enum ExportType
    {
        AVI, PEF, PPX, QUICKTIME
    }

    /// <summary>
    /// Interface name: ResilienceRDS
    /// Method: GetFeatures 
    /// This property indicates which, given feature has been licensed. 
    ///   featuregroup = { Camera, Site, Core, Audio, Dewarp, EvaluationMode, Extension, Media
    ///                    Gateway, NetworkStorageManager, Operations, Playback, Shared, VideoStorageSystem, NotaryMode}
    ///    featurename = { name = { "VX-CORE-SVR-EXT", "VX-DEVICE-GRACE", "VX-SITE-GRACE", "VX-SKU" }
    ///                    newvalue == true = { "ANLY-DRANETIA-DNN-LIC", "ANLY-DRANETIA-DNN-TRIAL-LIC", "ANLY-DRANETIA-LEGACY-LIC", 
    ///                               "TRAFX-V1-LIC", "TRAFX-V1-RENEW", "E2-1C-ADD", "E2-1C-PEL-ADD", 
    ///                               "E2-1C-SUP1", "E2-1C-SUP3", "E2-AGG-1CP", "E2-AGG-1C", "E2-AGG-1P", 
    ///                               "E1-COR-SUP", "E1-COR-SVR", "E2-COR-SVR", "E1-COR-SW",  "E2-COR-SW",
    ///                               "E2-DSS-1UP", "E2-EVAL", "E2-EVAL-EXT", "E1-MGW-SUP",  "E1-MGW-SVR", 
    ///                               "E2-MGW-SVR", "E1-MGW-SW", "E2-MGW-SW",  "E1-NSM", "E2-NSM-1UP", "E1-OPS", 
    ///                               "E2-SUP-EXT-1C1D", "E1-VSM",  "E2-VSM-SVR", "E1-VXS-SVR", "E2-VXS-SVR", 
    ///                               "E1-VXS-SW", "E2-VXS-SW", "P2-1C-ADD", "P2-1C-SUP1", "P2-1C-SUP3", "P2-EVAL", 
    ///                               "P2-LITE", "P2-LITE-EXT", "P2-PRO-SVR", "P2-PRO-SW",
    ///                               "P2-SUP-EXT-1C1D" }
    ///
    /// </summary>
    public enum FeatureName
    {
        /// <summary>
        /// Each wire string is the member name with hyphens in place of underscores. C# identifiers
        /// cannot hold hyphens, which is why every member needs an EnumMember value; unlike most
        /// enums in this file, FeatureName has no converter attribute.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "VX-CORE-SVR-EXT")]
        VX_CORE_SVR_EXT, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-DEVICE-GRACE")]
        VX_DEVICE_GRACE, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SITE-GRACE")]
        VX_SITE_GRACE, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU")]
        VX_SKU,
        
        [System.Runtime.Serialization.EnumMember(Value = "ANLY-DRANETIA-DNN-LIC")]
        ANLY_DRANETIA_DNN_LIC, 
        [System.Runtime.Serialization.EnumMember(Value = "ANLY-DRANETIA-DNN-TRIAL-LIC")]
        ANLY_DRANETIA_DNN_TRIAL_LIC, 
        [System.Runtime.Serialization.EnumMember(Value = "ANLY-DRANETIA-LEGACY-LIC")]
        ANLY_DRANETIA_LEGACY_LIC, 
        [System.Runtime.Serialization.EnumMember(Value = "TRAFX-V1-LIC")]
        TRAFX_V1_LIC, 
        [System.Runtime.Serialization.EnumMember(Value = "TRAFX-V1-RENEW")]
        TRAFX_V1_RENEW, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-1C-ADD")]
        E2_1C_ADD, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-1C-PEL-ADD")]
        E2_1C_PEL_ADD, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-1C-SUP1")]
        E2_1C_SUP1, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-1C-SUP3")]
        E2_1C_SUP3, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-AGG-1CP")]
        E2_AGG_1CP, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-AGG-1C")]
        E2_AGG_1C, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-AGG-1P")]
        E2_AGG_1P, 
        [System.Runtime.Serialization.EnumMember(Value = "E1-COR-SUP")]
        E1_COR_SUP, 
        [System.Runtime.Serialization.EnumMember(Value = "E1-COR-SVR")]
        E1_COR_SVR, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-COR-SVR")]
        E2_COR_SVR, 
        [System.Runtime.Serialization.EnumMember(Value = "E1-COR-SW")]
        E1_COR_SW,  
        [System.Runtime.Serialization.EnumMember(Value = "E2-COR-SW")]
        E2_COR_SW, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-DSS-1UP")]
        E2_DSS_1UP, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-EVAL")]
        E2_EVAL, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-EVAL-EXT")]
        E2_EVAL_EXT, 
        [System.Runtime.Serialization.EnumMember(Value = "E1-MGW-SUP")]
        E1_MGW_SUP,  
        [System.Runtime.Serialization.EnumMember(Value = "E1-MGW-SVR")]
        E1_MGW_SVR, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-MGW-SVR")]
        E2_MGW_SVR, 
        [System.Runtime.Serialization.EnumMember(Value = "E1-MGW-SW")]
        E1_MGW_SW, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-MGW-SW")]
        E2_MGW_SW,  
        [System.Runtime.Serialization.EnumMember(Value = "E1-NSM")]
        E1_NSM, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-NSM-1UP")]
        E2_NSM_1UP, 
        [System.Runtime.Serialization.EnumMember(Value = "E1-OPS")]
        E1_OPS, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-SUP-EXT-1C1D")]
        E2_SUP_EXT_1C1D, 
        [System.Runtime.Serialization.EnumMember(Value = "E1-VSM")]
        E1_VSM,  
        [System.Runtime.Serialization.EnumMember(Value = "E2-VSM-SVR")]
        E2_VSM_SVR, 
        [System.Runtime.Serialization.EnumMember(Value = "E1-VXS-SVR")]
        E1_VXS_SVR, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-VXS-SVR")]
        E2_VXS_SVR, 
        [System.Runtime.Serialization.EnumMember(Value = "E1-VXS-SW")]
        E1_VXS_SW, 
        [System.Runtime.Serialization.EnumMember(Value = "E2-VXS-SW")]
        E2_VXS_SW, 
        [System.Runtime.Serialization.EnumMember(Value = "P2-1C-ADD")]
        P2_1C_ADD, 
        [System.Runtime.Serialization.EnumMember(Value = "P2-1C-SUP1")]
        P2_1C_SUP1, 
        [System.Runtime.Serialization.EnumMember(Value = "P2-1C-SUP3")]
        P2_1C_SUP3, 
        [System.Runtime.Serialization.EnumMember(Value = "P2-EVAL")]
        P2_EVAL, 
        [System.Runtime.Serialization.EnumMember(Value = "P2-LITE")]
        P2_LITE, 
        [System.Runtime.Serialization.EnumMember(Value = "P2-LITE-EXT")]
        P2_LITE_EXT, 
        [System.Runtime.Serialization.EnumMember(Value = "P2-PRO-SVR")]
        P2_PRO_SVR, 
        [System.Runtime.Serialization.EnumMember(Value = "P2-PRO-SW")]
        P2_PRO_SW, 
        [System.Runtime.Serialization.EnumMember(Value = "P2-SUP-EXT-1C1D")]
        P2_SUP_EXT_1C1D,

        /// <summary>
        /// Members from VX_SKU_ASCII to the end do not appear in the summary's list of names; they
        /// continue the numbering after P2_SUP_EXT_1C1D.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-ASCII")]
        VX_SKU_ASCII, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-ACCESSEXPERT")]
        VX_SKU_ACCESSEXPERT, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-EMS")]
        VX_SKU_EMS, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-VXSNMPAGENT")]
        VX_SKU_VXSNMPAGENT, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-SECURITYEXPERT")]
        VX_SKU_SECURITYEXPERT, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-LENELONGUARD73")]
        VX_SKU_LENELONGUARD73, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-LENELONGUARD74")]
        VX_SKU_LENELONGUARD74, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-VXCONNECT")]
        VX_SKU_VXCONNECT, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-AGENTVI")]
        VX_SKU_AGENTVI, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-PELRARIX")]
        VX_SKU_PELRARIX, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-ECONNECT")]
        VX_SKU_ECONNECT, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-PLATESMART")]
        VX_SKU_PLATESMART, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-FRESNOPD")]
        VX_SKU_FRESNOPD, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-SECOECONTINUUM")]
        VX_SKU_SECOECONTINUUM, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-LENELEVENTSERVICE")]
        VX_SKU_LENELEVENTSERVICE, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-CCURE270")]
        VX_SKU_CCURE270, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-AUDIOOUTPLUGIN")]
        VX_SKU_AUDIOOUTPLUGIN, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-COMMANDLINEEXPORT")]
        VX_SKU_COMMANDLINEEXPORT, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-ONVIFG")]
        VX_SKU_ONVIFG, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-JOHNSONCONTROLSACS")]
        VX_SKU_JOHNSONCONTROLSACS, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-HIRSCHVELOCITY")]
        VX_SKU_HIRSCHVELOCITY, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-SALTO")]
        VX_SKU_SALTO, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-VIDEOTOIBM")]
        VX_SKU_VIDEOTOIBM, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-RECFACES")]
        VX_SKU_RECFACES, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-ZALMELIN")]
        VX_SKU_ZALMELIN, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-VIDEOGUARD-MIDDLEWARE")]
        VX_SKU_VIDEOGUARD_MIDDLEWARE, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-AMAG")]
        VX_SKU_AMAG, 
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-IBM-OPSCENTER-PLUGIN")]
        VX_SKU_IBM_OPSCENTER_PLUGIN, 
        /// <summary>
        /// C# allows the trailing comma after the last member, so a new member can be appended on
        /// its own line. Appending keeps the numbers of existing members unchanged, while inserting
        /// shifts every later one.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "VX-SKU-TSM")]
        VX_SKU_TSM,
    }
    
    /// <summary>
    /// Separate from IModifiableResource: pairs a read-only IsDirty flag with SaveAsyncIfNeeded,
    /// and the contract does not say what the returned bool reports.
    /// </summary>
    public interface IDirtyTrackingResource
    {
        bool IsDirty { get; }

        /// <summary>
        /// The Task type is fully qualified because this file has no using directive for
        /// System.Threading.Tasks.
        /// </summary>
        System.Threading.Tasks.Task<bool> SaveAsyncIfNeeded();
    }
}
