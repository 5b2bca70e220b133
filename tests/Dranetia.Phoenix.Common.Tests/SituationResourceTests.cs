/*
 * Tests how SituationResourceHelper turns situation type strings into resource keys and captions.
 * Built-in types get keys made from their class and field names. External and custom types are
 * handled by their prefix. Captions for analytic types have their placeholders filled from an
 * ISituationProperties.
 */
using Dranetia.Phoenix.Common.Events;
using Dranetia.Phoenix.Common.Resources;
using Dranetia.Phoenix.DataTypes.Serenity;
using Dranetia.Phoenix.Interfaces.Events;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class SituationResourceTests
    {
        /// <summary>
        /// A fixed ISituationProperties: each test sets the behaviour name, the threshold is always
        /// "5" and the object type "PERSON".
        /// </summary>
        private sealed class Properties : ISituationProperties
        {
            public string Name;

            public string GetAnalyticBehaviorName() => Name;

            public string GetCountThreshold() => "5";

            public string GetAnalyticObjectType() => "PERSON";
        }

        private static SituationResourceHelper CreateHelper()
        {
            return new SituationResourceHelper();
        }

        [Fact]
        public void ASituationTypeFindsTheKeysBuiltFromItsClassAndFieldName()
        {
            var helper = CreateHelper();

            // The caption key joins the class and field with underscores after "SituationType";
            // the description key runs them together after "SituationTypeDescription".
            Assert.Equal("SituationType_Hardware_CpuLoad", helper.SituationTypeToCaption(SerSituationTypes.Hardware.CpuLoad, false));
            Assert.Equal("SituationTypeDescriptionHardwareCpuLoad", helper.SituationTypeToDescription(SerSituationTypes.Hardware.CpuLoad));
            // The event caption falls back to the name; a type without a description text gets none.
            Assert.Equal("SituationType_Hardware_CpuLoad", helper.SituationTypeToCaption(SerSituationTypes.Hardware.CpuLoad, true));
            Assert.Equal("", helper.SituationTypeToDescription(SerSituationTypes.Hardware.SdCardFault));
            // External types show their own name, custom types have no description.
            Assert.Equal("Door forced", helper.SituationTypeToCaption("external/Door forced", true));
            Assert.Equal("", helper.SituationTypeToDescription("custom/mine"));
        }

        [Fact]
        public void AdvancedAnalyticCaptionsFillTheirPlaceholders()
        {
            var helper = CreateHelper();
            const string caption = "\"{AnalyticBehaviorName}\" {ObjectType} over {CountThreshold}";

            // "PERSON" becomes the key PersonLabel and {CountThreshold} takes the "5" from
            // Properties.
            Assert.Equal("\"Gate\" PersonLabel over 5",
                helper.SituationCustomNameToCaption("analytic/object_in_zone", caption, new Properties { Name = "Gate" }));
            // Without a behaviour name its quotes go too.
            Assert.Equal("PersonLabel over 5", helper.SituationCustomNameToCaption("analytic/object_in_zone", caption, new Properties()));
            // "hw/cpu_load" is not an analytic type, so the caption comes back with its
            // placeholders untouched.
            Assert.Equal(caption, helper.SituationCustomNameToCaption("hw/cpu_load", caption, new Properties()));
        }
    }
}
