/*
 * Tests stepping the date-time field under the caret, a string-field equality comparer and a
 * natural-order column sorter. The culture is switched to invariant and restored in finally, so
 * the formatted text and its caret positions do not depend on the machine.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Dranetia.Phoenix.Common.Collections;
using Dranetia.Phoenix.Common.Components;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class DateTimeAndSortingTests
    {
        private class Camera
        {
            public string Name { get; set; }
        }

        [Fact]
        public void TheDateTimeFieldUnderTheCaretStepsWithinItsLimits()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var helper = new DranetiaDateTimeHelper();
                var value = new DateTime(2024, 1, 31, 23, 59, 30);

                // In "01/31/2024" caret 1 lies in MM, so one month is added: January 31 becomes
                // February 29, as 2024 is a leap year.
                Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 30), helper.IncrementValue(1, 1, value, "MM/dd/yyyy", "/", null, null, out var part));
                Assert.Equal("MM", part.Pattern);
                // Caret 4 lies in dd, so one day is added, crossing into February 1 with the time
                // kept.
                Assert.Equal(new DateTime(2024, 2, 1, 23, 59, 30), helper.IncrementValue(4, 1, value, "MM/dd/yyyy", "/", null, null, out part));
                // A step past the maximum stops at the maximum.
                var max = new DateTime(2024, 6, 1);
                // Caret 9 lies in yyyy. A year later would be 2025-01-31, past 2024-06-01, so the
                // result is the maximum itself, midnight included.
                Assert.Equal(max, helper.IncrementValue(9, 1, value, "MM/dd/yyyy", "/", null, max, out part));
                Assert.Equal("yyyy", part.Pattern);

                // As "23:59:30", caret 4 lies in mm, so one minute is added and the value rolls
                // over to 00:00:30 on February 1.
                Assert.Equal(new DateTime(2024, 2, 1, 0, 0, 30), helper.IncrementValue(4, 1, value, "HH:mm:ss", ":", null, null, out part));
                // As "11:59 PM", caret 7 lies in tt, so stepping it moves the value 12 hours back
                // to 11:59:30 on the same day.
                Assert.Equal(new DateTime(2024, 1, 31, 11, 59, 30), helper.IncrementValue(7, 1, value, "hh:mm tt", ":", null, null, out part));
                Assert.Null(helper.GetPatternPart("2024", 0, "yyyy", "/"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void FieldComparerHashesAnItemWithANullField()
        {
            // The two cameras without a name compare equal, so Distinct keeps the first of them
            // and the named one.
            var distinct = new[] { new Camera(), new Camera { Name = "a" }, new Camera() }
                .Distinct(LambdaComparer.ForStringField<Camera>(c => c.Name, StringComparer.OrdinalIgnoreCase));

            Assert.Equal(new[] { null, "a" }, distinct.Select(c => c.Name));
        }

        [Fact]
        public void ColumnSorterComparesThePropertyNaturallyInEitherDirection()
        {
            var cameras = new[] { "Cam 10", "Cam 2", "Cam 1" }.Select(n => new Camera { Name = n }).ToList();
            // The sorter reads Name by its property name. The natural comparer orders embedded
            // numbers by value, so "Cam 2" comes before "Cam 10".
            var sorter = new DataGridColumnSorter { Comparer = new StringNaturalComparer(), PropertyName = nameof(Camera.Name) };

            cameras.Sort(sorter.Compare);
            Assert.Equal(new[] { "Cam 1", "Cam 2", "Cam 10" }, cameras.Select(c => c.Name));

            // Descending reverses that order.
            sorter.SortDirection = System.ComponentModel.ListSortDirection.Descending;
            cameras.Sort(sorter.Compare);
            Assert.Equal(new[] { "Cam 10", "Cam 2", "Cam 1" }, cameras.Select(c => c.Name));
        }
    }
}
