namespace Dranetia.Phoenix.Shared.Extensions
{
    using Dranetia.Phoenix.Common.Extensions;
    using Dranetia.Serenity.Interfaces;

    /// <summary>
    /// A class with generic extensions methods for situations.
    /// </summary>
    public static class SituationExtensionsEx
    {
        /// <summary>
        /// Builds the display name for an event, preferring a caption derived from the situation
        /// type unless a usable custom name is given.
        /// </summary>
        public static string SerEventToToDisplayName(this ISerEvent serEvent, string customName, string situationType = null)
        {
            // An empty or null situation type falls back to the event's own situation type.
            if (situationType.IsNullOrEmpty())
            {
                situationType = serEvent.Situation_Type;
            }

            if (customName.IsNullOrEmpty() || customName.IsKnownSituationType() || situationType.IsAdvancedAnalyticSituation())
            {
                // If the custom name is empty, a known situation type or an advanced analytic,
                // then determine the name by situation type.
                var caption = situationType.SituationTypeToCaption(true, serEvent);
                if (caption.IsNullOrEmpty())
                {
                    // If caption is unknown or empty, then just use tail of situation type.
                    return situationType.Substring(situationType.IndexOf("/") + 1);
                }

                // Return what we found.
                return caption;
            }

            // If know caption, return it.
            var customCaption = SituationExtensions.SituationCustomNameToCaption(situationType, customName, serEvent);
            // An unknown custom name is returned unchanged rather than dropped.
            if (customCaption.IsNullOrEmpty())
            {
                // If not knowm, return the raw string.
                return customName;
            }

            // Return what we found.
            return customCaption;
        }
    }
}
