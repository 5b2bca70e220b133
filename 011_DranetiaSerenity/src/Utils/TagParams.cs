using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Serenity.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Serenity.Utils
{
    /// <summary>
    /// This class is responsible for adjusting the "tags_all" parameter name we need to pass to the API.
    /// 4.6 requires it as "all_tags" and hence the logic for 4.6.x will be in this class, hiding the actual versioning from the services.
    /// </summary>
    internal class TagParams
    {
        private readonly Dictionary<string, string> _tagParams;

        #region Public Interface

        /// <summary>
        /// The parameter names are chosen from apiVersion; allTags is only used for 4.6 and older.
        /// </summary>
        public TagParams(IList<string> tagNames, IList<ISerTag> allTags, Version apiVersion)
        {
            if (apiVersion != null && apiVersion < new Version(4, 7))
            {
                _tagParams = BuildParamsPre4_6(tagNames, allTags);
            }
            else if (apiVersion != null && apiVersion.Major == 4 && apiVersion.Minor == 7)
            {
                _tagParams = BuildParams4_7(tagNames);
            }
            else
            {
                _tagParams = BuildParams(tagNames);
            }
        }

        /// <summary>
        /// A copy, so callers can change it without touching this instance.
        /// </summary>
        public Dictionary<string, string> Get()
        {
            // Return a copy of the dictionary
            return new Dictionary<string, string>(_tagParams);
        }

        #endregion // Public Interface

        #region Private Helper Methods

        private Dictionary<string, string> BuildParams4_7(IList<string> tagNames)
        {
            var tagParams = new Dictionary<string, string>();
            if ( (tagNames != null) && tagNames.Any() )
            {
                tagParams["all_public_or_private_tags"] = tagNames.ToDelimitedString(",");
            }

            return tagParams;
        }

        private Dictionary<string, string> BuildParams(IList<string> tagNames)
        {
            var tagParams = new Dictionary<string, string>();
            if ((tagNames != null) && tagNames.Any())
            {
                // Names are joined with commas, e.g. ["a","b"] gives "a,b"; an empty or null list
                // gives no parameter.
                tagParams["tags_all"] = tagNames.ToDelimitedString(",");
            }

            return tagParams;
        }

        //Pre 4.6
        private Dictionary<string, string> BuildParamsPre4_6(IList<string> tagNames, IList<ISerTag> allTags)
        {
            var tagParams = new Dictionary<string, string>();

            // Categorize the tags provided as being public or private
            var publicTags = new List<string>();
            var privateTags = new List<string>();
            if ((tagNames != null) && tagNames.Any())
            {
                var tagsByName = (allTags ?? Enumerable.Empty<ISerTag>()).ToLookup(t => t.Name);
                foreach (var tagName in tagNames)
                {
                    if (tagsByName.Contains(tagName))
                    {
                        // A name held by both a private and a public tag goes into both lists.
                        foreach (var t in tagsByName[tagName])
                        {
                            if (t.OwnerUPN.HasValue())
                            {
                                privateTags.Add(tagName);
                            }
                            else
                            {
                                publicTags.Add(tagName);
                            }
                        }
                    }
                    else
                    {
                        // Unknown tag names go into both lists so that either kind can match.
                        publicTags.Add(tagName);
                        privateTags.Add(tagName);
                    }
                }
            }

            if (publicTags.Count > 0)
            {
                tagParams["all_tags"] = publicTags.ToDelimitedString(",");
            }

            if (privateTags.Count > 0)
            {
                tagParams["all_private_tags"] = privateTags.ToDelimitedString(",");
            }


            return tagParams;
        }

        #endregion // Private Helper Methods
    }
}
