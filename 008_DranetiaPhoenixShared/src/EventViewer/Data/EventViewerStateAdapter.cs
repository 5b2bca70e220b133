/*
 * Converts EventViewerStateModel to and from XML text with XmlSerializer so the event viewer state
 * can be persisted as a string. Neither direction lets a serialization exception escape: failures
 * are logged at debug level, and a default value is returned instead.
 */
namespace Dranetia.Phoenix.Shared.EventViewer.Data
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    using Dranetia.Phoenix.Common.Extensions;
    using Dranetia.Phoenix.Interfaces.Log;
    using Dranetia.Phoenix.Shared.EventViewer.Models;

    /// <summary>
    /// Adapts the event viewer state for persistence. This adapter
    /// encapsulates the logic of converting state back and forth using xml serialization.
    /// </summary>
    public class EventViewerStateAdapter
    {
        /// <summary>
        /// The logger
        /// </summary>
        private readonly ILogger _logger;

        public EventViewerStateAdapter(ILogger logger)
        {
            this._logger = logger;
        }

        public EventViewerStateModel Deserialize(string serializedData)
        {
            // When HasValue is false, parsing is skipped and a new default model is returned.
            if (serializedData.HasValue())
            {
                try
                {
                    XmlSerializer stateSerializer = new XmlSerializer(typeof(EventViewerStateModel));
                    using (TextReader reader = new StringReader(serializedData))
                    {
                        return (EventViewerStateModel)stateSerializer.Deserialize(reader);
                    }
                }
                catch (Exception ex)
                {
                    // Malformed XML falls through to the default model, so callers always get a
                    // non-null state from this method.
                    this._logger.Debug(ex.ToString());
                }
            }

            return new EventViewerStateModel();
        }

        public string Serialize(EventViewerStateModel state)
        {
            string serializedData = string.Empty;

            try
            {
                // Uses the runtime type of the argument; a null state throws here and is caught
                // below.
                XmlSerializer stateSerializer = new XmlSerializer(state.GetType());
                using (StringWriter writer = new StringWriter())
                {
                    stateSerializer.Serialize(writer, state);

                    serializedData = writer.ToString();
                }
            }
            catch (Exception ex)
            {
                this._logger.Debug(ex.ToString());
            }

            // An empty string means serialization failed or the state was null.
            return serializedData;
        }
    }
}
