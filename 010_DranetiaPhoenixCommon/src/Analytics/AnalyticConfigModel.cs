/*
 * Describes one analytic configuration: a generated id, the size of the configuration area stored
 * as a Point, and an observable collection of behaviors. Clone deep-copies the behaviors through
 * each behavior's own Clone and then carries over the id and size. Equals compares id, size and
 * the behaviors sorted by their Id, so the order of behaviors does not affect equality.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Dranetia.Phoenix.Common.ViewModel;
using Dranetia.Phoenix.Common.Interfaces;

namespace Dranetia.Phoenix.Common.Analytics
{
    public class AnalyticConfigModel : SeObservableObject, ICloneable<AnalyticConfigModel>
    {
        #region data members

        private string _id;
        private Point _size;

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public AnalyticConfigModel(IEnumerable<AnalyticBehaviorModel> behaviors)
        {
            Id = Guid.NewGuid().ToString();
            // The behaviors are copied into a new ObservableCollection, so later changes to the
            // passed sequence do not reach this model; a null sequence makes the
            // ObservableCollection constructor throw ArgumentNullException.
            AnalyticBehaviors = new ObservableCollection<AnalyticBehaviorModel>(behaviors);
        }

        #region public propeties
        /// <summary>
        /// The configuration id.
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { Set(ref _id, value); }
        }

        /// <summary>
        /// The size of the configuration area.
        /// </summary>
        public Point Size
        {
            get { return _size; }
            set { Set(ref _size, value); }
        }

        /// <summary>
        /// A collection of one or more configured behaviors.
        /// </summary>
        public IList<AnalyticBehaviorModel> AnalyticBehaviors { get; }
        #endregion // public propeties

        #region public methods
        public override string ToString()
        {
            var returnValue = string.Empty;
            if (!string.IsNullOrWhiteSpace(Id))
            {
                returnValue = Id;
            }
            return returnValue;
        }

        public AnalyticConfigModel Clone()
        {
            // Id and Size are assigned after construction, which replaces the new Guid the
            // constructor generated, so the clone keeps this configuration's id.
            return new AnalyticConfigModel(AnalyticBehaviors.Select(ab => ab.Clone()))
            {
                Id = Id,
                Size = Size
            };
        }

        public override bool Equals(object obj)
        {
            var compareTo = obj as AnalyticConfigModel;
            if (compareTo == null) return false;
            if (ReferenceEquals(this, obj)) return true;

            // Sorting both sides by Id makes the check independent of list order, and
            // SequenceEqual then compares the pairs with each behavior's Equals; for example,
            // behaviors listed as [B, A] and [A, B] still match.
            return string.Equals(Id, compareTo.Id) &&
                   Equals(Size, compareTo.Size) &&
                   (AnalyticBehaviors == null
                       ? compareTo.AnalyticBehaviors == null
                       : AnalyticBehaviors.OrderBy(behavior => behavior.Id).SequenceEqual(compareTo.AnalyticBehaviors?.OrderBy(behavior => behavior.Id)));
        }

        public override int GetHashCode()
        {
            // Only Id feeds the hash, which agrees with Equals because equal configurations need
            // equal Ids. When Id is null the nullable sum is null and the hash stays 13.
            int hash = 13;
            hash = (hash * 7 + Id?.GetHashCode()) ?? hash;
            return hash;
        }
        #endregion // public methods

    }
}
