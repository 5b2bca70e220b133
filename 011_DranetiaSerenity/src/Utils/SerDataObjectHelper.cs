using Newtonsoft.Json;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Utils
{
    public static class SerDataObjectHelper
    {
        /// <summary>
        /// Deep clone the given object.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        /// <remarks>
        /// Note, this is the recommended way for deep cloning objects from our Serenity Resource object models. 
        /// </remarks>
        public static T DeepClone<T>(T source)
        {
            if (source == null)
            {
                return default;
            }

            // Round trips through JSON with the Ser converters so interface-typed members come
            // back as concrete types; members not serialized are lost in the copy.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source), 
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
                new SerTabStoredSettingsConverter(),
                new SerTabListFilterConverter(),
                new SerWorkspaceListFilterConverter(),
                new SerAddNewTabListFilterConverter());
        }

        /// <summary>
        /// Deserialize the given data string into a discrete Serenity Object instance.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        /// <remarks>
        /// Note, this is the recommended way for deserializing objects from our Serenity Resource object models. 
        /// </remarks>
        public static T DeserializeSerDataObject<T>(string data)
        {
            // Uses the same converters as DeepClone.
            return JsonConvert.DeserializeObject<T>(data,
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
                new SerTabStoredSettingsConverter(),
                new SerTabListFilterConverter(),
                new SerWorkspaceListFilterConverter(),
                new SerAddNewTabListFilterConverter());
        }
    }
}
