/*
 * Holds the fixed ClientType key under which Utils saves settings.
 */
namespace EvviNo.Types
{
    class Const
    {
        #region Consts
        public const string ClientType = "4543E3A6-3107-4B1A-BC29-7E089C707FBC";
        #endregion Consts
    }
}
