/*
 * Turns a situation-type value into display text for WPF binding. The constructor reflects over
 * the public constant fields of five SerSituationTypes nested types and maps each constant's value
 * to its field. Convert strips an "external/" prefix and returns the rest as is. Otherwise it
 * looks up the field, builds a resource key from the declaring type's name and the field name, and
 * reads that key from PhoenixStrings. Values with no matching field come back unchanged, and a
 * matched field with no resource entry yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Resources;
using Dranetia.Phoenix.DataTypes.Serenity;

namespace Dranetia.Phoenix.Common.Converters
{
    public class SituationTypeToDisplayStringConverter : IValueConverter
    {
        private const string EXTERNAL_EVENT_PREFIX = "external/";

        /// <summary>
        /// Keyed by constant value as object; lookups pass a string, so only string constants can
        /// match.
        /// </summary>
        private readonly Dictionary<object, FieldInfo> _availableSituationTypes = new Dictionary<object, FieldInfo>();

        /// <summary>
        /// For a field Foo declared in Admin, these give SituationType_Admin_Foo or
        /// SituationTypeDescriptionAdminFoo; the description form has no underscores.
        /// </summary>
        private const string SITUATION_TYPE_KEY_FORMAT = "SituationType_{0}_{1}";
        private const string SITUATION_TYPE_DES_KEY_FORMAT = "SituationTypeDescription{0}{1}";

        public SituationTypeToDisplayStringConverter()
        {
            LoadAvailableSituationTypes();
        }

        /// <summary>
        /// Read each time a resource key is built, so changing it changes the output of later
        /// conversions.
        /// </summary>
        public bool ReturnDescription { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return string.Empty;
            }

            // Check for webpage event prefix before split
            string situationTypeString = value.ToString();
            // Prefixed values skip the resource lookup: "external/door" returns "door".
            if (situationTypeString.StartsWith(EXTERNAL_EVENT_PREFIX))
            {
                return situationTypeString.Remove(0, EXTERNAL_EVENT_PREFIX.Length);
            }

            return GetSituationTypeResourceString(situationTypeString);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        private void LoadAvailableSituationTypes()
        {
            // Order matters for duplicate values: a value also defined in a later type keeps the
            // earlier type's field and key.
            LoadAvailableSituationTypes(typeof(SerSituationTypes.Admin));
            LoadAvailableSituationTypes(typeof(SerSituationTypes.Analytic));
            LoadAvailableSituationTypes(typeof(SerSituationTypes.Client));
            LoadAvailableSituationTypes(typeof(SerSituationTypes.Hardware));
            LoadAvailableSituationTypes(typeof(SerSituationTypes.System));
        }

        private void LoadAvailableSituationTypes(Type type)
        {
            var fieldFlags = BindingFlags.Static | BindingFlags.Public;

            // IsLiteral keeps only const fields and skips static readonly ones.
            foreach (var field in type.GetFields(fieldFlags).Where(field => field.IsLiteral))
            {
                var key = field.GetValue(null);
                if (!_availableSituationTypes.ContainsKey(key))
                    _availableSituationTypes.Add(key, field);
            }
        }

        private string GetSituationTypeResourceString(string situationType)
        {
            var result = string.Empty;
            // A failing resource lookup is logged and falls through with an empty result.
            try
            {
                FieldInfo situationTypeField;
                _availableSituationTypes.TryGetValue(situationType, out situationTypeField);
                if (situationTypeField != null)
                {
                    var resourceStringKeyName = GetResourceStringKeyName(situationTypeField);

                    result = PhoenixStrings.ResourceManager.GetString(resourceStringKeyName, PhoenixStrings.Culture);
                }
                else
                {
                    return situationType;
                }
            }
            catch (Exception ex)
            {
                Log.WarnException($"Couldn't find out corresponding resource string for the situation type {situationType}", ex);
            }

            return ValidateSituationTypeDescription(situationType, result);
        }

        private string GetResourceStringKeyName(FieldInfo situationTypeFieldInfo)
        {
            if (ReturnDescription)
            {
                return
                    string.Format(SITUATION_TYPE_DES_KEY_FORMAT, situationTypeFieldInfo.DeclaringType?.Name,
                                  situationTypeFieldInfo.Name);
            }
            else
            {
                return
                    string.Format(SITUATION_TYPE_KEY_FORMAT, situationTypeFieldInfo.DeclaringType?.Name,
                                  situationTypeFieldInfo.Name);
            }
        }

        /// <summary>
        /// Maps a missing resource entry, null or empty, to an empty string.
        /// </summary>
        private string ValidateSituationTypeDescription(string situationTypeKey, string situationTypeDescription)
        {
            if (string.IsNullOrEmpty(situationTypeDescription))
            {
                /* if we are here, it means we did not find an associated resource entry for
                 * situationTypeKey */
                return string.Empty;
            }

            return situationTypeDescription;
        }
    }
}
