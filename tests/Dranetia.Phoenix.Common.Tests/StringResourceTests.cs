using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Dranetia.Phoenix.Common.Constants;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Resources;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class StringResourceTests
    {
        // ResourceManager itself cannot run under Mono here (it reads the assembly's WPF ThemeInfo
        // attribute), so the embedded resources are read directly, under the name it looks up.
        [Fact]
        public void EveryStringPropertyAndEnumTextKeyIsInTheEmbeddedResources()
        {
            var keys = new HashSet<string>();
            var assembly = typeof(PhoenixStrings).Assembly;
            using (var stream = assembly.GetManifestResourceStream("Dranetia.Phoenix.Common.Resources.PhoenixStrings.resources"))
            using (var reader = new ResourceReader(stream))
            {
                foreach (DictionaryEntry entry in reader)
                    keys.Add((string)entry.Key);
            }

            var properties = typeof(PhoenixStrings).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string)).Select(p => p.Name).ToList();
            Assert.True(properties.Count > 5000);
            // The generated property name of a key like "Show_Duplicate[1]" is "Show_Duplicate_1_".
            Assert.Empty(properties.Where(name => !keys.Contains(name) && !keys.Contains(Regex.Replace(name, @"_(\d+)_$", "[$1]"))));

            Assert.Contains(DiscoveryMethod.QUICK_DISCOVERY.GetResourceManagerKey(), keys);
        }
    }
}
