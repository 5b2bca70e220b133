/*
 * Converts between the Phoenix window-state and layout enums and their WPF and string forms, so
 * values can pass between the shared data types, System.Windows windows and stored layout
 * identifiers. Each method is a single switch with a fallback default instead of an exception, so
 * any input yields a usable value: Normal for window states and the 2x2 layout for layouts.
 * ToLayoutTypeString writes only the "Tab"-prefixed form. ToLayoutType accepts both that form and
 * the bare form, so a string produced by ToLayoutTypeString parses back to the same layout for
 * every enum value that has its own case.
 */
using Dranetia.Phoenix.DataTypes.Enum;
using System;

namespace Dranetia.Serenity.Resources.Custom
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Maps a Phoenix window state to the WPF enum; each of the three named states maps to its
        /// same-named counterpart.
        /// </summary>
        public static System.Windows.WindowState ToSystemWindowState(this WindowState windowState)
        {
            switch (windowState)
            {
                case WindowState.Minimized:
                    return System.Windows.WindowState.Minimized;
                case WindowState.Maximized:
                    return System.Windows.WindowState.Maximized;
                // Normal shares the default branch, so any value outside the three named members,
                // such as an integer cast to the enum, becomes Normal rather than throwing.
                case WindowState.Normal:
                default:
                    return System.Windows.WindowState.Normal;
            }
        }

        /// <summary>
        /// Inverse of ToSystemWindowState, with the same fallback: any WPF value other than
        /// Minimized or Maximized maps to Normal, so the three named states survive a round trip
        /// through both methods.
        /// </summary>
        public static WindowState ToDranetiaWindowState(this System.Windows.WindowState windowState)
        {
            switch (windowState)
            {
                case System.Windows.WindowState.Minimized:
                    return WindowState.Minimized;
                case System.Windows.WindowState.Maximized:
                    return WindowState.Maximized;
                case System.Windows.WindowState.Normal:
                default:
                    return WindowState.Normal;
            }
        }

        /// <summary>
        /// Parses a layout identifier by exact, case-sensitive match against either the
        /// "Tab"-prefixed name or the bare shape name. For example, "Tab3x2" and "3x2" both give
        /// LayoutType3x2, while "tab3x2" and "3X2" match nothing and fall to the default.
        /// </summary>
        public static LayoutType ToLayoutType(this string layoutId)
        {
            switch (layoutId) // Specific cases first
            {
                case "Tab1x1":
                case "1x1":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1x1;
                case "Tab1x2":
                case "1x2":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1x2;
                case "Tab2x1":
                case "2x1":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType2x1;
                case "Tab2x2":
                case "2x2":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType2x2;
                case "Tab2x3":
                case "2x3":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType2x3;
                case "Tab3x2":
                case "3x2":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType3x2;
                case "Tab3x3":
                case "3x3":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType3x3;
                case "Tab4x3":
                case "4x3":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType4x3;
                case "Tab4x4":
                case "4x4":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType4x4;
                // In the "plus" layouts the bare form uses "+" while the prefixed form spells out
                // "plus", e.g. "1+12" and "Tab1plus12".
                case "Tab1plus12":
                case "1+12":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1plus12;
                case "2+8":
                case "Tab2plus8":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType2plus8;
                case "3+4":
                case "Tab3plus4":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType3plus4;
                case "1+5":
                case "Tab1plus5":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1plus5;
                case "1+7":
                case "Tab1plus7":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1plus7;
                case "Tab12plus1":
                case "12+1":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType12Plus1;
                case "8+2":
                case "Tab8plus2":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType8plus2;
                // The tall and wide variants differ only in the suffix, which must be lowercase in
                // both forms.
                case "Tab1plus4tall":
                case "1+4tall":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1Plus4Tall;
                case "Tab1plus4wide":
                case "1+4wide":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1Plus4Wide;
                case "Tab1plus1plus4":
                case "1+1+4":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1Plus1Plus4;
                // The bare form here is lowercase "investigation" while the prefixed form is
                // "TabInvestigation"; other capitalisations are not recognised.
                case "investigation":
                case "TabInvestigation":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutTypeInvestigation;
                case "Tab8x8":
                case "8x8":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType8x8;
                case "Tab5x5":
                case "5x5":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType5x5;
                case "Tab6x6":
                case "6x6":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType6x6;
                // Monitor wall is recognised only in its prefixed form; a bare "MonitorWall" falls
                // to the default.
                case "TabMonitorWall":
                    return Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutTypeMonitorWall;
                // Null, empty and unrecognised identifiers all land here, so the caller cannot
                // tell a genuine 2x2 request from a parse miss.
                default: // General Case: 2x2 Layout
                    return LayoutType.LayoutType2x2;
            }
        }

        /// <summary>
        /// Produces the "Tab"-prefixed identifier that ToLayoutType reads back, e.g.
        /// LayoutType1Plus4Wide gives "Tab1plus4wide".
        /// </summary>
        public static string ToLayoutTypeString(this LayoutType layoutType)
        {
            switch (layoutType) // Specific cases first
            {
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1x1:
                    return "Tab1x1";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1x2:
                    return "Tab1x2";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType2x1:
                    return "Tab2x1";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType2x2:
                    return "Tab2x2";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType2x3:
                    return "Tab2x3";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType3x2:
                    return "Tab3x2";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType3x3:
                    return "Tab3x3";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType4x3:
                    return "Tab4x3";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType4x4:
                    return "Tab4x4";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1plus12:
                    return "Tab1plus12";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType2plus8:
                    return "Tab2plus8";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType3plus4:
                    return "Tab3plus4";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1plus5:
                    return "Tab1plus5";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1plus7:
                    return "Tab1plus7";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType12Plus1:
                    return "Tab12plus1";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType8plus2:
                    return "Tab8plus2";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1Plus4Tall:
                    return "Tab1plus4tall";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1Plus4Wide:
                    return "Tab1plus4wide";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutTypeInvestigation:
                    return "TabInvestigation";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType1Plus1Plus4:
                    return "Tab1plus1plus4";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType8x8:
                    return "Tab8x8";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType5x5:
                    return "Tab5x5";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutType6x6:
                    return "Tab6x6";
                case Dranetia.Phoenix.DataTypes.Enum.LayoutType.LayoutTypeMonitorWall:
                    return "TabMonitorWall";
                // An enum value without a case, such as an integer cast to LayoutType, is written
                // as "Tab2x2", so it parses back as LayoutType2x2 rather than as its own value.
                default: // General Case: 2x2 Layout
                    return "Tab2x2";
            }
        }
    }
}
