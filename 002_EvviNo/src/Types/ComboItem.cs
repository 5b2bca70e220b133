/*
 * Pairs a display Name with an arbitrary Tag object, both freely settable.
 */
using System;

namespace EvviNo.Types
{
    public class ComboItem
    {
        #region Properties
        public string Name
        {
            get; set;
        }

        public Object Tag
        {
            get; set;
        }
        #endregion Properties
    }
}
