using Functional.Option;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces.Transport;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Dranetia.Serenity.Utils;
using Dranetia.Phoenix.DataTypes.Extensions;

namespace Dranetia.Serenity.Resources.Custom
{
    //
    // Summary:
    //
    // Abstract class for anything that can be edited and saved.
    public abstract class ModifiableResource : SerResourceBase
    {
        /// <summary>
        /// Set from the "edit" link in OnDeserialized; null when the resource carries no such link.
        /// </summary>
        [JsonIgnore]
        protected string EditLink { get; set; }

        /// <summary>
        /// Set from the "/dranetia/rel/delete" link in OnDeserialized; null when absent.
        /// </summary>
        [JsonIgnore]
        protected string DeleteLink { get; set; }

        //
        // Summary:
        // Can this resource be deleted? Defined on an item by item basis.
        [JsonIgnore]
        public virtual bool CanDelete => DeleteLink != null;

        //
        // Summary:
        // Does this resource have editable fields? Defined on an item by item basis.
        [JsonIgnore]
        public virtual bool CanEdit => EditLink != null;

        //
        // Summary:
        // Derived classes should override and update itself
        public virtual async Task<SerenityResponse> SaveAsync()
        {
            // Exceptions from GetEditResource or the save itself come back as a failed response
            // and are not rethrown.
            try
            {
                var response = GetEditResource();
                // Nulls are ignored in the patch body, so unset fields are left out of the
                // request.
                return await SaveAsyncCore(response, true, PatchContentShouldBeLogged);
            }
            catch (Exception ex)
            {
                return new SerenityResponse(false, ex, null);
            }
        }

        //
        // Summary:
        // sets whether patch content should be logged
        protected virtual bool PatchContentShouldBeLogged => true;

        //
        // Summary:
        // 
        // Core implementation of Save, for access with a custom edit resource
        // Useful for subclasses with complex data structures for GET and PATCH. 
        protected virtual async Task<SerenityResponse> SaveAsyncCore(object editResource, bool ignoreNulls = true, bool needsToBeLogged = true, ResponseType? responseType = null, bool ignoreUnauthenticatedError = false)
        {
            // With no "edit" link the delegate never runs and the result falls through to the
            // failure default below.
            var maybeResponse = await this.ActOnOptionalLinkAsync("edit", async (link) =>
              {
                  try
                  {
                      var patchResult = await Client.PatchSerenityResourceAsync(link, editResource, needsToBeLogged, ignoreNulls, true, responseType, ignoreUnauthenticatedError);
                      // A null result counts as failure, as does any non-success status.
                      if (!(patchResult?.IsSuccessStatusCode ?? false))
                      {
                          Log.Error("ERROR! Edit resource failed: " + patchResult?.ReasonPhrase);
                          // The HTTP response is kept so callers can inspect the status and
                          // reason.
                          return new SerenityResponse(false, null, patchResult);
                      }
                  }
                  catch (SerenityException serEx)
                  {
                      Log.DebugException("A serenity exception was thrown when attempting to edit the resource.", serEx);
                      // Serenity exceptions are logged at debug level only, unlike other
                      // exceptions below.
                      return new SerenityResponse(false, serEx, null);
                  }
                  catch (Exception ex)
                  {
                      Log.Error("Edit resource failed.", ex);
                      return new SerenityResponse(false, ex, null);
                  }

                  return new SerenityResponse(true, null, null);
              });

            // A missing edit link yields a failed response with no exception and no HTTP response.
            var serenityResponse = maybeResponse.ValueOr(new SerenityResponse(false, null, null));
            // OnSaved runs on every path that reaches here, including failure and a missing link.
            OnSaved(serenityResponse.IsSuccess);
            return serenityResponse;
        }

        //
        // Summary:
        // Derived classes should override and update itself
        public virtual async Task<bool> DeleteAsync()
        {
            // The delete relation is looked up by this full name, matching the key used in
            // OnDeserialized.
            var maybeResponse = await this.ActOnOptionalLinkAsync("/dranetia/rel/delete", async (link) =>
            {
                try
                {
                    return (await Client.DeleteSerenityResourceAsync(link)).IsSuccessStatusCode;
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and reported as false, never rethrown.
                    Log.Error("Failed to delete resource.", ex);
                }
                return false;
            });

            // False when the resource has no delete link.
            return maybeResponse.ValueOr(false);
        }

        /// <summary>
        /// The base runs first so the links are available to GetLink.
        /// </summary>
        protected override void OnDeserialized()
        {
            base.OnDeserialized();
            EditLink = GetLink("edit").ValueOrDefault;
            DeleteLink = GetLink("/dranetia/rel/delete").ValueOrDefault;
        }

        /// <summary>
        /// Hook for subclasses; the default does nothing.
        /// </summary>
        protected virtual void OnSaved(bool saveSuccesful) { }

        //
        // Summary:
        // Derived classes should override and return a trimmed version of the resource for editing.
        protected virtual object GetEditResource() => this;
    }
}
