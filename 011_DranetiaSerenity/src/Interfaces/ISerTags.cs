/*
 * A tag collection result: the tag list plus whether the caller may add tags.
 */
using System;
using System.Collections.Generic;
using Dranetia.Phoenix.Common.Paging;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerTags
    {
        Boolean HasAddTagPermission { get; }

        List<ISerTag> Items { get; set; }
    }
}
