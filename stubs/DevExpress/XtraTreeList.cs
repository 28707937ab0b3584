// Stand-in for DevExpress XtraTreeList: a flat list of check-box nodes, one per item of the DataSource.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior
    {
        public bool AllowCopyToClipboard { get; set; } = true;
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
        public bool Editable { get; set; } = true;
    }

    public class TreeListOptionsLayout
    {
        public bool AddNewColumns { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class TreeListOptionsView
    {
        public bool ShowButtons { get; set; } = true;

        /// <summary>
        /// Shows a check box in front of each node.
        /// </summary>
        public bool ShowCheckBoxes { get; set; }
    }

    /// <summary>
    /// Raised for each cell before it is shown; the handler may replace Value.
    /// </summary>
    public class GetNodeDisplayValueEventArgs : EventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListColumn spezColumn, object spezValue)
        {
            Column = spezColumn;
            Value = spezValue;
        }

        public TreeListColumn Column { get; }
        public object Value { get; set; }
    }

    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);

    /// <summary>
    /// Raised when the user is about to check or uncheck a node.
    /// </summary>
    public class CheckNodeEventArgs : EventArgs
    {
    }

    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    /// <summary>
    /// Shows one node per item of DataSource (in list order, node Id = item index) and one column
    /// per visible TreeListColumn. With OptionsView.ShowCheckBoxes each node has a check box;
    /// clicking it (or Space on the focused node) raises BeforeCheckNode and then applies the
    /// check. Checked set from code raises no event.
    /// </summary>
    public class TreeList : RowTableControl, ISupportInitialize, IRowTableOwner
    {
        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this);
            Table.Owner = this;
        }

        public TreeListColumnCollection Columns { get; }

        /// <summary>
        /// The nodes in row order; rebuilt, all unchecked, whenever the data source's list changes.
        /// </summary>
        public TreeListNodes Nodes { get; }

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

        public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();

        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;

        public event CheckNodeEventHandler BeforeCheckNode;

        /// <summary>
        /// Index of the first node shown; a value past the end shows the last full page.
        /// </summary>
        public int TopVisibleNodeIndex
        {
            get { return Table.TopRow; }
            set { Table.TopRow = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            RebuildNodes();
        }

        /// <summary>
        /// Visible columns ordered by VisibleIndex, then by their place in Columns.
        /// </summary>
        internal List<TreeListColumn> VisibleColumns => Columns.InDisplayOrder(c => c.Visible, c => c.VisibleIndex);

        /// <summary>
        /// The text of spezNode's cell in spezColumn, after GetNodeDisplayValue.
        /// </summary>
        internal string GetDisplayText(TreeListNode spezNode, TreeListColumn spezColumn)
        {
            var args = new GetNodeDisplayValueEventArgs(spezColumn, GetFieldValue(spezNode.Id, spezColumn.FieldName));
            GetNodeDisplayValue?.Invoke(this, args);
            return Convert.ToString(args.Value, CultureInfo.CurrentCulture) ?? string.Empty;
        }

        private void RebuildNodes()
        {
            IList list = DataList;
            Nodes.Reset(list == null ? 0 : list.Count);
            RefreshRows();
        }

        /// <summary>
        /// A changed item is drawn anew; any other change rebuilds the nodes.
        /// </summary>
        protected override void OnDataChanged(ListChangedEventArgs spezChange)
        {
            if (spezChange?.ListChangedType == ListChangedType.ItemChanged)
            {
                RefreshRows();
            }
            else
            {
                RebuildNodes();
            }
        }

        int IRowTableOwner.RowCount => Nodes.Count;

        int IRowTableOwner.ColumnCount => VisibleColumns.Count;

        string IRowTableOwner.GetCaption(int spezColumn) => VisibleColumns[spezColumn].Caption;

        int IRowTableOwner.GetWidth(int spezColumn) => VisibleColumns[spezColumn].Width;

        string IRowTableOwner.GetCellText(int spezRow, int spezColumn) => GetDisplayText(Nodes[spezRow], VisibleColumns[spezColumn]);

        bool IRowTableOwner.IsRightAligned(int spezColumn) => false;

        bool IRowTableOwner.ShowIndicator => false;

        bool IRowTableOwner.ShowCheckBoxes => OptionsView.ShowCheckBoxes;

        bool IRowTableOwner.IsChecked(int spezRow) => Nodes[spezRow].Checked;

        void IRowTableOwner.CheckClicked(int spezRow)
        {
            TreeListNode node = Nodes[spezRow];
            bool check = !node.Checked;
            BeforeCheckNode?.Invoke(this, new CheckNodeEventArgs());
            node.Checked = check;
        }

        void IRowTableOwner.RowClicked(int spezRow, MouseEventArgs spezArgs)
        {
        }

        int IRowTableOwner.FooterHeight => 0;

        void IRowTableOwner.PaintFooter(Graphics spezGraphics, Rectangle spezBounds)
        {
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    /// <summary>
    /// Shows the property FieldName of each node's data item under Caption.
    /// </summary>
    public class TreeListColumn
    {
        private string caption = string.Empty;
        private int width = 75;

        public string Name { get; set; }

        public string FieldName { get; set; }

        /// <summary>
        /// The header text; changing it redraws the list.
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                TreeList?.RefreshRows();
            }
        }

        /// <summary>
        /// The narrowest Width that BestFit gives.
        /// </summary>
        public int MinWidth { get; set; } = 20;

        /// <summary>
        /// Wanted width; the list shares its width among the visible columns in proportion.
        /// </summary>
        public int Width
        {
            get { return width; }
            set
            {
                width = Math.Max(1, value);
                TreeList?.RefreshRows();
            }
        }

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        public bool Visible { get; set; }

        /// <summary>
        /// Position among the visible columns, left to right.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;

        public TreeList TreeList { get; internal set; }

        /// <summary>
        /// Sets Width to fit the caption and the display text of every node, at least MinWidth.
        /// </summary>
        public void BestFit()
        {
            if (TreeList == null)
            {
                return;
            }
            Font font = TreeList.Font;
            int best = TextRenderer.MeasureText(Caption, font).Width;
            foreach (TreeListNode node in TreeList.Nodes)
            {
                best = Math.Max(best, TextRenderer.MeasureText(TreeList.GetDisplayText(node, this), font).Width);
            }
            Width = Math.Max(MinWidth, best + 12);
        }
    }

    /// <summary>
    /// The columns of a TreeList; adding a column ties it to the list.
    /// </summary>
    public class TreeListColumnCollection : OwnedColumnList<TreeListColumn>
    {
        internal TreeListColumnCollection(TreeList spezTreeList)
            : base(spezColumn => { spezColumn.TreeList = spezTreeList; spezTreeList.RefreshRows(); })
        {
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// One row of a TreeList. Id is the index of its item in the data source.
    /// </summary>
    public class TreeListNode
    {
        private readonly TreeList treeList;
        private bool isChecked;

        internal TreeListNode(TreeList spezTreeList, int spezId)
        {
            treeList = spezTreeList;
            Id = spezId;
        }

        public int Id { get; }

        /// <summary>
        /// Set from code without raising BeforeCheckNode.
        /// </summary>
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    treeList.Table.Invalidate();
                }
            }
        }
    }

    /// <summary>
    /// The nodes of a TreeList in row order.
    /// </summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly TreeList treeList;
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList spezTreeList)
        {
            treeList = spezTreeList;
        }

        public int Count => nodes.Count;

        public TreeListNode this[int spezIndex] => nodes[spezIndex];

        /// <summary>
        /// Removes all nodes until the data source's list changes again.
        /// </summary>
        public void Clear()
        {
            nodes.Clear();
            treeList.RefreshRows();
        }

        internal void Reset(int spezCount)
        {
            nodes.Clear();
            for (int i = 0; i < spezCount; i++)
            {
                nodes.Add(new TreeListNode(treeList, i));
            }
        }

        public IEnumerator<TreeListNode> GetEnumerator() => nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => nodes.GetEnumerator();
    }
}
