// Stand-in for DevExpress XtraGrid columns: a grid column names the data field it shows and how.
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowIncrementalSearch { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>
    /// Shows the property FieldName of each row item under Caption, formatted by DisplayFormat.
    /// </summary>
    public class GridColumn
    {
        private string caption = string.Empty;

        public string Name { get; set; }

        public string FieldName { get; set; }

        /// <summary>
        /// The header text; changing it redraws the grid.
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                View?.InvalidateRows();
            }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public bool Visible { get; set; }

        /// <summary>
        /// Position among the visible columns, left to right.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;

        /// <summary>
        /// Wanted width; the grid shares its width among the visible columns in proportion.
        /// </summary>
        public int Width { get; set; } = 75;

        /// <summary>
        /// The view the column was added to.
        /// </summary>
        public GridView View { get; internal set; }
    }

    /// <summary>
    /// The columns of a GridView; adding a column ties it to the view.
    /// </summary>
    public class GridColumnCollection : OwnedColumnList<GridColumn>
    {
        internal GridColumnCollection(GridView spezView)
            : base(spezColumn => { spezColumn.View = spezView; spezView.InvalidateRows(); })
        {
        }
    }
}
