/*
 * Steps an index forward or backward through a collection of the given count, wrapping at both
 * ends.
 */
namespace Dranetia.Phoenix.Common.Extensions
{
    public static class SequencingExtensions
    {
        public static int GetNextSequencingIndex(this int index, int collectionCount)
        {
            return (index + 1) % collectionCount;
        }

        public static int GetPrevSequencingIndex(this int index, int collectionCount)
        {
            var sequenceIndex = index - 1;
            if (sequenceIndex < 0)
            {
                sequenceIndex = collectionCount - 1;
            }
            // With a count of 4, previous from 0 gives 3 and next from 3 gives 0.
            return sequenceIndex % collectionCount;
        }
    }
}
