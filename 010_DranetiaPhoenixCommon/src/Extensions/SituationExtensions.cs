using Dranetia.Phoenix.Common.Events;
using Dranetia.Phoenix.Interfaces.Events;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class SituationExtensions
    {
        /// <summary>
        /// A single shared helper serves every call, so its methods must tolerate use from any
        /// caller that reaches these static methods.
        /// </summary>
        private static readonly SituationResourceHelper _situationResourceHelper = new SituationResourceHelper();

        /// <summary>
        /// Gets the friendly caption text for the given <paramref name="situationType"/>.
        /// </summary>
        /// <param name="isForEvent">If true then caption is for an event instead of an alarm.</param>
        public static string SituationTypeToCaption(this string situationType, bool isForEvent, ISituationProperties properties = null)
        {
            return _situationResourceHelper.SituationTypeToCaption(situationType, isForEvent, properties);
        }

        /// <summary>
        /// Gets the friendly description text for the given <paramref name="situationType"/>.
        /// </summary>
        public static string SituationTypeToDescription(string situationType)
        {
            return _situationResourceHelper.SituationTypeToDescription(situationType);
        }

        /// <summary>
        /// Gets the caption for the situation instance.
        /// </summary>
        /// <returns>The custom name which may have been through the name template connection.</returns>
        public static string SituationCustomNameToCaption(string situationType, string customName, ISituationProperties properties)
        {
            return _situationResourceHelper.SituationCustomNameToCaption(situationType, customName, properties);

        }

        public static bool IsAdvancedAnalyticSituation(this string situationType)
        {
            return _situationResourceHelper.IsAdvancedAnalyticSituation(situationType);
        }

        public static bool IsKnownSituationType(this string situationType)
        {
            return _situationResourceHelper.IsKnownSituationType(situationType);
        }

        /// <summary>
        /// Advanced Analytics are not supported for Custom Names on the vx_client.
        /// </summary>
        public static bool IsCustomDisplayNameSupported(string situationType)
        {
            // Advanced Analytics are not supported for Custom Names on the vx_client.
            return !IsAdvancedAnalyticSituation(situationType);
        }
    }
}
