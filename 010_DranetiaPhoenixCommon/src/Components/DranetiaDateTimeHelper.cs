/*
 * Maps a caret position in formatted date/time text to the matching token of its format pattern.
 * That token is then used either to step the value or to select that part in a TextBox. Text and
 * pattern are both cut at the given separator and at spaces. The ordinal of the text part holding
 * the caret indexes the split pattern, so both must contain the same cuts in the same order.
 * Stepping dispatches on the token, clamps to optional bounds and keeps the value unchanged when
 * DateTime arithmetic would leave its range.
 */
using MaterialDesignThemes.Wpf;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components
{
    public class DranetiaDateTimeHelper
    {
        /// <summary>
        /// Format info read once per helper from the current culture; Is24HourTimePattern reads its
        /// short time pattern.
        /// </summary>
        public DateTimeFormatInfo DateTimeFormatInfo { get; } = CultureInfo.CurrentCulture.GetDateFormat();

        /// <summary>
        /// Formats currentValue with pattern, finds the token under the caret in that text and
        /// steps it by increment, clamped to minValue/maxValue. Returns null with patternPart null
        /// when no token is found. Returns null with patternPart set when the token is found but
        /// has no step rule.
        /// </summary>
        public DateTime? IncrementValue(int caretIndex, int increment, DateTime currentValue, string pattern, string separator,
                                        DateTime? minValue, DateTime? maxValue, out PatternPart patternPart)
        {
            patternPart = GetPatternPart(DateTimeToString(currentValue, pattern), caretIndex, pattern, separator);
            if (patternPart != null)
            {
                return IncrementValue(patternPart.Pattern, increment, currentValue, minValue, maxValue);
            }
            return null;
        }

        /// <summary>
        /// True when the culture's short time pattern contains an uppercase H, the 24-hour hour
        /// specifier; a pattern such as "h:mm tt" gives false.
        /// </summary>
        internal bool Is24HourTimePattern()
        {
            string pattern = DateTimeFormatInfo.ShortTimePattern;

            return pattern.IndexOf("H", StringComparison.Ordinal) >= 0 || (pattern.IndexOf("HH", StringComparison.Ordinal) >= 0);
        }

        /// <summary>
        /// Example with text "12.05.2024", pattern "dd.MM.yyyy" and separator ".": the cuts are [2,
        /// 5]. For caret 4 the first cut at or after it is 5, the second one, so index 1 and token
        /// "MM". Caret 2 gives "dd". Caret 8 lies past every cut, so index 2 and "yyyy". A negative
        /// caret, text with no separator or space, or an index with no token gives null.
        /// </summary>
        public PatternPart GetPatternPart(string text, int caretIndex, string pattern, string separator)
        {
            if (caretIndex >= 0)
            {
                List<int> indexes = SplitDateTimeText(text, separator);
                if (indexes.Count > 0)
                {
                    int index = -1;
                    for (int i = 0; i <= indexes.Count - 1; i++)
                    {
                        if (caretIndex <= indexes[i])
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        index = indexes.Count;
                    }
                    string[] splitPattern = pattern.Split(GetSplitChars(separator), StringSplitOptions.None);

                    string patternPart = splitPattern.ExtractValue<string>(index, null);

                    if (patternPart.HasValue())
                    {
                        return new PatternPart(index, patternPart, GetDisplayMode(patternPart), splitPattern);
                    }
                }
            }
            return null;
        }

        private string[] GetSplitChars(string separator)
        {
            return new string[] { separator, " " };
        }

        /// <summary>
        /// Collects the position of every separator and every space in text, then sorts them
        /// ascending, so position i ends part i and part i+1 starts right after it.
        /// </summary>
        private List<int> SplitDateTimeText(string text, string separator)
        {
            string[] splitters = GetSplitChars(separator);
            List<int> indexes = new List<int>();
            foreach (string splitter in splitters)
            {
                int start = 0;
                int index = text.IndexOf(splitter, start);
                while (index >= 0)
                {
                    indexes.Add(index);
                    start = index + 1;
                    index = text.IndexOf(splitter, start);
                }
            }
            indexes.Sort();
            return indexes;
        }

        public PatternPart SelectPreviousPartInTextBox(TextBox textBox, string pattern, string separator)
        {
            return SelectPartInTextBox(textBox, pattern, separator, -1);
        }

        public PatternPart SelectNextPartInTextBox(TextBox textBox, string pattern, string separator)
        {
            return SelectPartInTextBox(textBox, pattern, separator, 1);
        }

        public string GetDateTimeString(DateTime? dateTime)
        {
            // "g" is the culture's short date plus short time; a null value gives an empty string.
            return dateTime?.ToString("g", CultureInfo.CurrentCulture) ?? String.Empty;
        }

        public string GetDateTimeStringWithSeconds(DateTime? dateTime)
        {
            // "G" adds seconds to the time part; null also gives an empty string.
            return dateTime?.ToString("G", CultureInfo.CurrentCulture) ?? String.Empty;
        }

        /// <summary>
        /// Finds the token under the caret, shifts its index by partIncrement and selects that part
        /// of the text. The selection overload clamps the index, but the returned PatternPart keeps
        /// the shifted index. Moving back from the first part therefore selects the first part
        /// again and returns index -1. DisplayMode is null unless ExtractValue yields a token with
        /// content.
        /// </summary>
        private PatternPart SelectPartInTextBox(TextBox textBox, string pattern, string separator, int partIncrement)
        {
            PatternPart patternPart = GetPatternPart(textBox.Text, textBox.CaretIndex, pattern, separator);
            if (patternPart != null)
            {
                int index = patternPart.Index + partIncrement;
                if (SelectPartInTextBox(textBox, index, separator))
                {
                    string[] splitPattern = patternPart.SplitPattern;

                    string value = splitPattern.ExtractValue<string>(index, null);
                    ClockDisplayMode? displayMode = null;
                    if (value.HasValue())
                    {
                        displayMode = GetDisplayMode(value);
                    }
                    return new PatternPart(index, value, displayMode, patternPart.SplitPattern);
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Clamps the stepped value into the optional bounds: stepping the day forward from a value
        /// equal to maxValue returns maxValue. A null result from an unsupported token is passed
        /// through unclamped.
        /// </summary>
        private DateTime? IncrementValue(string part, int increment, DateTime currentValue, DateTime? minValue, DateTime? maxValue)
        {
            DateTime? incremented = IncrementValue(part, increment, currentValue);
            if (incremented != null)
            {
                if (minValue != null && incremented < minValue)
                {
                    return minValue.Value;
                }
                else if (maxValue != null && incremented > maxValue)
                {
                    return maxValue.Value;
                }
            }
            return incremented;
        }

        /// <summary>
        /// Steps the unit the token names: days, hours, minutes, months (the name tokens MMM and
        /// MMMM too), seconds or years, by a positive or negative increment. AddMonths keeps the
        /// day in range, so 31 January plus one month gives the last day of February.
        /// </summary>
        private DateTime? IncrementValue(string part, int increment, DateTime currentValue)
        {
            DateTime? value;
            try
            {
                switch (part)
                {
                    case "dd":
                    case "d":
                        value = currentValue.AddDays(increment);
                        break;
                    case "hh":
                    case "HH":
                    case "H":
                    case "h":
                        value = currentValue.AddHours(increment);
                        break;
                    case "mm":
                    case "m":
                        value = currentValue.AddMinutes(increment);
                        break;
                    case "MM":
                    case "MMM":
                    case "MMMM":
                    case "M":
                        value = currentValue.AddMonths(increment);
                        break;
                    case "ss":
                    case "s":
                        value = currentValue.AddSeconds(increment);
                        break;
                    case "yy":
                    case "yyy":
                    case "yyyy":
                    case "yyyyy":
                    case "y":
                        value = currentValue.AddYears(increment);
                        break;
                    // AM/PM ignores increment and toggles by 12 hours, so 09:15 becomes 21:15 and
                    // 21:15 becomes 09:15; the date never changes.
                    case "tt":
                    case "t":
                        if (currentValue.Hour <= 11)
                        {
                            value = currentValue.AddHours(12);
                        }
                        else
                        {
                            value = currentValue.AddHours(-12);
                        }
                        break;
                    // Any other token, such as a literal or time zone part of the pattern, is
                    // logged and yields null.
                    default:
                        Log.Info(String.Format("Pattern part not supported (${0}).", part));
                        value = null;
                        break;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                value = currentValue;
            }
            catch (Exception e)
            {
                Log.DebugException(e);
                value = null;
            }
            return value;
        }

        /// <summary>
        /// Produces the text whose separator and space positions GetPatternPart uses to find the
        /// caret's token.
        /// </summary>
        private string DateTimeToString(DateTime d, string pattern)
        {
            DateTimeFormatInfo formatInfo = CultureInfo.CurrentCulture.GetDateFormat();
            return String.Format(CultureInfo.CurrentCulture, d.ToString(pattern, formatInfo));
        }

        /// <summary>
        /// Selects part partIndex after clamping it to 0 .. number of cuts. With "12.05.2024" and
        /// cuts [2, 5], part 1 runs from one past cut 0, at 3, to cut 1, at 5, selecting "05". Part
        /// 2 runs from 6 to the text end at 10, and part 0 starts at 0. Returns false for a null
        /// index; otherwise the start always lies within the text and a selection is made.
        /// </summary>
        internal bool SelectPartInTextBox(TextBox textBox, int? partIndex, string separator)
        {
            if (partIndex.HasValue)
            {
                string text = textBox.Text;
                List<int> indexes = SplitDateTimeText(text, separator);
                if (partIndex < 0)
                {
                    partIndex = 0;
                }
                else if (partIndex > indexes.Count)
                {
                    partIndex = indexes.Count;
                }
                int startIndex = (partIndex.Value - 1);
                int selectionStart = 0;
                if (startIndex >= 0 && startIndex <= indexes.Count - 1)
                {
                    selectionStart = indexes[startIndex] + 1;
                }
                if (selectionStart >= 0 && selectionStart <= text.Length)
                {
                    int selectionEnd;
                    if (partIndex <= indexes.Count - 1)
                    {
                        selectionEnd = indexes[partIndex.Value];
                    }
                    else
                    {
                        selectionEnd = text.Length;
                    }
                    textBox.Select(selectionStart, (selectionEnd - selectionStart));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps hour, minute and second tokens to the clock view to show; date and AM/PM tokens
        /// give null.
        /// </summary>
        private ClockDisplayMode? GetDisplayMode(string patternPart)
        {
            switch (patternPart)
            {
                case "hh":
                case "HH":
                case "H":
                case "h":
                    return ClockDisplayMode.Hours;
                case "mm":
                case "m":
                    return ClockDisplayMode.Minutes;
                case "ss":
                case "s":
                    return ClockDisplayMode.Seconds;
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Result of locating a token: its index among the pattern parts, the token, its clock mode if
    /// any, and the full split pattern so neighbouring tokens can be read without splitting again.
    /// </summary>
    public class PatternPart
    {
        public int Index { get; }
        public ClockDisplayMode? DisplayMode { get; }
        public string Pattern { get; }

        public string[] SplitPattern { get; }

        public PatternPart(int index, string pattern, ClockDisplayMode? displayMode, string[] splitPattern)
        {
            Index = index;
            Pattern = pattern;
            DisplayMode = displayMode;
            SplitPattern = splitPattern;
        }
    }
}
