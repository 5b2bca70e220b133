/*
 * Holds a list of analytic behaviors together with the X and Y resolution of the designer surface
 * they were drawn on. Each of the three is exposed as a property whose setter goes through the
 * base class's Set helper.
 */
using System.Collections.Generic;
using Dranetia.Phoenix.Common.ViewModel;
using Dranetia.Phoenix.Common.Util;
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels;

namespace Dranetia.Phoenix.Common.Analytics
{
    public class AnalyticBehaviorCollection : SeObservableObject
    {
        #region data members

        private IList<AnalyticBehaviorModel> _items;
        private int _designerXResolution;
        private int _designerYResolution;

        public static int DEFAULT_XRESOLUTION = 2048;
        public static int DEFAULT_YRESOLUTION = 0;


        #endregion

        #region construction helper

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="items"></param>
        public AnalyticBehaviorCollection(IList<AnalyticBehaviorModel> items)
        {
            // The list is stored by reference, not copied, so later changes the caller makes to it
            // show through Items; passing null leaves Items null.
            _items = items;
        }

        /// <summary>
        /// Starts with an empty list, while both designer resolutions stay 0 instead of taking the
        /// DEFAULT_ constants.
        /// </summary>
        public AnalyticBehaviorCollection()
            : this(new List<AnalyticBehaviorModel>())
        {
        }
        #endregion

        #region public properties

        public IList<AnalyticBehaviorModel> Items
        {
            get { return _items; }
            set { Set(ref _items, value); }
        }

        public int DesignerXResolution
        {
            get { return _designerXResolution; }
            set { Set(ref _designerXResolution, value); }
        }

        public int DesignerYResolution
        {
            get { return _designerYResolution; }
            set { Set(ref _designerYResolution, value); }
        }
        #endregion

    }
}
