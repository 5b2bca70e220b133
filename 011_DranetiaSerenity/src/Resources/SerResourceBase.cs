using Functional.Option;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dranetia.Serenity.Resources
{
    public abstract class SerResourceBase : NotifyPropertyChangedBase, ISerResourceBase
    {
        /// <summary>
        /// Static and shared by every resource type; keys include the type name, so each class
        /// keeps its own mapping. It is also not locked against concurrent writes.
        /// </summary>
        private static readonly Dictionary<string, string> PropertyNameToJsonAttributeName = new Dictionary<string, string>();

        [JsonProperty(PropertyName = "_type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "_links", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> Links { get; set; }

        [JsonProperty(PropertyName = "_limits", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, SerLimit> Limits { get; set; }

        [JsonProperty(PropertyName = "_embedded", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, SerResourceBase> Embedded { get; set; }

        protected SerResourceBase()
        {
            // Strips the leading "Ser" from "SerNew" classes, so SerNewFoo gets the _type
            // "NewFoo". Other classes leave Type unset until deserialization or their own
            // constructor sets it.
            var type = GetType().Name;

            if (type.StartsWith("SerNew"))
            {
                Type = type.Substring(3);
            }
        }

        #region Public methods

        /// <summary>
        /// Returns true if a writable field has a read-only value.
        /// Does not throw an exception, returns false if field not found.
        /// <para>If the field is not writable, returns false.</para>
        /// </summary>
        /// <param name="propertyName">The C# field name, i.e. "PTZProtocol".</param>
        /// <returns>True if read-only, false otherwise.</returns>
        public bool IsWritableFieldReadOnly(string propertyName)
        {
            var limit = GetLimit(propertyName);

            // No options at all, or exactly one option, counts as read-only. A limit with no
            // Options list returns false.
            if (limit?.Options?.Count() == 0)
            {
                return true;
            }

            // read-only limits are represented as having only a single option
            if (limit?.Options?.Count() == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true if the camera or server supports the specified property. 
        /// Does not throw an exception, returns false if field not found.
        /// <para>First, the jsonproperty is parsed for the associated json property annotation.</para>
        /// <para>Then, the json property annotation field name is searched in the _limits dictionary.</para>
        /// </summary>
        /// <param name="propertyName">The C# field name, i.e. "PTZProtocol".</param>
        /// <returns>True if supported, false otherwise.</returns>
        public bool IsFieldSupported(string propertyName)
        {
            try
            {
                var attribute = this.GetType().GetProperties().Where(p => p.Name.Equals(propertyName)).FirstOrDefault();
                
                if (attribute != null)
                {
                    // Any property that already holds a non-null value counts as supported, even
                    // when no limit exists for it.
                    if (attribute.GetValue(this) != null)
                    {
                        return true;
                    }

                    var jsonProperty = (attribute.GetCustomAttribute(typeof(JsonPropertyAttribute)) as JsonPropertyAttribute)?.PropertyName;
                    // A property without a JsonProperty attribute gives a null key. ContainsKey
                    // then throws, the catch swallows it, and the method returns false.
                    return Limits?.ContainsKey(jsonProperty) == true;
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }

        /// <summary>
        /// Returns null if the field isn't found or doesnt exist. 
        /// Throws no exceptions, as they should be handled by the calling method.
        /// <para>First, the jsonproperty is parsed for the associated json property annotation.</para>
        /// <para>Then, the json property annotation field name is searched in the _limits dictionary.</para>
        /// </summary>
        /// <param name="propertyName">The C# field name, i.e. "PTZProtocol".</param>
        /// <returns>The found SerLimit from the json, otherwise null.</returns>
        public ISerLimit GetLimit(string propertyName)
        {
            try
            {
                if (Limits == null)
                {
                    return null;
                }

                var jsonProperty = GetJsonAttributeName(propertyName);
                if (jsonProperty != null)
                {
                    if (Limits.TryGetValue(jsonProperty, out SerLimit val))
                    {
                        return val;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Throws no exceptions, as they should be handled by the calling method.
        /// <para>First, the jsonproperty is parsed for the associated json property annotation.</para>
        /// <para>Then, the json property annotation field name is searched in the _limits dictionary.</para>
        /// </summary>
        /// <typeparam name="T">The output datatype.</typeparam>
        /// <param name="propertyName">The C# field name, i.e. "PTZProtocol".</param>
        /// <param name="fallbackValue">If the specified property isnt found, this value is returned.</param>
        /// <returns>The found default value.</returns>
        public T GetDefaultValue<T>(string propertyName, T fallbackValue)
        {
            var limit = GetLimit(propertyName);
            if (limit?.DefaultValue != null)
            {
                // Converts to the runtime type of fallbackValue, or to T when the fallback is null. A
                // value that cannot be converted also throws to the caller.
                return (T)Convert.ChangeType(limit.DefaultValue, fallbackValue?.GetType() ?? Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
            }

            return fallbackValue;
        }

        #endregion

        [JsonIgnore]
        public Version ApiVersion => this.Client?.Version ?? new Version();

        [JsonIgnore]
        [XmlIgnore]
        public ISerenityClient Client
        {
            get => _client;
            set
            {
                // Only a new client instance triggers propagation, which avoids walking the
                // embedded tree again for the same client.
                if (!ReferenceEquals(_client, value))
                {
                    _client = value;
                    ClientChanged();
                }
            }
        }
        protected ISerenityClient _client;

        [JsonProperty(PropertyName = "_system_id", NullValueHandling = NullValueHandling.Ignore)]
        public string OriginSystemId { get; set; }

        /// <summary>
        /// Gets the system ID for this resource.
        /// </summary>
        [JsonIgnore]
        public string SystemId => this.Client?.CachedSystem?.ID ?? this.OriginSystemId;

        /// <summary>
        /// Gets the system name for this resource.
        /// </summary>
        [JsonIgnore]
        public string SystemName => this.Client?.CachedSystem?.Name;

        protected virtual void ClientChanged()
        {
            // Each embedded resource's setter calls its own ClientChanged, so the client spreads
            // down the whole embedded tree.
            this.Embedded?.Values.ForEach(r => r.Client = this.Client);
        }

        #region GetLink Helpers

        /// <summary>
        /// Action on link if the link exists.
        /// If the link does not exist, just return false to allow the caller to decide what
        /// to do.
        /// </summary>
        /// <param name="link">link to use</param>
        /// <param name="action">Action to be executed on val given link exists</param>
        /// <returns>True if the associated link was found, false if not found</returns>
        protected bool ActOnOptionalLink(string link, Action<string> action)
        {
            return ActOnLink(link, action, true);
        }

        /// <summary>
        /// Action on required link. If the link doesn't exist, an exception is thrown
        /// </summary>
        /// <param name="link">link to use</param>
        /// <param name="action">Action to be executed on val given link exists</param>
        /// <exception cref="InvalidOperationException">When Link doesn't exist</exception>
        protected void ActOnRequiredLink(string link, Action<string> action)
        {
            ActOnLink(link, action, false);
        }

        /// <summary>
        /// Helper function for fire and forget async requests
        /// </summary>
        /// <param name="link">The link associated with the operation encapsulated in the action</param>
        /// <param name="action">Action to be executed</param>
        /// <typeparam name="T">The result of the action</typeparam>
        /// <returns>Task of Option of type T</returns>
        protected Task<Option<T>> ActOnOptionalLinkAsync<T>(string link, Func<string, Task<T>> action)
        {
            // A missing link gives a null task. That null is turned into a completed empty Option
            // below.
            var task = ActOnLink(link, action, true)?.ContinueWith(t =>
            {
                // A faulted action is logged and becomes an empty Option, so callers get a default
                // value instead of an exception.
                if (t.IsFaulted || t.IsCanceled)
                {
                    Log.WarnException("Problem acting on optional link " + link, t.Exception);
                    return new Option<T>();
                }

                return Option.Create(t.Result);
            });

            return task ?? Task.FromResult(new Option<T>());
        }

        /// <summary>
        /// Helper function for fire and forget async requests
        /// </summary>
        /// <param name="link">The link associated with the operation encapsulated in the action</param>
        /// <param name="action">Action to be executed</param>
        /// <returns>Task</returns>
        protected Task ActOnOptionalLinkAsync(string link, Func<string, Task> action)
        {
            // Unlike the generic overload, a fault here is not caught and reaches the awaiting
            // caller.
            return ActOnLink(link, action, true);
        }

        /// <summary>
        /// Action on required link. If the link doesn't exist, an exception is thrown
        /// </summary>
        /// <param name="link">link to use</param>
        /// <param name="action">Action to be executed on val given link exists</param>
        /// <exception cref="InvalidOperationException">When Link doesn't exist</exception>
        protected async Task<Option<T>> ActOnRequiredLinkAsync<T>(string link, Func<string, Task<T>> action)
        {
            return await ActOnLink(link, action, false);
        }

        protected async Task<T> GetSelf<T>()
        {
            return (await ActOnRequiredLinkAsync("self", link =>
            {
                return Client.GetSerenityResourceAsync<T>(link);
            })).Value;
        }

        private bool ActOnLink(string link, Action<string> action, bool isOptional)
        {
            return GetLink(link).Match(
                nothing: () =>
                {
                    if (isOptional)
                    {
                        return false;
                    }

                    throw new InvalidOperationException($"Missing required link {link} on {Type}");
                },
                just: val =>
                {
                    action(val);
                    return true;
                });
        }

        private Task ActOnLink(string link, Func<string, Task> action, bool isOptional)
        {
            return GetLink(link).Match(
                nothing: () =>
                {
                    if (isOptional)
                    {
                        return Task.CompletedTask;
                    }

                    throw new InvalidOperationException($"Missing required link {link} on {Type}");
                },
                just: val =>
                {
                    return action(val);
                });
        }

        private Task<T> ActOnLink<T>(string link, Func<string, Task<T>> action, bool isOptional)
        {
            return GetLink(link).Match(
                nothing: () =>
                {
                    if (isOptional)
                    {
                        // Null rather than a task, so the generic optional wrapper can tell "no
                        // link" apart from a result.
                        return null;
                    }

                    throw new InvalidOperationException($"Missing required link {link} on {Type}");
                },
                just: val =>
                {
                    return action(val);
                });
        }

        internal bool HasLink(string link)
        {
            return this.GetLink(link).HasValue;
        }

        internal Option<string> GetLink(string link)
        {
            // Keys are compared with the dictionary's default comparer, which is case-sensitive.
            if (Links == null || !Links.TryGetValue(link, out string value))
            {
                return new Option<string>();
            }

            // The implicit conversion wraps the found value in a present Option.
            return value;
        }

        #endregion

        /// <summary>
        /// Called when the resource is created through deserialization. Calls <see cref="OnDeserialized()"/>
        /// and is never invoked directly.
        /// </summary>
        /// <param name="context">The serialization context.</param>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            OnDeserialized();
        }

        /// <summary>
        /// Called when the resource is created through deserialization. Derived classes should override
        /// this to provide object initialization.
        /// </summary>
        protected virtual void OnDeserialized()
        {
        }

        #region Private methods

        private string GetJsonAttributeName(string propertyName)
        {
            string jsonProperty = null;

            // Only names that were found are cached, so properties with no JsonProperty attribute
            // are looked up by reflection on every call.
            var cacheKey = this.GetType().FullName + "." + propertyName;
            if (PropertyNameToJsonAttributeName.ContainsKey(cacheKey))
            {
                jsonProperty = PropertyNameToJsonAttributeName[cacheKey];
            }
            else
            {
                var attribute = this.GetType().GetProperties().Where(p => p.Name.Equals(propertyName)).FirstOrDefault();
                if (attribute != null)
                {
                    var name = (attribute.GetCustomAttribute(typeof(JsonPropertyAttribute)) as JsonPropertyAttribute)?.PropertyName;
                    if (name != null)
                    {
                        PropertyNameToJsonAttributeName[cacheKey] = name;
                        jsonProperty = name;
                    }
                }
            }

            return jsonProperty;
        }

        #endregion
    }
}
