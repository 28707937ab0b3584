// Stand-in for DevExpress XtraGrid views: the grid view with its columns, events, hit test and PDF export.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A way of showing a GridControl's rows.
    /// </summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        /// <summary>
        /// The control that shows this view; setting it makes this view its main view when it has
        /// none yet.
        /// </summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && value.MainView == null)
                {
                    value.MainView = this;
                }
            }
        }

        /// <summary>
        /// What lies at spezPoint, given in GridControl client coordinates.
        /// </summary>
        public abstract object CalcHitInfo(Point spezPoint);

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            gridControl?.RefreshRows();
        }
    }

    /// <summary>
    /// Raised for each cell the grid draws, before its text is formatted, so the handler may still
    /// change the column's DisplayFormat.
    /// </summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GridColumn spezColumn)
        {
            Column = spezColumn;
        }

        public GridColumn Column { get; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>
    /// Raised when the footer band has been filled.
    /// </summary>
    public class RowObjectCustomDrawEventArgs : EventArgs
    {
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public delegate void PrintInitializeEventHandler(object sender, PrintInitializeEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum GroupFooterShowMode
    {
        Hidden,
        VisibleAlways
    }

    public class GridOptionsView
    {
        public GroupFooterShowMode GroupFooterShowMode { get; set; }

        /// <summary>
        /// Shows a footer band of the view's FooterPanelHeight below the rows.
        /// </summary>
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool PrintGroupFooter { get; set; } = true;
    }

    /// <summary>
    /// Raised when a row is pressed with any mouse button, before the GridControl's MouseDown.
    /// </summary>
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs spezMouse, int spezRowHandle)
            : base(spezMouse.Button, spezMouse.Clicks, spezMouse.X, spezMouse.Y, spezMouse.Delta)
        {
            RowHandle = spezRowHandle;
        }

        /// <summary>
        /// The row's index in the data source (the view neither sorts nor filters).
        /// </summary>
        public int RowHandle { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    /// <summary>
    /// Shows one row per item of the GridControl's DataSource and one column per visible
    /// GridColumn, ordered by VisibleIndex. Row handles are the indexes into the data source.
    /// </summary>
    public class GridView : BaseView, IRowTableOwner
    {
        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();

        /// <summary>
        /// Height of the footer band in pixels, drawn when OptionsView.ShowFooter is set.
        /// </summary>
        public int FooterPanelHeight { get; set; } = 20;

        public event RowClickEventHandler RowClick;

        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public event RowObjectCustomDrawEventHandler CustomDrawFooter;

        /// <summary>
        /// Raised by ExportToPdf with the link whose header and footer events draw each page's
        /// margins.
        /// </summary>
        public event PrintInitializeEventHandler PrintInitialize;

        /// <summary>
        /// The focused row, -1 for none; setting it selects the row and scrolls it into view.
        /// </summary>
        public int FocusedRowHandle
        {
            get { return GridControl == null ? -1 : GridControl.Table.FocusedRow; }
            set
            {
                if (GridControl != null)
                {
                    GridControl.Table.FocusedRow = value;
                }
            }
        }

        public int RowCount => GridControl?.DataList?.Count ?? 0;

        /// <summary>
        /// Returns a GridHitInfo.
        /// </summary>
        public override object CalcHitInfo(Point spezPoint)
        {
            var info = new GridHitInfo();
            if (GridControl == null)
            {
                return info;
            }
            switch (GridControl.Table.HitTest(spezPoint, out int row, out int column))
            {
                case RowTableArea.Header: info.HitTest = GridHitTest.Column; break;
                case RowTableArea.Indicator: info.HitTest = GridHitTest.RowIndicator; break;
                case RowTableArea.Cell: info.HitTest = GridHitTest.RowCell; break;
                case RowTableArea.Empty: info.HitTest = GridHitTest.EmptyRow; break;
                case RowTableArea.Footer: info.HitTest = GridHitTest.Footer; break;
                default: info.HitTest = GridHitTest.None; break;
            }
            return info;
        }

        /// <summary>
        /// Redraws the rows, e.g. after a caption or format change.
        /// </summary>
        public void InvalidateRows()
        {
            GridControl?.RefreshRows();
        }

        /// <summary>
        /// Writes all rows as a table on A4 pages into a PDF file. PrintInitialize is raised first;
        /// the link's CreateMarginalHeaderArea and CreateMarginalFooterArea handlers then draw the
        /// top and bottom margin of every page.
        /// </summary>
        public void ExportToPdf(string spezPath)
        {
            var link = new LinkBase();
            PrintInitialize?.Invoke(this, new PrintInitializeEventArgs(link));
            GridPdfExport.Write(this, link, spezPath);
        }

        /// <summary>
        /// Visible columns ordered by VisibleIndex, then by their place in Columns.
        /// </summary>
        internal List<GridColumn> VisibleColumns => Columns.InDisplayOrder(c => c.Visible, c => c.VisibleIndex);

        /// <summary>
        /// The value of spezColumn's field in the data source item of row spezRowHandle, or null.
        /// </summary>
        internal object GetRowCellValue(int spezRowHandle, GridColumn spezColumn)
        {
            return GridControl?.GetFieldValue(spezRowHandle, spezColumn.FieldName);
        }

        int IRowTableOwner.RowCount => RowCount;

        int IRowTableOwner.ColumnCount => VisibleColumns.Count;

        string IRowTableOwner.GetCaption(int spezColumn) => VisibleColumns[spezColumn].Caption;

        int IRowTableOwner.GetWidth(int spezColumn) => VisibleColumns[spezColumn].Width;

        string IRowTableOwner.GetCellText(int spezRow, int spezColumn)
        {
            GridColumn column = VisibleColumns[spezColumn];
            object value = GetRowCellValue(spezRow, column);
            CustomDrawCell?.Invoke(this, new RowCellCustomDrawEventArgs(column));
            return column.DisplayFormat.Format(value);
        }

        bool IRowTableOwner.IsRightAligned(int spezColumn) => VisibleColumns[spezColumn].DisplayFormat.FormatType == FormatType.Numeric;

        bool IRowTableOwner.ShowIndicator => true;

        bool IRowTableOwner.ShowCheckBoxes => false;

        bool IRowTableOwner.IsChecked(int spezRow) => false;

        void IRowTableOwner.CheckClicked(int spezRow)
        {
        }

        void IRowTableOwner.RowClicked(int spezRow, MouseEventArgs spezArgs)
        {
            RowClick?.Invoke(this, new RowClickEventArgs(spezArgs, spezRow));
        }

        int IRowTableOwner.FooterHeight => OptionsView.ShowFooter ? FooterPanelHeight : 0;

        void IRowTableOwner.PaintFooter(Graphics spezGraphics, Rectangle spezBounds)
        {
            CustomDrawFooter?.Invoke(this, new RowObjectCustomDrawEventArgs());
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None,
        Column,
        Row,
        RowCell,
        RowIndicator,
        EmptyRow,
        Footer
    }

    /// <summary>
    /// What GridView.CalcHitInfo found at the point.
    /// </summary>
    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
    }
}
