/*
 * Represents a launch-views message that sends lists of tabs and workspaces to a list of
 * destinations, and parses that message back from JSON. The constructors build a header with type
 * LaunchViews and version "2.0" plus an empty ViewsToDestinations container, which the list-taking
 * constructor fills in. ParseData supplies one creation converter per interface type that can
 * appear in the message, so Json.NET can build concrete objects for the interface-typed
 * properties.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Resources.Custom
{
    internal class SerLaunchViewsConverter : Newtonsoft.Json.Converters.CustomCreationConverter<ISerLaunchViews>
    {
        public override ISerLaunchViews Create(Type objectType)
        {
            return new SerLaunchViews();
        }
    }

    public class SerLaunchViews : ISerLaunchViews
    {
        public static readonly string ClientId = "com.dranetia.oc.launchview";

        public ISerCommonHeader CommonHeader { get; set; }

        public string OriginatorsName { get; set; }

        public ISerViewsToDestinations ViewsToDestinations { get; set; }

        public bool ForceAcceptance { get; set; }

        /// <summary>
        /// Creates ViewsToDestinations up front; the other constructor chains here so that its
        /// assignments have an object to write into.
        /// </summary>
        public SerLaunchViews()
        {
            CommonHeader = new SerCommonHeader { DataType = DataType.LaunchViews, Version = "2.0" };
            ViewsToDestinations = new SerViewsToDestinations();
        }

        public SerLaunchViews(IList<ISerTab> tabs, IList<ISerWorkspace> workspaces, IList<ISerDestination> destinations,
            string originatorName, bool forceAcceptance) :
            this()
        {
            ViewsToDestinations.TabSourceList = tabs;
            ViewsToDestinations.WorkspaceSourceList = workspaces;
            ViewsToDestinations.DestinationList = destinations;
            OriginatorsName = originatorName;
            ForceAcceptance = forceAcceptance;
        }

        /// <summary>
        /// Returns null for null input or malformed JSON text. Only JsonReaderException is caught,
        /// so other Json.NET errors, such as a type mismatch, propagate to the caller.
        /// </summary>
        public static ISerLaunchViews ParseData(string data)
        {
            if (data == null)
            {
                Log.Debug("SerLaunchViews.ParseData: null serDataObject");
                return null;
            }
            try
            {
                return JsonConvert.DeserializeObject<SerLaunchViews>(data, new SerLaunchViewsConverter(),
                    new SerCellConverter(),
                    new SerWorkspaceConverter(),
                    new SerWindowConverter(),
                    new SerTabConverter(),
                    new SerCellGridDefinitionConverter(),
                    new SerCellDefinitionConverter(),
                    new SerPluginConverter(),
                    new SerPlaybackStateConverter(),
                    new SerPtzStateConverter(),
                    new SerExportClipConverter(),
                    new SerViewsToDestinationsConverter(),
		            new SerDestinationConverter(),
                    new SerCommonHeaderConverter(),
                    new SerTabStoredSettingsConverter()
                    );
            }
            catch (JsonReaderException e)
            {
                // The full message text is written into the log entry alongside the exception.
                Log.InfoException($"Deserializing SerLaunchView failed. Data = {data}", e);
            }

            return null;
        }
    }
}
