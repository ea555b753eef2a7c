/*
 * Stand-in for the third-party TreeListView control (a ListView that shows rows as a tree), which no
 * package serves. Only the members that ShowVideosCtrl and its Designer use are here. Every row is
 * shown expanded: children are indented under their parent, each level kept sorted by Comparer.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Windows.Forms
{
    public enum CheckBoxesTypes
    {
        None,
        Simple,
        Recursive
    }

    public class TreeListView : ListView
    {
        private CheckBoxesTypes checkBoxes = CheckBoxesTypes.None;
        private bool rebuilding = false;

        public TreeListView()
        {
            View = View.Details;
            Items = new TreeListViewItemCollection(this, null);
        }

        public new CheckBoxesTypes CheckBoxes
        {
            get { return checkBoxes; }
            set { checkBoxes = value; base.CheckBoxes = value != CheckBoxesTypes.None; }
        }

        public TreeListViewItemCollection.TreeListViewItemCollectionComparer Comparer { get; set; }

        public new TreeListViewItemCollection Items { get; private set; }

        public new TreeListViewItem[] CheckedItems
        {
            get
            {
                List<TreeListViewItem> checkedItems = new List<TreeListViewItem>();
                AddChecked(Items, checkedItems);
                return checkedItems.ToArray();
            }
        }

        private static void AddChecked(TreeListViewItemCollection items, List<TreeListViewItem> checkedItems)
        {
            foreach (TreeListViewItem item in items)
            {
                if (item.Checked)
                    checkedItems.Add(item);
                AddChecked(item.Items, checkedItems);
            }
        }

        internal void Rebuild()
        {
            rebuilding = true;
            BeginUpdate();
            base.Items.Clear();
            AddRows(Items, 0);
            EndUpdate();
            rebuilding = false;
        }

        private void AddRows(TreeListViewItemCollection items, int depth)
        {
            if (Comparer != null && Comparer.SortOrder != SortOrder.None)
                items.list.Sort(Comparer);
            foreach (TreeListViewItem item in items)
            {
                item.IndentCount = depth;
                base.Items.Add(item);
                AddRows(item.Items, depth + 1);
            }
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            if (!rebuilding && checkBoxes == CheckBoxesTypes.Recursive)
            {
                TreeListViewItem item = (TreeListViewItem)e.Item;
                foreach (TreeListViewItem child in item.Items)
                    if (child.Checked != item.Checked)
                        child.Checked = item.Checked;
            }
            base.OnItemChecked(e);
        }
    }

    public class TreeListViewItem : ListViewItem
    {
        internal TreeListViewItemCollection owner;

        public TreeListViewItem() : this("")
        {
        }

        public TreeListViewItem(string text) : base(text)
        {
            Items = new TreeListViewItemCollection(null, this);
        }

        public TreeListViewItemCollection Items { get; private set; }
    }

    public class TreeListViewItemCollection : IEnumerable
    {
        internal List<TreeListViewItem> list = new List<TreeListViewItem>();
        private TreeListView view;
        private TreeListViewItem parent;

        internal TreeListViewItemCollection(TreeListView view, TreeListViewItem parent)
        {
            this.view = view;
            this.parent = parent;
        }

        private TreeListView View
        {
            get { return view ?? (parent.owner == null ? null : parent.owner.View); }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public TreeListViewItem this[int index]
        {
            get { return list[index]; }
        }

        public void Add(TreeListViewItem item)
        {
            item.owner = this;
            list.Add(item);
            if (View != null)
                View.Rebuild();
        }

        public void Clear()
        {
            list.Clear();
            if (View != null)
                View.Rebuild();
        }

        public IEnumerator GetEnumerator()
        {
            return list.ToArray().GetEnumerator();
        }

        public class TreeListViewItemCollectionComparer : IComparer<TreeListViewItem>
        {
            public int Column { get; set; }
            public SortOrder SortOrder { get; set; }

            public int Compare(TreeListViewItem x, TreeListViewItem y)
            {
                int result = String.Compare(x.SubItems[Column].Text, y.SubItems[Column].Text);
                return SortOrder == SortOrder.Descending ? -result : result;
            }
        }
    }
}
