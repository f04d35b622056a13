/*
 * Keeps an in-memory index of items keyed by their path joined with "/", plus, for each parent
 * key, the ordered keys of the children added under it, so that a folder listing can be answered
 * from memory. ChangeList records each change with a strictly rising tick stamp. When its Cache is
 * set, it also evicts the changed path and everything below it, together with the parent's
 * listing. Both classes take a lock around their collections, and GetChanges lets a caller fetch
 * the changes below a path made since a stamp it has already seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WcfServiceLibrary
{
    /// <summary>
    /// Items by path, and for each folder the children added under it, in order.
    /// </summary>
    public class Cache
    {
        /// <summary>
        /// Holds items by key; a repeated Add for the same path replaces the stored item.
        /// </summary>
        private readonly Dictionary<String, Item> items = new Dictionary<String, Item>();
        /// <summary>
        /// Maps a parent key to its children's keys in first-added order; the root's children sit
        /// under the empty key.
        /// </summary>
        private readonly Dictionary<String, List<String>> children = new Dictionary<String, List<String>>();

        /// <summary>
        /// A null path and an empty one both give the empty key, the root's; ["a","b"] gives "a/b".
        /// </summary>
        private static String Key(String[] path)
        {
            return String.Join("/", path ?? new String[0]);
        }

        /// <summary>
        /// The empty parent, the root, covers every key. The "/" check keeps siblings apart: with
        /// parent "a", "a/b" matches but "ab" does not.
        /// </summary>
        private static Boolean IsAtOrBelow(String key, String parent)
        {
            return parent.Length == 0 || key == parent || key.StartsWith(parent + "/");
        }

        public Item Get(String[] path)
        {
            lock (this)
            {
                Item item;
                // Returns null rather than throwing, for a path never added or since removed.
                return items.TryGetValue(Key(path), out item) ? item : null;
            }
        }

        public void Add(String[] path, Item item)
        {
            lock (this)
            {
                String key = Key(path);
                // For ["a","b"] the item is listed under "a"; Helper.PathParent supplies the
                // parent.
                String parent = Key(Helper.PathParent(path));
                items[key] = item;
                List<String> list;
                if (!children.TryGetValue(parent, out list))
                {
                    children[parent] = list = new List<String>();
                }
                // A second Add of the same path replaces the item but keeps its first position in
                // the listing.
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
        }

        public Item[] Enum(String[] path)
        {
            lock (this)
            {
                List<String> list;
                if (!children.TryGetValue(Key(path), out list))
                {
                    // Null, not an empty array, means no cached listing; this is also the state of
                    // a parent right after Remove.
                    return null;
                }
                // Each key is looked up at call time, so the array holds the latest item added for
                // each child.
                return list.Select(a => items[a]).ToArray();
            }
        }

        /// <summary>
        /// Drops the path with all below it, and its parent's list of children.
        /// </summary>
        public void Remove(String[] path)
        {
            lock (this)
            {
                String key = Key(path);
                // Keys are copied with ToList first because a Dictionary cannot change while its
                // keys are enumerated. Removing the root, the empty key, clears every item.
                foreach (String stale in items.Keys.Where(a => IsAtOrBelow(a, key)).ToList())
                {
                    items.Remove(stale);
                }
                foreach (String stale in children.Keys.Where(a => IsAtOrBelow(a, key)).ToList())
                {
                    children.Remove(stale);
                }
                // The parent's next Enum then returns null instead of a listing that still names
                // the removed path.
                children.Remove(Key(Helper.PathParent(path)));
            }
        }
    }

    public class ChangeList
    {
        /// <summary>
        /// Kept in Add order, which is also rising DateTime order.
        /// </summary>
        private readonly List<Change> changes = new List<Change>();

        /// <summary>
        /// When set, each change drops from it the items it makes stale.
        /// </summary>
        public Cache Cache { get; set; }

        public void Add(String[] path, ItemType itemType, ChangeType changeType)
        {
            Add(path, itemType, changeType, null);
        }

        public void Add(String[] path, ItemType itemType, ChangeType changeType, Object arg)
        {
            Add(new Change() { Path = path, ItemType = itemType, ChangeType = changeType, Arg = arg });
        }

        public void Add(Change change)
        {
            lock (changes)
            {
                // Stamps are local-time ticks forced to rise strictly: if the last stamp is 1000
                // and the clock still reads 1000 or has gone back, the new change gets 1001.
                change.DateTime = Math.Max(DateTime.Now.Ticks, changes.Count > 0 ? changes.Last().DateTime + 1 : 0);
                changes.Add(change);
            }
            // The cache is evicted outside the changes lock, so the two locks are never held
            // together.
            if (Cache != null)
            {
                Cache.Remove(change.Path);
            }
        }

        /// <summary>
        /// The changes at or below path, newer than time, whose item type is in filter.
        /// </summary>
        public Change[] GetChanges(String[] path, Int64 time, ItemType filter)
        {
            lock (changes)
            {
                // time is exclusive, so passing the newest stamp already seen returns only later
                // changes. filter is a bit mask: a change matches when its ItemType shares any bit
                // with it.
                return changes.Where(a => a.DateTime > time && (a.ItemType & filter) != 0 && IsAtOrBelow(a.Path, path)).ToArray();
            }
        }

        public void Remove(String[] path)
        {
            lock (changes)
            {
                changes.RemoveAll(a => IsAtOrBelow(a.Path, path));
            }
        }

        private static Boolean IsAtOrBelow(String[] path, String[] parent)
        {
            parent = parent ?? new String[0];
            // Compares element by element, so ["a","b"] is below ["a"] but ["ab"] is not; a null
            // parent, like an empty one, matches every path.
            return path.Length >= parent.Length && path.Take(parent.Length).SequenceEqual(parent);
        }
    }
}
