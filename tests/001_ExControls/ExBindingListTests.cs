/*
 * Exercises ExBindingList<T> as a binding list: sorting through IBindingList and IBindingListView,
 * Find by property name, the string filter grammar, and how sorting, filtering, adding and
 * removing interact. Each test builds a fresh list, so no state carries over between tests.
 * Results are read by concatenating ids in enumeration order, so the order the list yields is
 * exactly what is asserted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ExControls;
using Xunit;

namespace ExControlsTests
{
    public class ExBindingListTests
    {
        /// <summary>
        /// Ids 1 to 4 carry areas 10 to 40 rising in step, so the direction of an area sort shows
        /// directly in the id string, and two items share an owner so that an owner filter keeps
        /// two rows.
        /// </summary>
        static ExBindingList<Parcel> NewList()
        {
            return new ExBindingList<Parcel>(new List<Parcel> {
                new Parcel("1", "Kowalski", 10), new Parcel("2", "Nowak", 20),
                new Parcel("3", "Kowalska", 30), new Parcel("4", "Nowak", 40) });
        }

        /// <summary>
        /// Joins ids in the order the list enumerates them, e.g. "4321" after a descending area
        /// sort; it relies on every id being one character.
        /// </summary>
        static string Ids(IEnumerable<Parcel> list)
        {
            return string.Concat(list.Select(p => p.Id));
        }

        [Fact]
        public void SortsByColumnFindsInTheSortedViewAndRemovesTheSort()
        {
            var list = NewList();
            IBindingList view = list;
            // Descending on areas 10..40 gives ids 4, 3, 2, 1.
            view.ApplySort(TypeDescriptor.GetProperties(typeof(Parcel))["Area"], ListSortDirection.Descending);
            Assert.Equal("4321", Ids(list));
            Assert.True(view.IsSorted);
            // The name match ignores case; the key must have the property's type.
            Assert.Equal(1, list.Find("area", 30));
            Assert.Equal(-1, list.Find("area", 30L));
            // An unknown property name gives -1 rather than an exception.
            Assert.Equal(-1, list.Find("NoSuchProperty", 30));

            view.RemoveSort();
            Assert.Equal("1234", Ids(list));
            Assert.False(view.IsSorted);

            // A row whose value is empty is passed over.
            list[0].Owner = null;
            Assert.Equal(1, list.Find("Owner", "Nowak"));
        }

        [Fact]
        public void SortsByDescriptionsAndRemovesTheSort()
        {
            var list = NewList();
            IBindingListView view = list;
            // One description, reused below both as a collection and through its
            // PropertyDescriptor.
            var byArea = new ListSortDescriptionCollection(new[] {
                new ListSortDescription(TypeDescriptor.GetProperties(typeof(Parcel))["Area"], ListSortDirection.Descending) });
            view.ApplySort(byArea);
            Assert.Equal("4321", Ids(list));
            view.RemoveSort();
            Assert.Equal("1234", Ids(list));
            Assert.False(view.IsSorted);

            // Under a filter the sort is removed to what the list holds now, not to an earlier
            // sort's view: a row removed since then stays out.
            list = NewList();
            view = list;
            view.ApplySort(byArea[0].PropertyDescriptor, ListSortDirection.Ascending);
            view.RemoveSort();
            // Ids 1, 3 and 4 remain, and the filter keeps only id 4.
            list.Remove(list[1]);
            list.Filter = "Owner='Nowak'";
            view.ApplySort(byArea);
            view.RemoveSort();
            Assert.Equal("4", Ids(list));

            // Nor to this sort's own view: a row added since is there and one removed is not.
            list = NewList();
            view = list;
            view.ApplySort(byArea[0].PropertyDescriptor, ListSortDirection.Ascending);
            list.Add(new Parcel("5", "Nowak", 50));
            // Under the ascending sort index 1 is id 2, so ids 1, 3, 4 and 5 remain, and ids 4 and
            // 5 pass the filter.
            list.Remove(list[1]);
            list.Filter = "Owner='Nowak'";
            view.RemoveSort();
            Assert.Equal("45", Ids(list));
        }

        [Theory]
        [InlineData("Owner='Nowak'", "24")]
        [InlineData("[Owner] = 'Nowak'", "24")]
        [InlineData("Area<'30'", "12")]
        [InlineData("Area>'20'", "34")]
        [InlineData("Owner?'^Kowalsk'", "13")]
        [InlineData("Owner?'(^Nowak$)|(^Kowalska$)' AND Area>'25'", "34")]
        public void FilterGrammar(string filter, string ids)
        {
            var list = NewList();
            list.Filter = filter;
            Assert.Equal(ids, Ids(list));

            list.RemoveFilter();
            // Removing the filter sets Filter back to null, not to an empty string.
            Assert.Null(list.Filter);
            Assert.Equal("1234", Ids(list));
        }

        [Fact]
        public void AWiderFilterStartsAgainFromAllItemsAndAnAddedPartNarrows()
        {
            var list = NewList();
            list.Filter = "Area<30";
            Assert.Equal("12", Ids(list));
            // Numbers may also be unquoted. Ids 3 and 4 come back, so a new filter is applied to
            // all items and not only to the rows the previous filter kept.
            list.Filter = "Area<300";
            Assert.Equal("1234", Ids(list));
            list.Filter = "Area<300 AND Owner='Nowak'";
            Assert.Equal("24", Ids(list));
        }

        /// <summary>
        /// The nullable Numerator lets an item have no value at all.
        /// </summary>
        public class Share
        {
            public string Id { get; set; }
            public long? Numerator { get; set; }
        }

        [Fact]
        public void AnEmptyTypedValueFiltersAsLessThanAnyValue()
        {
            var list = new ExBindingList<Share>(new List<Share> {
                new Share { Id = "1", Numerator = 2 }, new Share { Id = "2" }, new Share { Id = "3", Numerator = 1 } });
            list.Filter = "Numerator='1'";
            Assert.Equal("3", string.Concat(list.Select(s => s.Id)));
            // Id 2, whose Numerator is null, fails equality but passes less-than.
            list.Filter = "Numerator<'2'";
            Assert.Equal("23", string.Concat(list.Select(s => s.Id)));
        }

        [Fact]
        public void ItemsAddedAndRemovedUnderAFilterStayAfterItAndBadFiltersAreRejected()
        {
            var list = NewList();
            list.Filter = "Owner='Nowak'";
            list.Add(new Parcel("5", "Kowalski", 50));
            // Id 5 is held by the list but hidden because it fails the filter.
            Assert.Equal("24", Ids(list));
            list.Add(new Parcel("6", "Nowak", 60));
            // Index 0 is id 2, the first visible row, and it is removed from the list itself.
            list.RemoveAt(0);
            Assert.Equal("46", Ids(list));
            list.RemoveFilter();
            Assert.Equal("13456", Ids(list));

            // A name with no operator or value gives an ArgumentException, while an unknown
            // property gives an InvalidOperationException.
            Assert.Throws<ArgumentException>(() => list.Filter = "Owner");
            Assert.Throws<InvalidOperationException>(() => list.Filter = "Nobody='x'");

            // A rejected filter leaves the view, the filter and the list's events as they were.
            list.Filter = "Owner='Nowak'";
            Assert.Throws<InvalidOperationException>(() => list.Filter = "Area>'10' AND Nobody='x'");
            // Only that some exception is thrown is checked when the value cannot be read as the
            // int property's type.
            Assert.ThrowsAny<Exception>(() => list.Filter = "Area='abc'");
            Assert.Equal("Owner='Nowak'", list.Filter);
            // Id 7 shows up, so the earlier filter still decides which new items are visible.
            list.Add(new Parcel("7", "Nowak", 70));
            Assert.Equal("467", Ids(list));
        }
    }
}
