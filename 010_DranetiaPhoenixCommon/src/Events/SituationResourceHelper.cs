namespace Dranetia.Phoenix.Common.Events
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using Extensions;
    using Dranetia.Phoenix.Interfaces.Events;
    using Resources;
    using Log = Dranetia.Phoenix.Common.Logging.Log;

    /// <summary>
    /// Helper class that helps with the description/generating readable text for a situation type.
    /// </summary>
    /// <remarks>
    /// This class contains a mapping between what we call 'situation type' and resource strings that are related to that situation type.
    /// In every situation handling part of the application, we can instead use helper methods contained in this class to retrieve
    /// all said text.
    /// </remarks>
    public class SituationResourceHelper
    {
        # region Private Constants

        public const string PERSON = "person";
        public const string VEHICLE = "vehicle";
        private const string EXTERNAL_EVENT_PREFIX = "external/";
        const string CUSTOM_EVENT_PREFIX = "custom/";


        #endregion Private Constants

        /// <summary>
        /// Captions for these types hold placeholders filled from situation properties. Matching is
        /// exact and case-sensitive.
        /// </summary>
        public static ReadOnlyCollection<string> AdvancedAnalyticsSituations = new ReadOnlyCollection<string>(new List<string>
        {
            "analytic/object_in_zone",
            "analytic/no_object_in_zone",
            "analytic/wrong_way_detected",
            "analytic/object_count_threshold_reached",
            "analytic/in_out_capacity_reached",
            "analytic/object_count_threshold_reached_in_duration"
        });

        #region Private Fields

        /// <summary>
        /// Keyed by the constant's string value. The first class loaded that declares a value keeps
        /// the entry.
        /// </summary>
        private readonly Dictionary<string, SituationResourceInfo> _availableSituationTypes = new Dictionary<string, SituationResourceInfo>();

        #endregion Private Fields

        #region Constructors and Destructors

        public SituationResourceHelper()
        {
            HashSet<string> resourceKeys = new HashSet<string>();
            // Key existence is checked once, against the invariant resources. Text is later read
            // in PhoenixStrings.Culture.
            ResourceSet resourceSet = PhoenixStrings.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false);
            foreach (System.Collections.DictionaryEntry entry in resourceSet)
            {
                resourceKeys.Add(entry.Key.ToString());
            }

            // Load order matters: if two classes declare the same value, the earlier class's field
            // names build the resource keys.
            LoadAvailableSituationTypes(resourceKeys, typeof(DataTypes.Serenity.SerSituationTypes.Admin));
            LoadAvailableSituationTypes(resourceKeys, typeof(DataTypes.Serenity.SerSituationTypes.Analytic));
            LoadAvailableSituationTypes(resourceKeys, typeof(DataTypes.Serenity.SerSituationTypes.Client));
            LoadAvailableSituationTypes(resourceKeys, typeof(DataTypes.Serenity.SerSituationTypes.Hardware));
            LoadAvailableSituationTypes(resourceKeys, typeof(DataTypes.Serenity.SerSituationTypes.System));
        }

        #endregion Constructors and Destructors

        #region Private Methods

        private void LoadAvailableSituationTypes(ICollection<string> resourceKeys, Type type)
        {
            BindingFlags flags = BindingFlags.Static | BindingFlags.Public;
            // Only public const fields count. Constants sharing one value form a single entry,
            // built from the first field of the group.
            var groupedByValue = type.GetFields(flags)
                    .Where(field => field.IsLiteral)
                    .ToLookup(field => field.GetValue(null).ToString());

            foreach (var grouping in groupedByValue)
            {
                var situationTypeString = grouping.Key;
                if (!_availableSituationTypes.ContainsKey(situationTypeString))
                {
                    _availableSituationTypes.Add(situationTypeString, new SituationResourceInfo(grouping.Key, grouping.First(), resourceKeys));
                }
            }
        }

        /// <summary>
        /// Returns the corresponding readable string given the situation type (and a tag).
        /// </summary>
        /// <remarks>
        /// This method is private since clients normally would want to use one of the next public methods
        /// rather than accessing the tag directly. Note we currently have 2 readable strings per situation type that are tagged.
        /// </remarks>
        /// <param name="situationType">Situation type to be converted to readable string.</param>
        /// <param name="type">Type of the resource to be retrieved.</param>
        /// <returns>A readable string such as "camera" instead of "hw/cam_connection". Returns empty string when specified situation type is not found or is null.</returns>
        private string SituationTypeToResourceString(string situationType, SituationResourceType type)
        {
            // A null situation type makes the dictionary lookup throw; the catch logs it and
            // returns an empty string.
            try
            {
                SituationResourceInfo resourceInfo;
                if (_availableSituationTypes.TryGetValue(situationType, out resourceInfo))
                {
                    string resourceKey = resourceInfo.GetResourceStringKey(type);
                    // The key is null when the resource was missing at construction, so nothing is
                    // shown rather than a key name.
                    if (resourceKey.IsNullOrEmpty())
                    {
                        return String.Empty;
                    }

                    // ResourceManager falls back through parent cultures to the invariant
                    // resources the key was checked against.
                    return PhoenixStrings.ResourceManager.GetString(resourceKey, PhoenixStrings.Culture);
                }

                // Types not declared in the loaded classes are returned unchanged, so the raw type
                // string is displayed.
                return situationType;
            }
            catch (Exception ex)
            {
                Log.WarnException("Couldn't find corresponding resource string for the situation type " + situationType, ex);
                return String.Empty;
            }
        }

        /// <summary>
        /// Returns the corresponding raw string info given the situation type (and a tag).
        /// </summary>
        /// <param name="situationType">Situation type to be converted to raw string.</param>
        /// <param name="type">Type of what raw string should be retrieved.</param>
        private string SituationTypeToRawDisplayString(string situationType, SituationResourceType type)
        {
            // could be null in situations where we didn't specify a situation type and only tested for specific
            if (situationType.IsNullOrEmpty())
            {
                return String.Empty;
            }

            // External types show their own suffix, e.g. "external/Door forced" becomes "Door
            // forced", with no resource lookup.
            if (situationType.StartsWith(EXTERNAL_EVENT_PREFIX))
            {
                return situationType.Remove(0, EXTERNAL_EVENT_PREFIX.Length);
            }

            // Custom types have no resource. SituationTypeToCaption then returns the raw type, and
            // SituationTypeToDescription returns empty.
            if (situationType.StartsWith(CUSTOM_EVENT_PREFIX))
            {
                return string.Empty;
            }

            return SituationTypeToResourceString(situationType, type);
        }

        /// <summary>
        /// Returns the corresponding object type label.
        /// </summary>
        /// <param name="objectType">Raw object type to be converted to an object type label.</param>
        /// <returns>A readable object type label. Returns general Analytic Object term if there is no match for a more specific label.</returns>
        private string AnalyticObjectTypeToDisplayString(string objectType)
        {
            // Case is ignored. A null or any other value gets the generic analytic object label.
            if (string.Equals(objectType, PERSON, StringComparison.OrdinalIgnoreCase))
            {
                return PhoenixStrings.PersonLabel;
            }
            else if (string.Equals(objectType, VEHICLE, StringComparison.OrdinalIgnoreCase))
            {
                return PhoenixStrings.VehicleLabel;
            }

            return PhoenixStrings.Analytic_Object;
        }

        /// <summary>
        /// Processes the raw situation string by replacing the placeholders ({0}, {1}, etc) for their real values when necessary (advanced analytics situations in this phase)
        /// </summary>
        /// <param name="situationType"></param>
        /// <param name="rawDisplayString">The raw string to be processed.</param>
        /// <param name="properties">Additional situation properties (if possible, should be provided).</param>
        private string ProcessSituationRawDisplayString(string situationType, string rawDisplayString, ISituationProperties properties)
        {
            // Null or empty text falls back to the situation type itself.
            if (rawDisplayString.IsNullOrEmpty())
            {
                return situationType;
            }

            if (IsAdvancedAnalyticSituation(situationType))
            {
                string displayString = rawDisplayString;

                // Missing properties empty the behavior name and threshold tokens. The object type
                // falls back to the generic label instead.
                string analyticBehaviorName = properties?.GetAnalyticBehaviorName() ?? string.Empty;
                string countThreshold = properties?.GetCountThreshold() ?? string.Empty;

                string tempObjectType = properties?.GetAnalyticObjectType();

                string objectType = AnalyticObjectTypeToDisplayString(tempObjectType);

                // Separate behavior name from situation type without needing to handle
                // both the situation type's insertion placeholder and extra quotes.
                if (analyticBehaviorName.IsNullOrEmpty())
                {
                    // This must run before the general replace below. Otherwise the token would
                    // already be gone and an empty "" pair would remain.
                    displayString = displayString.Replace("\"{AnalyticBehaviorName}\"", string.Empty);
                }

                // Replace tokens with situationproperties strings
                displayString = displayString.Replace("{ObjectType}", objectType)
                                             .Replace("{AnalyticBehaviorName}", analyticBehaviorName)
                                             .Replace("{CountThreshold}", countThreshold).Trim();

                return displayString;
            }

            return rawDisplayString;
        }


        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Returns the corresponding short display text given the situation type (and a tag).
        /// </summary>
        /// <param name="situationType">Situation type to be turned into a short display text.</param>
        /// <param name="isForEvent">Determines if we want to use the custom event name if the situation started from an event</param>
        /// <param name="properties">Optional propieries, used for Advanced analytic situations.</param>
        /// <returns>A short pale display text suitable for buttons on tiles, header text such as events on the 
        /// badges row, table strings and other small text such as "Analytic Behavior detected". Returns empty string if situation type is not found or is null.</returns>
        public string SituationTypeToCaption(string situationType, bool isForEvent, ISituationProperties properties = null)
        {
            // The event caption key falls back to the name key when no event caption resource
            // exists.
            var situationTypeValue = SituationTypeToRawDisplayString(situationType, isForEvent ? SituationResourceType.EventCaption : SituationResourceType.Name);
            return ProcessSituationRawDisplayString(situationType, situationTypeValue, properties);
        }

        /// <summary>
        /// Returns the corresponding long description text given the situation type (and a tag).
        /// </summary>
        /// <param name="situationType">Situation type to be turned into a long display text.</param>
        public string SituationTypeToDescription(string situationType)
        {
            // Descriptions skip placeholder replacement, and an empty result is not replaced by
            // the situation type.
            return SituationTypeToRawDisplayString(situationType, SituationResourceType.Description);
        }

        /// <summary>
        /// Returns the corresponding event name given the event text configured for that situation.
        /// </summary>
        /// <param name="situationType">Situation type.</param>
        /// <param name="customName">Custom event name (as configured in the integration).</param>
        /// <param name="properties">Optional propieries, used for Advanced analytic situations.</param>
        public string SituationCustomNameToCaption(string situationType, string customName, ISituationProperties properties = null)
        {
            // A null or empty custom name falls back to the situation type.
            return ProcessSituationRawDisplayString(situationType, customName, properties);
        }

        /// <summary>
        /// Verifies whether a situation type is one of the available advanced analytic situation types.
        /// </summary>
        /// <param name="situationType">The situation type to be verified.</param>
        /// <returns>True if the situation type is an advanced analytic situation type; otherwise, false.</returns>
        public bool IsAdvancedAnalyticSituation(string situationType)
        {
            return AdvancedAnalyticsSituations.Contains(situationType);
        }

        /// <summary>
        /// Only constants from the loaded type classes are known, so external and custom types
        /// return false. A null argument throws.
        /// </summary>
        public bool IsKnownSituationType(string situationType)
        {
            return _availableSituationTypes.ContainsKey(situationType);
        }

        #endregion Public Methods
    }

    internal class SituationResourceInfo
    {
        /// <summary>
        /// The description format has no separators, unlike the other two. Resource keys must
        /// follow each format exactly.
        /// </summary>
        private const string NAME_KEY_FORMAT = "SituationType_{0}_{1}";
        private const string DESCRIPTION_KEY_FORMAT = "SituationTypeDescription{0}{1}";
        private const string EVENT_CAPTION_KEY_FORMAT = "EventCaption_{0}_{1}";

        private readonly string _nameResourceKey;
        private readonly string _descriptionResourceKey;
        private readonly string _eventCaptionResourceKey;

        public SituationResourceInfo(string situationType, FieldInfo field, ICollection<string> resourceKeys)
        {
            // This must be set before the key lookups below, because their warning message reads
            // it.
            SituationType = situationType;
            _nameResourceKey = GetResourceStringKeyName(field, NAME_KEY_FORMAT, resourceKeys);
            _descriptionResourceKey = GetResourceStringKeyName(field, DESCRIPTION_KEY_FORMAT, resourceKeys);
            // The event caption is optional, so its absence is not logged; GetResourceStringKey
            // falls back to the name key.
            _eventCaptionResourceKey = GetResourceStringKeyName(field, EVENT_CAPTION_KEY_FORMAT, resourceKeys, true);
        }

        public string SituationType { get; }

        public string GetResourceStringKey(SituationResourceType type)
        {
            switch (type)
            {
                case SituationResourceType.Description:
                    return _descriptionResourceKey;
                case SituationResourceType.EventCaption:
                    if (_eventCaptionResourceKey.HasValue())
                        return _eventCaptionResourceKey;
                    // fall back to name;
                    return _nameResourceKey;
                case SituationResourceType.Name:
                default:
                    return _nameResourceKey;
            }
        }

        private string GetResourceStringKeyName(FieldInfo situationTypeFieldInfo, string format, ICollection<string> resourceKeys, bool isOptional = false)
        {
            // E.g. field Camera declared in class Hardware gives "SituationType_Hardware_Camera"
            // and "SituationTypeDescriptionHardwareCamera".
            var key = string.Format(
                        format,
                        situationTypeFieldInfo.DeclaringType.Name,
                        situationTypeFieldInfo.Name);

            if (resourceKeys.Contains(key))
            {
                return key;
            }

            if (!isOptional)
            {
                Log.Warn("Resource key " + key + " for situation type " + SituationType + " does not exist.");
            }
            // A null name or description key makes the lookup return an empty string. A null event
            // caption key falls back to the name.
            return null; // resources dont have the defined value
        }
    }
}
