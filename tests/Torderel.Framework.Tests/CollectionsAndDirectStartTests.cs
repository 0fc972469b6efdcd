/*
 * Checks the value equality of the direct-start classifier and several collection types. These are
 * a hierarchy whose item events surface on the root, and a hierarchy level that keeps item
 * identity across a reset and a range add. They also include a binding list whose property
 * descriptors are customised per property, and a dictionary that keeps insertion order. Every test
 * builds its objects fresh.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Torderel.Framework.Collections;
using Torderel.Framework.DirectStart;
using Xunit;

namespace Torderel.Framework.Tests
{
    /// <summary>Direct-start classification and the collections.</summary>
    public class CollectionsAndDirectStartTests
    {
        /// <summary>
        /// Three properties, so the binding list test can reorder two, hide one, and then count all
        /// three after a reset.
        /// </summary>
        public class Row
        {
            public string Name { get; set; }

            public int Count { get; set; }

            public string Comment { get; set; }
        }

        [Fact]
        public void ClassifiersAreEqualWhenTheirPartsAre()
        {
            // The key collection fixes which parts a classifier accepts; both classifiers use the
            // same one.
            var keys = new Collection<string> { "Consultant", "Client", "Year" };
            var a = new DirectStartClassifier(keys);
            var b = new DirectStartClassifier(keys);
            a.ChangeClassifierPart("Client", 42);
            b.ChangeClassifierPart("Client", 42);
            // A key outside the list is ignored rather than added, so a and b stay equal, and the
            // part is not found afterwards.
            b.ChangeClassifierPart("Unknown", 1);

            Assert.True(a == b);
            Assert.True(a.Equals(b));
            Assert.False(b.ContainsClassifierPartKey("Unknown"));

            // A part set on only one side breaks equality; removing it from both restores it.
            b.ChangeClassifierPart("Year", 2024);
            Assert.True(a != b);
            a.RemoveClassifierPart("Year");
            b.RemoveClassifierPart("Year");
            Assert.True(a == b);
            // The equality operator returns false for null rather than throwing.
            Assert.False(a == null);
            // Client is already known to the classifier, so AddNewClassifierPart refuses it.
            Assert.Throws<ArgumentException>(() => a.AddNewClassifierPart("Client", 1));
        }

        [Fact]
        public void HierarchyEventsReachTheRootAndCanCancelRemoval()
        {
            var root = new HierarchicalCollection();
            var folder = new HierarchicalCollectionItem(root) { Data = "folder" };
            root.Add(folder);
            var added = new List<object>();
            var removed = new List<object>();
            // Handlers sit on the root only, yet the leaf added to a child collection is reported,
            // so item events travel up to the root.
            root.ItemAdded += (s, e) => added.Add(e.Item.Data);
            root.ItemRemoved += (s, e) => removed.Add(e.Item.Data);

            var leaf = new HierarchicalCollectionItem(folder.Children) { Data = "leaf" };
            folder.Children.Add(leaf);
            // Setting Cancel in ItemRemove stops the removal: ItemRemoved never fires, and the
            // leaf stays in folder.Children with its Parent unchanged.
            root.ItemRemove += (s, e) => e.Cancel = (string)e.Item.Data == "leaf";
            folder.Children.Remove(leaf);

            Assert.Equal(new object[] { "leaf" }, added.ToArray());
            Assert.Empty(removed);
            Assert.Single(folder.Children);
            Assert.Same(folder.Children, leaf.Parent);
        }

        [Fact]
        public void AHierarchyLevelKeepsItsItemsWhenRefreshedAndExtended()
        {
            var root = new HierarchicalCollection();
            var first = new HierarchicalCollectionItem(root) { Data = "first" };
            root.Add(first);

            // ResetBindings keeps the existing item and its key, and the range add appends after
            // it, giving first then second.
            root.ResetBindings();
            root.AddItemRange(new Collection<HierarchicalCollectionItem> { new HierarchicalCollectionItem(root) { Data = "second" } });

            Assert.Equal(new object[] { "first", "second" }, root.Select(i => i.Data).ToArray());
            // Lookup by UniqueKey returns the very same instance, both for the old item and for
            // the appended one.
            Assert.Same(first, root.GetItemByKey(first.UniqueKey));
            Assert.Same(root[1], root.GetItemByKey(root[1].UniqueKey));
        }

        [Fact]
        public void BindingListPropertiesFollowTheCustomizations()
        {
            var list = new DataBindingList<Row>();
            list.SetDisplayName("Name", "Bezeichnung");
            list.SetIsBrowsable("Comment", false);
            list.SetIsReadOnly("Count", true);
            // Display indexes set the order, Count at 0 and Name at 1; the hidden Comment is left
            // out, so only two descriptors remain.
            list.SetDisplayIndex("Count", 0);
            list.SetDisplayIndex("Name", 1);

            PropertyDescriptorCollection properties = ((ITypedList)list).GetItemProperties(null);

            Assert.Equal(new[] { "Count", "Name" }, properties.Cast<PropertyDescriptor>().Select(p => p.Name).ToArray());
            Assert.Equal("Bezeichnung", properties["Name"].DisplayName);
            Assert.True(properties["Count"].IsReadOnly);
            var row = new Row { Name = "a" };
            // The customised descriptor still writes through to the real property.
            properties["Name"].SetValue(row, "b");
            Assert.Equal("b", row.Name);
            // Customising a property that Row does not have throws.
            Assert.Throws<ArgumentException>(() => list.SetDisplayName("Missing", "x"));

            // ResetProperties drops every customisation, bringing back all three properties,
            // Comment included.
            list.ResetProperties();
            Assert.Equal(3, ((ITypedList)list).GetItemProperties(null).Count);
        }

        [Fact]
        public void ListBasedDictionaryKeepsInsertionOrderAndReplacesInPlace()
        {
            // Assigning to an existing key replaces the value in its slot, so b stays first; a new
            // key is appended at the end.
            var dictionary = new ListBasedDictionary<string, int> { { "b", 1 }, { "a", 2 } };
            dictionary["b"] = 3;
            dictionary["c"] = 4;

            Assert.Equal(new[] { "b", "a", "c" }, dictionary.Keys.ToArray());
            Assert.Equal(new[] { 3, 2, 4 }, dictionary.Values.ToArray());
            Assert.True(dictionary.Remove("a"));
            Assert.False(dictionary.TryGetValue("a", out _));
            // Unlike the indexer, Add on an existing key throws.
            Assert.Throws<ArgumentException>(() => dictionary.Add("b", 9));
        }
    }
}
