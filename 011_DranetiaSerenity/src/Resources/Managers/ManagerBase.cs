/*
 * Answers whether a link relation is available to the current user and caches the answer per
 * relation, then uses the cached address to post new resources. HasPermission moves the check onto
 * a thread-pool task. ExecuteHasPermission first waits on an auto-reset gate, so at most one check
 * runs at a time. It then consults the permitted and not-permitted caches, and on a miss fetches
 * the collection resource and looks for the relation among that response's links. AddNewResource
 * awaits a caller-supplied permission delegate and posts only when the permitted cache holds an
 * address for the relation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Networking;
using Dranetia.Serenity.Interfaces.Transport;

namespace Dranetia.Serenity.Resources.Managers
{
	/// <summary>
	/// Derived managers share one pair of caches per instance, so answers found for one relation
	/// serve later calls on the same manager.
	/// </summary>
	public abstract class ManagerBase
	{
		/// <summary>
		/// Maps a requested relation to the href the collection response returned for it, and
		/// AddNewResource posts to that href.
		/// </summary>
		private readonly ConcurrentDictionary<string, string> _cachedPermittedLinks;
		/// <summary>
		/// Wraps the live dictionary rather than copying it, so CachedPermittedLinks shows entries
		/// added after construction.
		/// </summary>
		private readonly IReadOnlyDictionary<string, string> _cachedPermittedLinksRO;
		/// <summary>
		/// Only the keys matter here; the byte value is a placeholder. Nothing here removes
		/// entries, so a relation denied once stays denied for this instance.
		/// </summary>
		private readonly ConcurrentDictionary<string, byte> _cachedNotPermittedLinks;
		/// <summary>
		/// Starts signaled so the first check passes at once; each successful WaitOne resets it
		/// until CloseGate signals it again.
		/// </summary>
		private readonly AutoResetEvent _permissionGate = new AutoResetEvent(true);

		public ManagerBase()
		{
		    _cachedPermittedLinks = new ConcurrentDictionary<string, string>();
		    _cachedPermittedLinksRO = new ReadOnlyDictionary<string, string>(_cachedPermittedLinks);
		    _cachedNotPermittedLinks = new ConcurrentDictionary<string, byte>();
		}
	    
		protected async Task<bool> HasPermission<T>(ISerenityClient client, IDictionary<string, string> links, string link, string collectionLink) where T : SerResourceBase
		{
			// Task.Run keeps the blocking WaitOne in the check off the caller's thread.
			return await Task.Run(async () => await ExecuteHasPermission<T>(client, links, link, collectionLink));
		}
		private async Task<bool> ExecuteHasPermission<T>(ISerenityClient client, IDictionary<string, string> links, string link, string collectionLink) where T : SerResourceBase
		{
		    try
		    {
		        // Throws TimeoutException after 15 seconds, which leaves this method through the
		        // finally block and reaches the caller.
		        WaitForGateToOpen();

		        string value;
		        if (_cachedPermittedLinks.TryGetValue(link, out value))
		        {
		            return true;
		        }

		        byte bValue;
		        if (_cachedNotPermittedLinks.TryGetValue(link, out bValue))
		        {
		            return false;
		        }

		        string collectionLinkValue;
		        // When the collection relation itself is absent from links, the result is false
		        // and nothing is cached, so a later call checks again.
		        if (links.TryGetValue(collectionLink, out collectionLinkValue))
		        {
		            Dictionary<string, string> parameters;
		            T collection;
		            try
		            {
		                parameters = new Dictionary<string, string>();
		                parameters.Add("qf", string.Empty);
		                parameters.Add("count", "0");
		                // Only the Links of the returned collection are read below; its items are
		                // not used.
		                collection = await client.GetSerenityResourceAsync<T>(collectionLinkValue, parameters);

		                string newLink;
		                // Permission means the collection exposed the requested relation with an
		                // href that passes HasValue; any other outcome falls through to the
		                // negative cache.
		                if (collection != null && collection.Links.TryGetValue(link, out newLink) && newLink.HasValue())
		                {
		                    _cachedPermittedLinks.AddOrUpdate(link, newLink, (key, oldValue) => newLink);
		                    return true;
		                }

		                // A failed request skips this line and goes to the catch, so errors are
		                // not cached as denials and a later call retries.
		                _cachedNotPermittedLinks.TryAdd(link, 0);
		            }
		            catch (Exception ex)
		            {
		                Log.DebugException(ex);
		            }
		        }

		        return false;
		    }
		    finally
		    {
		        // Runs on every exit path, including a cache hit, a thrown request or a timeout,
		        // so the next queued check can proceed.
		        CloseGate();
		    }
		}

		private void WaitForGateToOpen()
		{
			if (!_permissionGate.WaitOne(MAX_GATE_WAIT))
			{
				throw new TimeoutException("Cell loading operation timed-out wait for gate.");
			}
		}

		private void CloseGate()
		{
			try
			{
				_permissionGate.Set();
			}
			catch (ObjectDisposedException)
			{
				// There is a race condition between the app closing and the response timeouts.
				// This exception is expected after setting the gate after the app is shutting down.
			}
		}

		/// <summary>
		/// Returns true only if the delegate grants permission, the permitted cache has the link,
		/// and the post returns a non-null response with a success status.
		/// </summary>
		protected async Task<bool> AddNewResource<T>(ISerenityClient client, T newResource, string link, Func<Task<bool>> hasAddPermission)
		{
			var errorMessage = string.Format("Failed to add new {0} to the system.", typeof(T));
			string value;
			bool hasPermission = await hasAddPermission();
			// The delegate must have filled the permitted cache for this link, as a successful
			// HasPermission does; otherwise this logs and returns false.
			if (hasPermission && _cachedPermittedLinks.TryGetValue(link, out value))
			{
			    var httpResponseMessage = await client.PostSerenityResourceAsync(value, newResource);
			    if (httpResponseMessage == null)
			    {
			        Log.Warn(errorMessage);
			        return false;
			    }
			    if (!HttpUtil.IsSuccessStatusCode(httpResponseMessage.StatusCode))
			    {
			        Log.WarnFormat2("{0} Because {1}", errorMessage, httpResponseMessage.ReasonPhrase);
			        return false;
			    }
			    return true;
			}
			Log.WarnFormat1("{0} Perhaps user does not have permission?", errorMessage);
			return false;
		}

		protected IReadOnlyDictionary<string, string> CachedPermittedLinks => _cachedPermittedLinksRO;

		private static readonly TimeSpan MAX_GATE_WAIT = TimeSpan.FromSeconds(15.0);
	}
}
