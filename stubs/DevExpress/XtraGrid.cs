// Stand-in for DevExpress XtraGrid: the grid control that shows its DataSource through its main view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows the rows of DataSource (a list, an IListSource or a BindingSource) in the columns of
    /// MainView, drawn by a row table that fills the control. The control's own mouse events are
    /// raised for clicks on the rows as well.
    /// </summary>
    public class GridControl : RowTableControl, ISupportInitialize
    {
        private BaseView mainView;

        public GridControl()
        {
            ViewCollection = new BaseViewCollection();
            // The table covers the whole control at the same origin, so its mouse events are the
            // control's own.
            Table.MouseDown += (spezSender, spezArgs) => OnMouseDown(spezArgs);
            Table.MouseUp += (spezSender, spezArgs) => OnMouseUp(spezArgs);
            Table.MouseMove += (spezSender, spezArgs) => OnMouseMove(spezArgs);
            Table.MouseDoubleClick += (spezSender, spezArgs) => OnMouseDoubleClick(spezArgs);
        }

        /// <summary>
        /// The views the designer registers; only MainView is shown.
        /// </summary>
        public BaseViewCollection ViewCollection { get; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this)
                {
                    value.GridControl = this;
                }
                Table.Owner = value as IRowTableOwner;
            }
        }

        /// <summary>
        /// The view under spezPoint (in client coordinates), or null outside the control.
        /// </summary>
        public BaseView GetViewAt(Point spezPoint)
        {
            return ClientRectangle.Contains(spezPoint) ? mainView : null;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            RefreshRows();
        }
    }

    /// <summary>
    /// The views a GridControl holds.
    /// </summary>
    public class BaseViewCollection : List<BaseView>
    {
    }
}
