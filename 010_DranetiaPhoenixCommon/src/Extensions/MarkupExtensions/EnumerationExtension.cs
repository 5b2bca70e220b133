using Dranetia.Phoenix.Common.Converters;
using Dranetia.Phoenix.Common.Resources;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Markup;

namespace Dranetia.Phoenix.Common.Extensions.MarkupExtensions
{
    /// <summary>
    /// This extension applies to enum values and produces a list of enum values.  The enum value can be converted
    /// to a human readable string of enum member descriptions declared at design time and stored in resources.
    /// </summary>
    public class EnumerationExtension : MarkupExtension
    {
        /// <summary>
        /// Saved enum type.
        /// </summary>
        private Type _enumType;

        /// <summary>
        /// Saved converter.
        /// </summary>
        public IValueConverter ValueConverter { get; set; } = new EnumValueToDescriptionConverter();

        /// <summary>
        /// Default constructor, must be public for MarkupExtension.
        /// </summary>
        public EnumerationExtension()
        {
        }

        /// <summary>
        /// Single-argument form for XAML such as {EnumerationExtension local:MyEnum}; missing
        /// descriptions are not replaced by the key.
        /// </summary>
        public EnumerationExtension(Type enumType)
            : this(enumType, false)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="returnKeyIfMissingValue"></param>
        public EnumerationExtension(Type enumType, bool returnKeyIfMissingValue)
        {
            EnumType = enumType;

            // this is a bit of a hack. no way to get the value of ReturnKeyIfMissingValue property
            // in short, this'll allow the converter the decide what to do if there's no value
            var converter = ValueConverter as EnumValueToDescriptionConverter;
            // The cast yields null only when ValueConverter is not the default type, and that
            // cannot happen here because the initializer runs before this body; a converter set
            // later through XAML keeps its own setting.
            if (converter != null)
            {
                converter.ReturnKeyIfMissingValue = returnKeyIfMissingValue;
            }
        }
        
        /// <summary>
        /// Property to set the enum that is being modified.  Provided through the constructor.
        /// </summary>
        [ConstructorArgument("enumType")]
        public Type EnumType
        {
            get { return _enumType; }
            set
            {
                // Assigning the same type again is a no-op, so the null and enum checks only run
                // when the value changes.
                if (value != _enumType)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("EnumType");
                    }

                    // Nullable enums such as MyEnum? are accepted by checking their underlying
                    // type, but the nullable type itself is stored.
                    Type enumType = Nullable.GetUnderlyingType(value) ?? value;

                    if (!enumType.IsEnum)
                    {
                        throw new ArgumentException("Type must be an Enum.");
                    }

                    _enumType = value;
                }
            }
        }

        /// <summary>
        /// Convert the specified enum into a list of enum members with its actual enum value and its display name as the description.
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The default constructor leaves EnumType unset; it must be assigned as a property
            // before the markup is evaluated.
            if (EnumType == null)
                throw new ArgumentNullException("EnumType");

            // Use the enum value and name to create a list of view models to bind to the control.
            return Enum.GetValues(Nullable.GetUnderlyingType(EnumType) ?? EnumType)
                       .Cast<Object>()
                       .Select(enumValue => new EnumerationMember
                       {
                           Value = enumValue,
                           Description = GetDescription(enumValue),
                       })
                       .ToArray();
        }

        /// <summary>
        /// Converts the incoming value to its description.
        /// </summary>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public string GetDescription(object enumValue)
        {
            try
            {
                // Descriptions are resolved with the culture of the resource strings rather than
                // the UI thread culture, and a non-string result becomes null.
                return this.ValueConverter.Convert(enumValue, null, null, PhoenixStrings.Culture) as string;
            }
            catch (NullReferenceException)
            {
                // A converter that hits a null resource yields a null description instead of
                // failing the whole list.
                return null;
            }
        }

        /// <summary>
        /// A helper class, don't think it makes sense to be a private class as it is passed around 
        /// to the ValueConveters and they may need to be aware of it to operate properly
        /// </summary>
        public class EnumerationMember
        {
            /// <summary>
            /// Excluded so that bindings to these properties by name keep working.
            /// </summary>
            [Obfuscation(Exclude = true)]
            public string Description { get; set; }
            [Obfuscation(Exclude = true)]
            public object Value { get; set; }
            public override string ToString()
            {
                // A null Description makes combo boxes without a display path show nothing.
                return Description;
            }

            /// <summary>
            /// naive equality check
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override bool Equals(object obj)
            {
                var emb = obj as EnumerationMember;
                // Members match on enum value alone, so a selected value matches the generated
                // item even if the descriptions differ; Value must be set or this throws.
                return emb != null && Value.Equals(emb.Value);
            }
            /// <summary>
            /// Get the hash code
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode()
            {
                return Value.GetHashCode();
            }
        }
    }
}
