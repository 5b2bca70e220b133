/*
 * Pairs items from two collections, dropping each paired item from its unmatched list and passing
 * the pair to a callback. Calls can be chained, each working only on leftovers, and each returns
 * true while both sides still have unmatched items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Phoenix.Common.Util
{
    public class FuzzyMatchHelper<SideA, SideB>
    {
        public List<SideA> UnmatchedSideA { get; }
        public List<SideB> UnmatchedSideB { get; }

        public FuzzyMatchHelper(IEnumerable<SideA> sideA, IEnumerable<SideB> sideB)
        {
            UnmatchedSideA = sideA.ToList();
            UnmatchedSideB = sideB.ToList();
        }

        public bool Match(Func<SideA, SideB, bool> matcher,
            Action<SideA, SideB> onMatch)
        {
            // Loops over copies so that removals don't break enumeration. Each A takes the first
            // remaining B the matcher accepts, so results depend on list order.
            foreach (var objA in UnmatchedSideA.ToList())
            {
                foreach (var objB in UnmatchedSideB.ToList())
                {
                    if (matcher(objA, objB))
                    {
                        UnmatchedSideA.Remove(objA);
                        UnmatchedSideB.Remove(objB);
                        onMatch(objA, objB);
                        break;
                    }
                }
            }

            return UnmatchedSideA.Any() && UnmatchedSideB.Any();
        }

        public bool FuzzyMatch(Func<SideA, SideB, double> scoringFunction,
            Action<SideA, SideB> onMatch,
            double maxScore = double.MaxValue)
        {
            var scoredList = new List<Tuple<double, SideA, SideB>>();
            foreach (var objA in UnmatchedSideA.ToList())
            {
                foreach (var objB in UnmatchedSideB.ToList())
                {
                    var score = scoringFunction(objA, objB);
                    // Lower scores mean better matches, and pairs scoring maxScore or above are
                    // never matched.
                    if (score < maxScore)
                    {
                        scoredList.Add(Tuple.Create(score, objA, objB));
                    }
                }
            }

            // Pairs are taken greedily, cheapest first, skipping any pair whose item is already
            // taken. For example, with A1-B1 at 1, A1-B2 at 2, A2-B1 at 3, and A2-B2 at or above
            // maxScore, only A1-B1 is paired.
            foreach (var tuple in scoredList.OrderBy(tup => tup.Item1))
            {
                var objA = tuple.Item2;
                var objB = tuple.Item3;
                if (UnmatchedSideA.Contains(objA) && UnmatchedSideB.Contains(objB))
                {
                    UnmatchedSideA.Remove(objA);
                    UnmatchedSideB.Remove(objB);
                    onMatch(objA, objB);
                }
            }

            return UnmatchedSideA.Any() && UnmatchedSideB.Any();
        }
    }
}
