/*
 * Orders event sources first by Type, then by their ToString text compared case-insensitively
 * under the current culture. If either argument is not an EventSourceModel, null included, the
 * result is 0, so that item ranks equal to everything.
 */
using System;
using System.Collections;

namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    public class EventSourceTextModelComparer : IComparer
    {
        #region Implementation of IComparer

        public int Compare(object x, object y)
        {
            if (x is EventSourceModel modelx)
            {
                if (y is EventSourceModel modely)
                {
                    // compares type
                    if (modelx.Type.CompareTo(modely.Type) != 0)
                    {
                        return modelx.Type.CompareTo(modely.Type);
                    }

                    // compares string
                    if (String.Compare(modelx.ToString(), modely.ToString(), StringComparison.CurrentCultureIgnoreCase) != 0)
                    {
                        // Example: "Gate / 1" against "gate / 1" gives 0, while against "gate / 2"
                        // the order follows 1 versus 2.
                        return String.Compare(modelx.ToString(), modely.ToString(), StringComparison.CurrentCultureIgnoreCase);
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            return 0;
        }

        #endregion
    }
}
