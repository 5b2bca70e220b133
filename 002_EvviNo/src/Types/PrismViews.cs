/*
 * Names the Main, Top and Plugin Prism views, with values matching the region names.
 */
namespace EvviNo.Types
{
    class PrismViews
    {
        #region Properties
        public static readonly string Main = "Main";

        public static readonly string Top = "Top";

        public static readonly string Plugin = "Plugin";
        #endregion Properties
    }
}
