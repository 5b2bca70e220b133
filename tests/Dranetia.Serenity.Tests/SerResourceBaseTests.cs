/*
 * Checks that GetLimit finds a resource's limit from a C# property name, even when each class
 * stores that limit under a different JSON key.
 */
using System.Collections.Generic;
using Dranetia.Serenity.Resources;
using Xunit;

namespace Dranetia.Serenity.Tests
{
    public class SerResourceBaseTests
    {
        [Fact]
        public void APropertyNameMappedToOtherJsonNamesFindsTheLimitOfEachClass()
        {
            var eventLimit = new SerLimit();
            var situationLimit = new SerLimit();
            var newEvent = new SerNewEvent { Limits = new Dictionary<string, SerLimit> { ["situation_type"] = eventLimit } };
            var situation = new SerSituation { Limits = new Dictionary<string, SerLimit> { ["type"] = situationLimit } };

            // The same property name, SituationType, is found under "situation_type" for
            // SerNewEvent and under "type" for SerSituation; Assert.Same requires the exact stored
            // limit object.
            Assert.Same(eventLimit, newEvent.GetLimit(nameof(SerNewEvent.SituationType)));
            Assert.Same(situationLimit, situation.GetLimit(nameof(SerSituation.SituationType)));
        }
    }
}
