/*
 * Names the Main, Top and Plugin Prism regions as shared string constants.
 */
namespace EvviNo.Types
{
    class PrismRegions
    {
        #region Properties
        public static readonly string Main = "Main";

        public static readonly string Top = "Top";

        public static readonly string Plugin = "Plugin";
        #endregion Properties
    }
}
