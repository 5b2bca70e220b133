/*
 * Represents one licensed feature as read from the Serenity licensing server. Newtonsoft.Json
 * fills its properties from the feature's JSON, and the Links and Client inherited from
 * ModifiableResource drive its server calls. GetManualLicenseRequestFileAsync and
 * LinkDeviceToFeature each look up a relation URL in Links by a LinkKeys constant, and throw if it
 * is missing. Otherwise they call the server and report failures through their return value rather
 * than by throwing. ToModel copies the deserialized values into a FeatureModel and adds two
 * derived values: a display text from GetFeatureDescription and a support flag from IsSupFeature.
 * Both derived values are worked out from the Name string.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Model;
using FeatureName = Dranetia.Serenity.Interfaces.FeatureName;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    internal class SerFeature : ModifiableResource, ISerFeature
    {
        #region Keys

        /// <summary>
        /// Relation names used as keys into the inherited Links dictionary. A method that needs a
        /// server URL looks it up here, and the lookup fails if the server did not send that
        /// relation for this feature.
        /// </summary>
        internal static class LinkKeys
        {
            public const string FEATURE_CAPABILITEIS = "/dranetia/rel/capabilities";
            public const string DELETE = "/dranetia/rel/delete";
            public const string RESOURCE = "/dranetia/rel/resources";
            public const string LINK = "/dranetia/rel/link";
            public const string UNLINK = "/dranetia/rel/unlink";
        }

        #endregion

        [JsonProperty(PropertyName = "activation_id")]
        public string ActivationId { get; set; }

        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }

        /// <summary>
        /// Nullable, so a null or absent expiration in the JSON stays null and ToModel passes that
        /// on unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "expiration")]
        public DateTime? Expiration { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Not nullable, so if the JSON has no installation value this keeps default(DateTime),
        /// which is DateTime.MinValue, rather than null.
        /// </summary>
        [JsonProperty(PropertyName = "installation")]
        public DateTime Installation { get; set; }

        /// <summary>
        /// The converter governs how this string is read from and written to JSON. The same string
        /// is later passed to SerFeatureNameConverter.GetFeatureName in GetFeatureDescription and
        /// compared verbatim in IsSupFeature and IsEvalFeature.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        [JsonConverter(typeof(SerFeatureNameConverter))]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "pending")]
        public bool Pending { get; set; }

        /// <summary>
        /// Nullable, so "no usage reported" (null) stays distinct from a reported usage of 0.
        /// </summary>
        [JsonProperty(PropertyName = "used")]
        public int? Used { get; set; }

        /// <summary>
        /// Retrieves the Feature License file which will be used for manual activation of licensing.
        /// </summary>
        /// <param name="licenseDetails"></param>
        /// <returns></returns>
        public async Task<ISerByteArray> GetManualLicenseRequestFileAsync(ISerLicense licenseDetails)
        {
            // A missing capabilities relation is treated as a hard error: it is logged and thrown.
            // A failure of the request itself is only logged and turns into a null result.
            if (Links.TryGetValue(LinkKeys.FEATURE_CAPABILITEIS, out string link_features))
            {
                // The request goes through the Client of the passed license rather than this
                // feature's own Client. It asks for a raw byte response (ResponseType.BYTES),
                // which comes back wrapped in a SerByteArray.
                try
                {
                    // Acquire the license file to be used for manual activation
                    return await (licenseDetails as SerLicense).Client.GetSerenityResourceAsync<SerByteArray>(link_features, null, ResponseType.BYTES, false, false, true, false, false);
                }
                catch (Exception ex)
                {
                    // The exception is swallowed after a warning. Callers must therefore check for
                    // a null result instead of catching.
                    Log.WarnException("Reason: Failed to get binary data to activate license", ex);
                }
            }
            else
            {
                Log.Error($"License {LinkKeys.FEATURE_CAPABILITEIS} was not found");
                throw new Exception($"Error: License Link: {LinkKeys.FEATURE_CAPABILITEIS} was not found");
            }

            // Reached only when the request threw, because the successful path returns from inside
            // the try block.
            return null;
        }

        /// <summary>
        /// Links a Device to a feature on the licensing server
        /// </summary>
        /// <param name="idList">The devices (GUID)</param>
        /// <returns></returns>
        public async Task<SerenityResponse> LinkDeviceToFeature(IList<string> idList)
        {
            // Only a missing link relation escapes as an exception. Every failure after this
            // lookup is caught and reported through the returned SerenityResponse.
            if (Links.TryGetValue(LinkKeys.LINK, out string link_resources))
            {
                // This one object is returned from the try block and also filled in by the finally
                // block. Because it is a reference, the caller sees whatever the finally block
                // writes, even on the success path.
                SerenityResponse serenityResponse = new SerenityResponse();
                // Stays null unless the POST completes. The finally block uses that to decide
                // whether HTTP status details exist to copy.
                System.Net.Http.HttpResponseMessage response = null;
                var refs = new SerResourceRefs();

                try
                {
                    // Each id becomes a reference of type "Device", so ["a", "b"] posts two
                    // references and an empty list posts none. A null idList makes Select throw,
                    // and the general catch below handles it.
                    refs.Value = idList.Select(id => { return new SerResourceRef(id, "Device"); }).ToList();
                    response = await Client.PostSerenityResourceAsync<SerResourceRefs>(link_resources, refs);
                    // The returned object is fixed here, but the finally block still runs before
                    // the caller resumes. It fills in Code, HttpCode, Message and IsSuccess from
                    // the HTTP response.
                    return serenityResponse;
                }
                catch (SerenityException seEx)
                {
                    // Error details carried by the SerenityException are copied into the result.
                    // In this path response is still null, so the finally block keeps these values
                    // and only logs.
                    serenityResponse.Code = seEx.Code;
                    serenityResponse.HttpCode = seEx.HttpCode;
                    serenityResponse.Message = seEx.Message;
                    serenityResponse.IsSuccess = false;
                }
                catch (Exception ex)
                {
                    // Any other failure is logged at debug level only. The result then keeps
                    // whatever defaults SerenityResponse is constructed with.
                    Log.DebugException("Linking device to feature failed.", ex);
                }
                finally
                {
                    // When a response exists, its status overwrites the result: Code is reset to
                    // None, the status code and reason phrase are copied, and IsSuccess follows
                    // IsSuccessStatusCode.
                    if (response != null)
                    {
                        serenityResponse.Code = SerenityCode.None;
                        serenityResponse.HttpCode = response.StatusCode;
                        serenityResponse.Message = response.ReasonPhrase;
                        serenityResponse.IsSuccess = response.IsSuccessStatusCode;
                    }
                    else
                        Log.Debug("Linking device to feature failed. Response is null.");
                }

                // Reached only after one of the catch blocks, with the result filled in as
                // described above.
                return serenityResponse;
            }
            else
            {
                Log.Error($"License {LinkKeys.LINK} was not found");
                throw new Exception($"Error: License Link: {LinkKeys.LINK} was not found");
            }
        }

        #region Converter/Mapper

        /// <summary>
        /// Does a 1 : 1 mapping of the license feature and the app model data class.  
        /// </summary>
        /// <returns>A FeatureModel loaded with the license information.</returns>
        public FeatureModel ToModel()
        {
            // Most values are copied as they are. Description and IsSupFeature are worked out from
            // Name at call time, so changing Name afterwards does not update a model already
            // built.
            return new FeatureModel
            {
                ActivationId = this.ActivationId,
                Count = this.Count,
                Installation = this.Installation,
                Expiration = this.Expiration,
                Name = this.Name,
                Pending = this.Pending,
                SystemName = this.SystemName,
                Used = this.Used,
                Description = GetFeatureDescription(),
                IsSupFeature = IsSupFeature()
            };
        }

        #endregion

        /// <summary>
        /// The support features as the strings produced by GetEnumMemberValue, built once when the
        /// type is initialized. Name is compared directly against these strings, not against the
        /// enum.
        /// </summary>
        private static readonly string[] SUP_FEATURES = new string[]
        {
            FeatureName.E2_1C_SUP1.GetEnumMemberValue(),
            FeatureName.E2_1C_SUP3.GetEnumMemberValue(),
            FeatureName.E2_SUP_EXT_1C1D.GetEnumMemberValue(),
            FeatureName.P2_1C_SUP1.GetEnumMemberValue(),
            FeatureName.P2_1C_SUP3.GetEnumMemberValue(),
            FeatureName.P2_SUP_EXT_1C1D.GetEnumMemberValue()
        };
        public bool IsSupFeature()
        {
            // Uses exact, case-sensitive string equality, so a null Name, a name in different
            // case, or any name not in the list gives false.
            return SUP_FEATURES.Contains(Name);
        }

        /// <summary>
        /// Evaluation features, built the same way as SUP_FEATURES. IsEvalFeature below uses them
        /// with the same exact, case-sensitive match.
        /// </summary>
        private static readonly string[] EVAL_FEATURES = new string[]
        {
            FeatureName.E2_EVAL.GetEnumMemberValue(),
            FeatureName.E2_EVAL_EXT.GetEnumMemberValue(),
            FeatureName.P2_EVAL.GetEnumMemberValue()
        };
        public bool IsEvalFeature()
        {
            return EVAL_FEATURES.Contains(Name);
        }

        /// <summary>
        /// Retrieves the user friendly Feature Description.
        /// </summary>
        public string GetFeatureDescription()
        {
            // If GetFeatureName or any resource lookup throws, the catch below returns the raw
            // Name instead of letting the exception out.
            try
            {
                // Case labels listed together, such as E1_COR_SVR and E2_COR_SVR, share one
                // description. Most cases return a localized string from PhoenixStrings; VX_SKU is
                // the exception and builds its text from Name.
                switch (SerFeatureNameConverter.GetFeatureName(this.Name))
                {
                    case FeatureName.VX_CORE_SVR_EXT:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_CORE_SVR_EXT_Description;
                    case FeatureName.VX_DEVICE_GRACE:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_DEVICE_GRACE_Description;
                    case FeatureName.VX_SITE_GRACE:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SITE_GRACE_Description;
                    case FeatureName.VX_SKU:
                        // The text is derived from the name itself: every occurrence of "VX-SKU-"
                        // is removed, so "VX-SKU-ABC" gives "ABC".
                        return this.Name.Replace("VX-SKU-", string.Empty);
                    case FeatureName.ANLY_DRANETIA_DNN_LIC:
                        return Phoenix.Common.Resources.PhoenixStrings.ANLY_DRANETIA_DNN_LIC_Description;
                    case FeatureName.ANLY_DRANETIA_LEGACY_LIC:
                        return Phoenix.Common.Resources.PhoenixStrings.ANLY_DRANETIA_LEGACY_LIC_Description;
                    case FeatureName.TRAFX_V1_LIC:
                        return Phoenix.Common.Resources.PhoenixStrings.TRAFX_V1_LIC_Description;
                    case FeatureName.TRAFX_V1_RENEW:
                        return Phoenix.Common.Resources.PhoenixStrings.TRAFX_V1_RENEW_Description;
                    case FeatureName.E2_1C_ADD:
                        return Phoenix.Common.Resources.PhoenixStrings.C_ADD_Description;
                    case FeatureName.E2_1C_PEL_ADD:
                        return Phoenix.Common.Resources.PhoenixStrings.C_PEL_ADD_Description;
                    case FeatureName.E2_1C_SUP1:
                        return Phoenix.Common.Resources.PhoenixStrings.E2_1C_SUP1_Description;
                    case FeatureName.E2_1C_SUP3:
                        return Phoenix.Common.Resources.PhoenixStrings.E2_1C_SUP3_Description;
                    case FeatureName.E2_AGG_1CP:
                        return Phoenix.Common.Resources.PhoenixStrings.E2_AGG_1CP_Description;
                    case FeatureName.E2_AGG_1C:
                        return Phoenix.Common.Resources.PhoenixStrings.E2_AGG_1C_Description;
                    case FeatureName.E2_AGG_1P:
                        return Phoenix.Common.Resources.PhoenixStrings.E2_AGG_1P_Description;
                    case FeatureName.E1_COR_SVR:
                    case FeatureName.E2_COR_SVR:
                        return Phoenix.Common.Resources.PhoenixStrings.COR_SVR_Description;
                    case FeatureName.E1_COR_SUP:
                        return Phoenix.Common.Resources.PhoenixStrings.COR_SUP_Description;
                    case FeatureName.E1_COR_SW:
                    case FeatureName.E2_COR_SW:
                        return Phoenix.Common.Resources.PhoenixStrings.COR_SW_Description;
                    case FeatureName.E2_DSS_1UP:
                        return Phoenix.Common.Resources.PhoenixStrings.DSS_1UP_Description;
                    case FeatureName.E2_EVAL:
                        return Phoenix.Common.Resources.PhoenixStrings.E2_EVAL_Description;
                    case FeatureName.E2_EVAL_EXT:
                        return Phoenix.Common.Resources.PhoenixStrings.E2_EVAL_EXT_Description;
                    case FeatureName.E1_MGW_SUP:
                        return Phoenix.Common.Resources.PhoenixStrings.MGW_SUP_Description;
                    case FeatureName.E1_MGW_SVR:
                    case FeatureName.E2_MGW_SVR:
                        return Phoenix.Common.Resources.PhoenixStrings.MGW_SVR_Description;
                    case FeatureName.E1_MGW_SW:
                    case FeatureName.E2_MGW_SW:
                        return Phoenix.Common.Resources.PhoenixStrings.MGW_SW_Description;
                    case FeatureName.E1_NSM:
                        return Phoenix.Common.Resources.PhoenixStrings.NSM_Description;
                    case FeatureName.E2_NSM_1UP:
                        return Phoenix.Common.Resources.PhoenixStrings.E2_NSM_1UP_Description;
                    case FeatureName.E1_OPS:
                        return Phoenix.Common.Resources.PhoenixStrings.OPS_Description;
                    case FeatureName.E2_SUP_EXT_1C1D:
                        return Phoenix.Common.Resources.PhoenixStrings.E2_SUP_EXT_1C1D_Description;
                    case FeatureName.E1_VSM:
                    case FeatureName.E2_VSM_SVR:
                        return Phoenix.Common.Resources.PhoenixStrings.VSM_SVR_Description;
                    case FeatureName.E1_VXS_SVR:
                    case FeatureName.E2_VXS_SVR:
                        return Phoenix.Common.Resources.PhoenixStrings.VXS_SVR_Description;
                    case FeatureName.E1_VXS_SW:
                    case FeatureName.E2_VXS_SW:
                        return Phoenix.Common.Resources.PhoenixStrings.VXS_SW_Description;
                    case FeatureName.P2_1C_ADD:
                        return Phoenix.Common.Resources.PhoenixStrings.P2_1C_ADD_Description;
                    case FeatureName.P2_1C_SUP1:
                        return Phoenix.Common.Resources.PhoenixStrings.P2_1C_SUP1_Description;
                    case FeatureName.P2_1C_SUP3:
                        return Phoenix.Common.Resources.PhoenixStrings.P2_1C_SUP3_Description;
                    case FeatureName.P2_EVAL:
                        return Phoenix.Common.Resources.PhoenixStrings.P2_EVAL_Description;
                    case FeatureName.P2_LITE:
                        return Phoenix.Common.Resources.PhoenixStrings.P2_LITE_Description;
                    case FeatureName.P2_LITE_EXT:
                        return Phoenix.Common.Resources.PhoenixStrings.P2_LITE_EXT_Description;
                    case FeatureName.P2_PRO_SVR:
                        return Phoenix.Common.Resources.PhoenixStrings.P2_PRO_SVR_Description;
                    case FeatureName.P2_PRO_SW:
                        return Phoenix.Common.Resources.PhoenixStrings.P2_PRO_SW_Description;
                    case FeatureName.P2_SUP_EXT_1C1D:
                        return Phoenix.Common.Resources.PhoenixStrings.P2_SUP_EXT_1C1D_Description;
                    case FeatureName.VX_SKU_ASCII:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_ASCII_Description;
                    case FeatureName.VX_SKU_ACCESSEXPERT:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_ACCESSEXPERT_Description;
                    case FeatureName.VX_SKU_EMS:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_EMS_Description;
                    case FeatureName.VX_SKU_VXSNMPAGENT:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_VXSNMPAGENT_Description;
                    case FeatureName.VX_SKU_SECURITYEXPERT:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_SECURITYEXPERT_Description;
                    case FeatureName.VX_SKU_LENELONGUARD73:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_LENELONGUARD73_Description;
                    case FeatureName.VX_SKU_LENELONGUARD74:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_LENELONGUARD74_Description;
                    case FeatureName.VX_SKU_VXCONNECT:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_VXCONNECT_Description;
                    case FeatureName.VX_SKU_AGENTVI:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_AGENTVI_Description;
                    case FeatureName.VX_SKU_PELRARIX:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_PELRARIX_Description;
                    case FeatureName.VX_SKU_ECONNECT:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_ECONNECT_Description;
                    case FeatureName.VX_SKU_PLATESMART:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_PLATESMART_Description;
                    case FeatureName.VX_SKU_FRESNOPD:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_ZENRIRIA_Description;
                    case FeatureName.VX_SKU_SECOECONTINUUM:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_SECOECONTINUUM_Description;
                    case FeatureName.VX_SKU_LENELEVENTSERVICE:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_LENELEVENTSERVICE_Description;
                    case FeatureName.VX_SKU_CCURE270:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_CCURE270_Description;
                    case FeatureName.VX_SKU_AUDIOOUTPLUGIN:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_AUDIOOUTPLUGIN_Description;
                    case FeatureName.VX_SKU_COMMANDLINEEXPORT:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_COMMANDLINEEXPORT_Description;
                    case FeatureName.VX_SKU_ONVIFG:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_ONVIFG_Description;
                    case FeatureName.VX_SKU_JOHNSONCONTROLSACS:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_JOHNSONCONTROLSACS_Description;
                    case FeatureName.VX_SKU_HIRSCHVELOCITY:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_HIRSCHVELOCITY_Description;
                    case FeatureName.VX_SKU_SALTO:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_SALTO_Description;
                    case FeatureName.VX_SKU_VIDEOTOIBM:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_VIDEOTOIBM_Description;
                    case FeatureName.VX_SKU_RECFACES:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_RECFACES_Description;
                    case FeatureName.VX_SKU_ZALMELIN:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_ZALMELIN_Description;
                    case FeatureName.VX_SKU_VIDEOGUARD_MIDDLEWARE:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_VIDEOGUARD_MIDDLEWARE_Description;
                    case FeatureName.VX_SKU_AMAG:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_AMAG_Description;
                    case FeatureName.VX_SKU_IBM_OPSCENTER_PLUGIN:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_IBM_OPSCENTER_PLUGIN_Description;
                    case FeatureName.VX_SKU_TSM:
                        return Phoenix.Common.Resources.PhoenixStrings.VX_SKU_TSM_Description;
                    // A FeatureName the converter returned but that has no case above shows the
                    // generic unknown text, not Name; only the exception path returns Name.
                    default:
                        return Phoenix.Common.Resources.PhoenixStrings.ValueUnknown;
                } //end switch
            } //end try
            catch (Exception)
            {
                // Fallback for any exception during conversion or lookup: the raw wire name is
                // shown in place of a description.
                return this.Name;
            }
        }
    }
}
