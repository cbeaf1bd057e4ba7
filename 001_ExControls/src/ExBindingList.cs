using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace ExControls
{
    // A filterable, sortable BindingList
    public class ExBindingList<T> : BindingList<T>, IBindingListView, IComparable, ITypedList
    {
        // BindingList expanded. Now is follow SortableBinding, but work on list of objects.

        // Dodaj:
        // [TypeConverter(typeof(ExpandableObjectConverter))] 
        // do Obiektu - aby było rozwijane

        // Do pojedynczej wartości można dodać atrybut wpływający na DataGridView
        // [TypeConverter(typeof(StringConverter))]

        public List<T> OriginalList { get { return originalListValue; } }
        /// <summary>
        /// Holds every item regardless of filter or sort. Only ItemAdded, handled in OnListChanged,
        /// and RemoveItem change it; internal rebuilds run with events off and leave it alone.
        /// </summary>
        private List<T> originalListValue = new List<T>();

        public ExBindingList()
        {
        }

        /// <summary>
        /// Each Add raises ItemAdded, which also copies the item into OriginalList.
        /// </summary>
        public ExBindingList(List<T> list)
        {
            foreach (T item in list)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Orders lists by their ToString text; o must not be null.
        /// </summary>
        public int CompareTo(object o)
        {
            return String.Compare(ToString(), o.ToString());
        }

        #region Searching

        protected override bool SupportsSearchingCore
        {
            get { return true; }
        }


        /// <summary>
        /// Scans the current, filtered and sorted view and returns the first matching index there.
        /// Values compare with Equals, so key must have the property's boxed type: an int 5 does
        /// not equal a long 5. A null key returns -1.
        /// </summary>
        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            PropertyInfo p = typeof(T).GetProperty(prop.Name);

            if (key != null)
            {
                for (var i = 0; i < this.Count; i++)
                {
                    var item = this.Items[i];
                    if (Equals(p.GetValue(item, null), key)) return i;
                }
            }

            return -1;

        }

        public int Find(string property, object key)
        {
            // The name match here ignores case.
            PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T)).Find(property, true);

            if (prop == null) return -1;

            return this.FindCore(prop, key);
        }

        #endregion

        #region Sorting

        protected override bool IsSortedCore
        {
            get { return (this.sorts != null); }
        }

        /// <summary>
        /// Runs only after ApplySort has taken a snapshot. Events stay off while the view is
        /// rebuilt, so the re-added items are not copied into OriginalList again; a single Reset
        /// follows.
        /// </summary>
        protected override void RemoveSortCore()
        {
            if (this.unsortedItems != null && OriginalList.Count > 0)
            {
                this.RaiseListChangedEvents = false;

                this.Clear();

                if (Filter != null)
                {
                    // The snapshot is taken again from OriginalList, so rows added or removed since
                    // the sort stay so; being an ExBindingList, setting its filter narrows it by the
                    // same expression before its items are copied back.
                    this.unsortedItems = new ExBindingList<T>(OriginalList);
                    this.unsortedItems.Filter = Filter;

                    foreach (T item in this.unsortedItems)
                    {
                        base.Add(item);
                    }
                }
                else
                {
                    foreach (T item in OriginalList)
                    {
                        base.Add(item);
                    }
                }

                this.sorts = null;

                this.RaiseListChangedEvents = true;
                this.OnListChanged(new ListChangedEventArgs(
                    ListChangedType.Reset, -1));
            }
        }

        /// <summary>
        /// Taken on each ApplySort call, from the view as it stood before that sort, and again
        /// from OriginalList when the sort is removed under a filter.
        /// </summary>
        private ExBindingList<T> unsortedItems = null;
        private PropertyComparerCollection<T> sorts = null;

        #region IBindingList Members

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get
            {
                if (this.sorts != null) return this.sorts.PrimaryDirection;
                else return ListSortDirection.Ascending;
            }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                return (this.sorts == null) ? null : this.sorts.PrimaryProperty;
            }
        }

        #endregion

        #region Sort implementation methods

        /// <summary>
        /// Sorts a copy and writes it back with SetItem while events are off, then raises one
        /// Reset. List.Sort is not stable, so rows with equal keys may change order. If a comparer
        /// throws, sorts keeps its old value and events are still restored.
        /// </summary>
        public void ApplySort(ListSortDescriptionCollection sortCollection)
        {
            // preserve events
            bool oldValue = this.RaiseListChangedEvents;
            this.RaiseListChangedEvents = false;
            try
            {
                PropertyComparerCollection<T> myComparers = new PropertyComparerCollection<T>(sortCollection);

                List<T> items = new List<T>(this);
                this.unsortedItems = new ExBindingList<T>(items);
                items.Sort(myComparers);
                int i = 0;
                foreach (T item in items)
                {
                    this.SetItem(i++, item);
                }

                this.sorts = myComparers;
            }
            finally
            {
                this.RaiseListChangedEvents = oldValue;
                ResetBindings();
            }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // With a null prop the snapshot stays empty, and PropertyComparer rejects null, so
            // prop must be set.
            this.unsortedItems = new ExBindingList<T>();

            if (prop != null)
            {
                // Add all items to the sortable collection
                foreach (T item in this.Items)
                {
                    this.unsortedItems.Add(item);
                }
            }

            ListSortDescription[] arr = new ListSortDescription[] { new ListSortDescription(prop, direction) };
            this.ApplySort(new ListSortDescriptionCollection(arr));
        }

        #endregion

        #region IBindingListView Members

        ListSortDescriptionCollection IBindingListView.SortDescriptions
        {
            // Valid only after a sort has been applied; before that, sorts is null.
            get { return this.sorts.Sorts; }
        }

        bool IBindingListView.SupportsAdvancedSorting
        {
            get { return true; }
        }

        #endregion
        #endregion

        public bool SupportsFiltering
        {
            get { return true; }
        }

        public void RemoveFilter()
        {
            if (Filter != null)
                Filter = null; // This removes the filter.
        }

        private string filterValue;
        public string Filter
        {
            get
            {
                return filterValue;
            }
            set
            {
                // Setting the same text again does nothing, so reapplying needs an empty value
                // first, as OnListChanged does.
                if (filterValue == value)
                {
                    return;
                }

                // Accepts text such as Name='abc' or [Size]>'100'. The pattern is not anchored, so
                // a match anywhere in the text passes.
                if (!string.IsNullOrEmpty(value) && !Regex.IsMatch(value, BuildRegExForFilterFormat(), RegexOptions.Singleline))
                {
                    throw new ArgumentException("Filter is not in the format: propName[<>=?]'value'.");
                }

                // Parts are split only on " AND " in upper case with surrounding spaces. All are
                // parsed before the view is touched, so an unknown property or a value that does not
                // convert throws with the view, the filter and the events as they were.
                string[] filterParts = (value ?? "").Split(new string[] { " AND " }, StringSplitOptions.RemoveEmptyEntries);
                SingleFilterInfo[] singleFilters = Array.ConvertAll(filterParts, ParseFilter);

                // With events off, the items that filtering re-adds are not copied into
                // OriginalList again.
                this.RaiseListChangedEvents = false;

                // If the value is empty or null, resetList the list and raise the event.
                if (string.IsNullOrEmpty(value))
                {
                    ResetList();
                }
                else
                {
                    int index = 0;
                    // Each part filters what the previous one left, so they combine as a logical AND.
                    //If a current filter is set and the new string doesn't start with it and " AND ",
                    //resetList the base list.
                    if (!string.IsNullOrEmpty(filterValue) && value.StartsWith(filterValue + " AND ", StringComparison.Ordinal) == false)
                    {
                        // Going from A='x' to A='x' AND B='y' keeps narrowing the current view;
                        // going back to A='x' starts again from OriginalList.
                        ResetList();
                    }

                    while (index < filterParts.Length)
                    {
                        ApplyFilter(singleFilters[index]);
                        index++;
                    }
                }

                filterValue = value;

                this.RaiseListChangedEvents = true;
                this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        public static string BuildRegExForFilterFormat()
        {
            StringBuilder regexBuilder = new StringBuilder();
            // Start at the beginning of the input string.
            // The optional [ matches the [ character if present in the input.
            regexBuilder.Append(@"\[?[\w\s]+\]?\s?");
            // Match one of the following operators: > < = ?
            regexBuilder.Append(@"[><=/?]");
            // Allow an optional space after the operator.
            // The optional ' character matches the ' character if present in the input string.
            regexBuilder.Append(@"\s?'?.+'?");
            return regexBuilder.ToString();
        }
        private void ResetList()
        {
            this.ClearItems();
            // Items.Add bypasses InsertItem, so no event is raised and OriginalList is not
            // touched. Reapplying the sort also retakes the unsorted snapshot.
            foreach (T item in originalListValue)
            {
                this.Items.Add(item);
            }
            if (IsSortedCore)
            {
                // Apply the last applied sort to the refreshed list.
                ApplySortCore(SortPropertyCore, SortDirectionCore);
            }
        }
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // If a new item is added, AllowNew is set to true only when no filter is applied.
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                if (Filter == null || Filter == "")
                {
                    AllowNew = true;
                }
                else
                {
                    AllowNew = false;
                }
            }
            // If an item was added, we want to track it in the base collection.
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                // The new item sits at NewIndex in the view. This branch runs only while events
                // are on, so only for adds from callers. Filter ignores an unchanged value, so it
                // is emptied and set back to push the new item through the filter.
                this.OriginalList.Add(base[e.NewIndex]);

                // Refresh the filter if one exists so newly added rows that apply to the filter
                // will show up under the filter when they're completed.
                if (!string.IsNullOrEmpty(this.Filter))
                {
                    // Save this filter for a second.
                    string tempFilter = this.Filter;
                    // Remove the filter.
                    this.Filter = "";
                    // Reapply the filter.
                    this.Filter = tempFilter;
                }
            }
            base.OnListChanged(e);
        }

        // The columns of a bound grid come from T, as on .NET; Mono's BindingSource would otherwise
        // take them from the first item's own type.
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(T));
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return typeof(T).Name;
        }

        protected override void RemoveItem(int index)
        {
            // If an item was deleted, delete it from the undersying collection too. Under a filter
            // or sort the view's index is not its index there, so the item itself is removed.
            if (this.RaiseListChangedEvents)
            {
                this.OriginalList.Remove(this[index]);
            }
            base.RemoveItem(index);
        }

        /// <summary>
        /// Filters the current view, not OriginalList, so successive calls narrow the result. A
        /// null property value counts as an empty string.
        /// </summary>
        internal void ApplyFilter(SingleFilterInfo filterParts)
        {
            List<T> cachedOriginalList = new List<T>();
            foreach (T item in this)
            {
                if (filterParts.CompareValue == null)
                {
                    // If the user is trying to clear the filter, just
                    // pass through everything.
                    cachedOriginalList.Add(item);
                }
                else
                {
                    // CompareTo needs both sides to have the same type; ParseFilter converts the
                    // value to the property's type for that.
                    IComparable compareValue = filterParts.PropDesc.GetValue(item) as IComparable;
                    if (compareValue == null && filterParts.CompareValue is string)
                    {
                        // Make it a blank string for null comparisons with text; against a value of
                        // another type a null stays null and, as in sorting, comes before it.
                        compareValue = "";
                    }
                    if (filterParts.OperatorValue == FilterOperator.RegEx)
                    {
                        // The value is a .NET regular expression matched anywhere in the text: ^ab
                        // keeps "abc".
                        if (Regex.IsMatch(compareValue.ToString(), filterParts.CompareValue.ToString()))
                        {
                            cachedOriginalList.Add(item);
                        }
                    }
                    else
                    {
                        // String values compare culture-sensitively here.
                        int comparisonValue = Comparer.Default.Compare(compareValue, filterParts.CompareValue);
                        if (filterParts.OperatorValue == FilterOperator.EqualTo && comparisonValue == 0)
                        {
                            cachedOriginalList.Add(item);
                        }
                        if (filterParts.OperatorValue == FilterOperator.GreaterThan && comparisonValue > 0)
                        {
                            cachedOriginalList.Add(item);
                        }
                        if (filterParts.OperatorValue == FilterOperator.LessThan && comparisonValue < 0)
                        {
                            cachedOriginalList.Add(item);
                        }
                    }
                }
            }
            // When called from Filter, events are off, so clearing and re-adding leaves
            // OriginalList intact.
            this.ClearItems();
            foreach (T item in cachedOriginalList)
            {
                base.Add(item);
            }
        }

        internal SingleFilterInfo ParseFilter(string filterPart)
        {
            SingleFilterInfo filterInfo = new SingleFilterInfo();
            filterInfo.OperatorValue = DetermineFilterOperator(filterPart);
            // Splits on the operator's own character, and only parts[1] is kept, so a value
            // containing that character is cut there: Name='a=b' yields 'a.
            string[] parts = filterPart.Split((char)filterInfo.OperatorValue);
            // Remove the brackets for bracketed property names.
            // Also, remove " AND " from the property name.
            filterInfo.PropName = parts[0].Replace("[", "").Replace("]", "").Replace(" AND ", "").Trim();
            // The indexer lookup is case-sensitive; an unknown name throws
            // InvalidOperationException below.
            PropertyDescriptor propDesc = TypeDescriptor.GetProperties(typeof(T))[filterInfo.PropName];
            filterInfo.PropDesc = propDesc ?? throw new InvalidOperationException("Specified property to filter " + filterInfo.PropName + " on does not exist on type: " + typeof(T).Name);
            // Strip off the single quotes.
            string strippedCompareValue = StripOffQuotes(parts[1]);
            if (filterInfo.OperatorValue == FilterOperator.RegEx)
            {
                filterInfo.CompareValue = strippedCompareValue;
            }
            else
            {
                // Convert the remaining string into the type of the property
                // being filtered on.  This will allow us to use CompareTo on the values.
                try
                {
                    // ConvertFromString uses the current culture. Only NotSupportedException falls
                    // back to the raw string; other conversion errors propagate.
                    TypeConverter converter = TypeDescriptor.GetConverter(propDesc.PropertyType);
                    filterInfo.CompareValue = converter.ConvertFromString(strippedCompareValue);
                }
                catch (NotSupportedException)
                {
                    filterInfo.CompareValue = strippedCompareValue;
                }
            }
            return filterInfo;
        }

        internal FilterOperator DetermineFilterOperator(string filterPart)
        {
            // Patterns are tried in this order, and the first match wins.
            if (Regex.IsMatch(filterPart, @"[^>^<]=")) { return FilterOperator.EqualTo; }
            if (Regex.IsMatch(filterPart, @"<[^>^=]")) { return FilterOperator.LessThan; }
            if (Regex.IsMatch(filterPart, @"[^<]>[^=]")) { return FilterOperator.GreaterThan; }
            if (Regex.IsMatch(filterPart, @"[^>^<]/?")) { return FilterOperator.RegEx; }
            return FilterOperator.None;
        }

        /// <summary>
        /// 'abc' gives abc. '' becomes an empty string through the check below, since '.+' needs a
        /// character between the quotes.
        /// </summary>
        internal static string StripOffQuotes(string filterPart)
        {
            // If our string starts AND ends in a string,
            // remove the beginning and ending matches.
            if (Regex.IsMatch(filterPart, @"'.+'"))
            {
                int firstQuoteIndex = filterPart.IndexOf('\'');
                filterPart = filterPart.Remove(firstQuoteIndex, 1);
                int secondQuoteIndex = filterPart.LastIndexOf('\'');
                filterPart = filterPart.Remove(secondQuoteIndex, 1);
                filterPart = filterPart.Trim();
            }
            // If the user's clearing the filter, change the data
            // to an empty string.
            if (filterPart == "''")
            {
                filterPart = "";
            }
            return filterPart;
        }
    }

    /// <summary>
    /// Compares one property's values with Comparer.Default, where null sorts before any value.
    /// Enum values compare by name, not number: with B=1 and A=2, A comes first. Descending negates
    /// the result.
    /// </summary>
    public class PropertyComparer<T> : IComparer<T>
    {
        private readonly bool descending;
        private readonly PropertyDescriptor property;

        public bool Descending
        {
            get { return descending; }
        }

        public PropertyDescriptor Property
        {
            get { return property; }
        }

        public PropertyComparer(PropertyDescriptor property, bool descending)
        {
            this.descending = descending;

            if (property == null) throw new ArgumentNullException("property");
            this.property = property;
        }

        public int Compare(T x, T y)
        {
            int cmp = Comparer.Default.Compare(
                this.property.GetValue(x), this.property.GetValue(y));

            if (this.property.GetValue(x) != null
                && this.property.GetValue(y) != null
                && this.property.GetValue(x).GetType().BaseType == typeof(Enum))
                cmp = Comparer.Default.Compare(
                    this.property.GetValue(x).ToString(), this.property.GetValue(y).ToString());

            return descending ? -cmp : cmp;
        }
    }

    /// <summary>
    /// Compares by each description in turn, and the first non-zero result wins. An empty
    /// collection treats all items as equal.
    /// </summary>
    public class PropertyComparerCollection<T> : IComparer<T>
    {
        private readonly ListSortDescriptionCollection sorts;
        private readonly PropertyComparer<T>[] comparers;

        public ListSortDescriptionCollection Sorts
        {
            get { return sorts; }
        }

        public PropertyComparerCollection(ListSortDescriptionCollection sorts)
        {
            if (sorts == null) throw new ArgumentNullException("sorts");
            this.sorts = sorts;

            List<PropertyComparer<T>> temp = new List<PropertyComparer<T>>();
            foreach (ListSortDescription item in sorts)
            {
                temp.Add(new PropertyComparer<T>(
                    item.PropertyDescriptor, item.SortDirection == ListSortDirection.Descending));
            }
            this.comparers = temp.ToArray();
        }

        public PropertyDescriptor PrimaryProperty
        {
            // The first description is the primary one, reported as SortProperty and
            // SortDirection.
            get { return (comparers.Length == 0) ? null : comparers[0].Property; }
        }

        public ListSortDirection PrimaryDirection
        {
            get
            {
                return (comparers.Length == 0) ?
                    ListSortDirection.Ascending
                    : (comparers[0].Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
            }
        }

        int IComparer<T>.Compare(T x, T y)
        {
            int result = 0;
            for (int i = 0; i < comparers.Length; i++)
            {
                result = comparers[i].Compare(x, y);
                if (result != 0) break;
            }
            return result;
        }
    }

}
