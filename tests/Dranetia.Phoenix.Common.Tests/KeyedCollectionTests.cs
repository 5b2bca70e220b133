/*
 * Tests KeyedList, ObservableKeyedList and ObservableSortedKeyedList, which each hold items along
 * with a key read from every item by the selector given at construction. The tests check lookup by
 * key and what duplicate keys, merges, replacement by index and removal do to the item order and
 * the key lookups together. They also check which CollectionChanged events the observable lists
 * raise. Item's Id is the key throughout, so two instances with the same Id count as the same key.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Dranetia.Phoenix.Common.Collections;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class KeyedCollectionTests
    {
        /// <summary>
        /// Item does not override Equals, so any match between two separate instances must come
        /// from the key.
        /// </summary>
        private class Item
        {
            public Item(string id, string text)
            {
                Id = id;
                Text = text;
            }

            public string Id { get; }
            public string Text { get; }
        }

        [Fact]
        public void KeyedListFindsByKeyAndIgnoresADuplicateKey()
        {
            var list = new KeyedList<string, Item>(item => item.Id);
            list.Add(new Item("a", "first"));
            list.Add(new Item("b", "second"));
            // The third add reuses key "a"; the count of 2 and the text "first" show it is dropped
            // and the first item kept.
            list.Add(new Item("a", "duplicate"));

            Assert.Equal(2, list.Count);
            Assert.Equal("first", list["a"].Text);
            Assert.True(list.ContainsKey("b"));

            // RemoveKey returns true for a present key; afterwards Find gives null rather than
            // throwing.
            Assert.True(list.RemoveKey("a"));
            Assert.False(list.ContainsKey("a"));
            Assert.Null(list.Find("a"));
            Assert.Equal(new[] { "b" }, list.Select(i => i.Id));
        }

        [Fact]
        public void MergeReplacesItemsWithTheSameKeyWhileMergeIntoKeepsThem()
        {
            var list = new KeyedList<string, Item>(item => item.Id, new[] { new Item("a", "old"), new Item("b", "old") });

            // MergeInto adds only items whose key is new and returns those; "a" keeps its old
            // text.
            var added = list.MergeInto(new List<Item> { new Item("a", "new"), new Item("c", "new") });
            Assert.Equal(new[] { "c" }, added.Select(i => i.Id));
            Assert.Equal("old", list["a"].Text);

            // Merge replaces the item under an existing key; the count 3 is "a", "b" and "c".
            list.Merge(new Item("a", "new"));
            Assert.Equal("new", list["a"].Text);
            Assert.Equal(3, list.Count);
        }

        [Fact]
        public void SetByIndexAndRemoveByAnotherInstanceKeepListAndKeysInStep()
        {
            var list = new KeyedList<string, Item>(item => item.Id, new[] { new Item("a", "x"), new Item("b", "x") });

            // Setting by index drops the old item's key "a" and registers "c" in its place.
            list[0] = new Item("c", "y");
            Assert.False(list.ContainsKey("a"));
            Assert.Equal("y", list["c"].Text);

            // Remove matches by key, so a different instance with Id "b" removes the stored one.
            Assert.True(list.Remove(new Item("b", "other")));
            Assert.Equal(new[] { "c" }, list.Select(i => i.Id));
        }

        [Fact]
        public void ToKeyedListLooksKeysUpWithTheGivenComparer()
        {
            // The OrdinalIgnoreCase comparer lets "A" find the item stored under "a".
            var list = new[] { new Item("a", "x") }.ToKeyedList(item => item.Id, StringComparer.OrdinalIgnoreCase);

            Assert.Equal("x", list["A"].Text);
            Assert.True(list.ContainsKey("A"));
        }

        [Fact]
        public void ObservableKeyedListReportsAddsAndRemovesAndResetsAfterClearAndLoad()
        {
            var list = new ObservableKeyedList<string, Item>(item => item.Id);
            var changes = new List<NotifyCollectionChangedEventArgs>();
            list.CollectionChanged += (sender, e) => changes.Add(e);

            list.Add(new Item("a", "x"));
            list.Add(new Item("b", "y"));
            list.RemoveKey("a");

            Assert.Equal(new[] { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Remove },
                changes.Select(c => c.Action).ToArray());
            // "b" is added after "a", so at index 1; removing "a" then reports old index 0.
            Assert.Equal(1, changes[1].NewStartingIndex);
            Assert.Equal(0, changes[2].OldStartingIndex);

            changes.Clear();
            list.Clear();
            // Clear and Load each raise a single Reset instead of one event per item, which gives
            // the two Resets asserted below.
            list.Load(new[] { new Item("c", "z"), new Item("d", "z") });

            Assert.Equal(new[] { NotifyCollectionChangedAction.Reset, NotifyCollectionChangedAction.Reset }, changes.Select(c => c.Action).ToArray());
            Assert.Equal(new[] { "c", "d" }, list.Select(i => i.Id));
        }

        [Fact]
        public void SortedKeyedListReportsARemoveByKey()
        {
            var list = new ObservableSortedKeyedList<string, Item>(item => item.Id, new[] { new Item("a", "x"), new Item("b", "y") });
            var changes = new List<NotifyCollectionChangedEventArgs>();
            list.CollectionChanged += (sender, e) => changes.Add(e);

            // Remove with a key argument removes by key; FindAndRemove also returns the removed
            // item.
            Assert.True(list.Remove("a"));
            Assert.Equal("y", list.FindAndRemove("b").Text);

            // Each Remove event carries the removed item in OldItems.
            Assert.Equal(new[] { "x", "y" }, changes.Select(c => ((Item)c.OldItems[0]).Text));
        }

        [Fact]
        public void SortedKeyedListReportsItemsMadeByFactoriesAndGivesTheirPlaces()
        {
            var list = new ObservableSortedKeyedList<string, Item>(item => item.Id, new[] { new Item("b", "y") });
            var changes = new List<NotifyCollectionChangedEventArgs>();
            list.CollectionChanged += (sender, e) => changes.Add(e);

            // "c" is missing, so FindOrCreate calls the factory and adds its item.
            list.FindOrCreate("c", key => new Item(key, "z"));
            // "b" exists, so AddOrUpdate calls the update factory: old text "y" plus "w" gives
            // "yw".
            Assert.Equal("yw", list.AddOrUpdate("b", key => new Item(key, "v"), (key, old) => new Item(key, old.Text + "w")).Text);
            System.Collections.IList view = list;
            // Adding through IList returns the index where the item lands; "a" sorts before "b"
            // and "c", so 0.
            Assert.Equal(0, view.Add(new Item("a", "x")));

            // After that the order is "a", "b", "c", so "c" sits at index 2.
            Assert.Equal(2, view.IndexOf(list.Find("c")));
            // The replacement made by AddOrUpdate also shows as an Add carrying the new item,
            // between the created and the IList-added ones.
            Assert.Equal(new[] { "z", "yw", "x" }, changes.Where(c => c.Action == NotifyCollectionChangedAction.Add).Select(c => ((Item)c.NewItems[0]).Text));
        }

        [Fact]
        public void SuspendedNotificationsEndInOneReset()
        {
            var list = new ObservableKeyedList<string, Item>(item => item.Id);
            var changes = new List<NotifyCollectionChangedEventArgs>();
            list.CollectionChanged += (sender, e) => changes.Add(e);

            // While the suspension is held no events are raised; disposing it raises one Reset for
            // all the changes.
            using (list.SuspendNotifications())
            {
                list.Add(new Item("a", "x"));
                list.Add(new Item("b", "y"));
                Assert.Empty(changes);
            }

            Assert.Equal(NotifyCollectionChangedAction.Reset, Assert.Single(changes).Action);
        }
    }
}
