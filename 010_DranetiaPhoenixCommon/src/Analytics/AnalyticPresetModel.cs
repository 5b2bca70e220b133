/*
 * Represents a PTZ preset with an id, an optional name and a minimum confidence that defaults to
 * 50. Only MinimumConfidence goes through the Set helper, and Name can be set only through the
 * constructor.
 */
using System;
using System.Xml.Schema;
using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.Util;

#nullable enable

namespace Dranetia.Phoenix.Common.Analytics
{
    public class AnalyticPresetModel : NotifyPropertyChangedBase, ICloneable<AnalyticPresetModel>
    {
        public const int DEFAULT_MINIMUM_CONFIDENCE = 50;

        private int _minimumConfidence;

        public AnalyticPresetModel(
            string id = "", 
            string? name = null,
            int minimumConfidence = DEFAULT_MINIMUM_CONFIDENCE)
        {
            Id = id;
            Name = name;
            MinimumConfidence = minimumConfidence;
        }

        public string? Name { get; }
        public string Id { get; internal set; }

        public int MinimumConfidence
        {
            get { return _minimumConfidence; }
            set { Set(ref _minimumConfidence, value); }
        }

        public AnalyticPresetModel Clone()
        {
            return new AnalyticPresetModel(Id, Name, MinimumConfidence);
        }

        public override int GetHashCode()
        {
            // Hashes only Id, while Equals compares Id, Name and MinimumConfidence, so presets
            // that Equals matches have the same Id.
            return HashHelper.GetHashCode(Id);
        }

        public override bool Equals(object? obj)
        {
            var compareTo = obj as AnalyticPresetModel;
            // Equality is decided by comparing the byte hashes of Id, Name and MinimumConfidence
            // that HashHelper builds.
            return compareTo != null && GetEqualityHash().IsEqualityHashEqual(compareTo.GetEqualityHash());
        }

        private byte[] GetEqualityHash() => HashHelper.GetEqualityHash(Id, Name, MinimumConfidence);
    }
}
