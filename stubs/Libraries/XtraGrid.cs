// Stand-in for DevExpress XtraGrid and XtraNavBar, which cannot be had here: a grid that shows its
// data source's rows in its view's visible columns (in VisibleIndex order) and raises RowClick, and
// a navigation bar of groups and clickable items. Format rules and options hold their values only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Visible and VisibleIndex are independent here, and a column shows only when both are
        /// set. In XtraGrid, setting Visible to true assigns a VisibleIndex, and a VisibleIndex of
        /// 0 or more makes the column visible.
        /// </summary>
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        /// <summary>The column bound to fieldName, or null.</summary>
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, RowFocus }
    public class GridOptionsView { public bool ShowGroupPanel { get; set; } }
    public class GridOptionsBehavior { public bool Editable { get; set; } public bool ReadOnly { get; set; } }
    public class GridOptionsFind { public bool AlwaysVisible { get; set; } public DevExpress.XtraEditors.FindMode FindMode { get; set; } }
    public class GridOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public class InitNewRowEventArgs : EventArgs { public int RowHandle { get; } }

    public class GridView : BaseView
    {
        List<object> rows = new List<object>();
        int focused = -1;
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public List<GridFormatRule> FormatRules { get; } = new List<GridFormatRule>();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int RowHeight { get; set; }
        public GridControl GridControl { get; set; }
        public event RowClickEventHandler RowClick;

        internal void SetRows(List<object> list) { rows = list; if (focused >= rows.Count) focused = -1; GridControl?.Render(); }
        internal object GetRow(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null; }
        internal IEnumerable<GridColumn> VisibleColumns => Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex);
        internal void OnRowClick(int rowHandle, MouseEventArgs e)
        {
            FocusedRowHandle = rowHandle;
            RowClick?.Invoke(this, new RowClickEventArgs(e, rowHandle));
        }

        public int RowCount => rows.Count;
        public int FocusedRowHandle
        {
            get { return focused; }
            set { focused = value >= 0 && value < rows.Count ? value : -1; GridControl?.ShowFocus(); }
        }
        public object GetRowCellValue(int rowHandle, string fieldName) { return DataValue.Get(GetRow(rowHandle), fieldName); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focused, fieldName); }
        /// <summary>Writes the value into the row's property or field of the column's FieldName.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return;
            var property = TypeDescriptor.GetProperties(row).Find(column.FieldName, true);
            if (property != null) property.SetValue(row, value);
            else row.GetType().GetField(column.FieldName)?.SetValue(row, value);
            GridControl?.Render();
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridFormatRule
    {
        public string Name { get; set; }
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        public bool ApplyToRow { get; set; }
        public DevExpress.XtraEditors.FormatConditionRuleExpression Rule { get; set; }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// The table is always read-only, whatever OptionsBehavior.Editable holds, whereas an
        /// XtraGrid view edits cells by default.
        /// </summary>
        readonly DataGridView table = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = SystemColors.Window
        };
        GridView view;
        object dataSource;
        bool rendering;

        public GridControl()
        {
            Controls.Add(table);
            table.CellMouseClick += (s, e) => { if (e.RowIndex >= 0 && view != null) view.OnRowClick(e.RowIndex, e); };
        }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public GridView MainView { get { return view; } set { view = value; if (view != null) view.GridControl = this; Render(); } }
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; view?.SetRows(DataValue.Rows(value)); }
        }
        public void BeginInit() { }
        public void EndInit() { }

        internal void Render()
        {
            if (view == null) return;
            rendering = true;
            table.Rows.Clear();
            table.Columns.Clear();
            var columns = view.VisibleColumns.ToList();
            foreach (GridColumn c in columns)
                table.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = c.Caption ?? c.FieldName, Width = c.Width, SortMode = DataGridViewColumnSortMode.NotSortable });
            if (view.RowHeight > 0) table.RowTemplate.Height = view.RowHeight;
            if (columns.Count > 0)
                for (int i = 0; i < view.RowCount; i++)
                    table.Rows.Add(columns.Select(c => (object)Format(view.GetRowCellValue(i, c.FieldName), c.DisplayFormat.FormatString)).ToArray());
            rendering = false;
            ShowFocus();
        }

        static string Format(object value, string format)
        {
            if (value is IFormattable f && !string.IsNullOrEmpty(format)) return f.ToString(format, null);
            return Convert.ToString(value);
        }

        internal void ShowFocus()
        {
            if (rendering || view == null) return;
            table.ClearSelection();
            if (view.FocusedRowHandle >= 0 && view.FocusedRowHandle < table.Rows.Count) table.Rows[view.FocusedRowHandle].Selected = true;
        }
    }
}

namespace DevExpress.XtraNavBar
{
    public class NavBarLinkEventArgs : EventArgs { }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarItem : Component
    {
        bool enabled = true;
        internal LinkLabel Link;
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; if (Link != null) Link.Enabled = value; } }
        public event NavBarLinkEventHandler LinkClicked;
        internal void Click() { LinkClicked?.Invoke(this, new NavBarLinkEventArgs()); }
    }

    public class NavBarGroup : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public List<NavBarItem> ItemLinks { get; } = new List<NavBarItem>();
    }

    /// <summary>
    /// Each group's caption with its items' links below it, laid out when the control is created; a
    /// click on a link raises its item's LinkClicked.
    /// </summary>
    public class NavBarControl : FlowLayoutPanel
    {
        public NavBarControl() { FlowDirection = FlowDirection.TopDown; WrapContents = false; }
        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();
        public List<NavBarItem> Items { get; } = new List<NavBarItem>();

        /// <summary>
        /// Groups here are always expanded and cannot be collapsed, and groups or items added after
        /// the control is created are never shown, unlike XtraNavBar.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (NavBarGroup group in Groups)
            {
                Controls.Add(new Label { Text = group.Caption, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(4, 10, 4, 4) });
                foreach (NavBarItem item in group.ItemLinks)
                {
                    item.Link = new LinkLabel { Name = item.Name, Text = item.Caption, AutoSize = true, Enabled = item.Enabled, Margin = new Padding(14, 4, 4, 4) };
                    NavBarItem clicked = item;
                    item.Link.LinkClicked += delegate { clicked.Click(); };
                    Controls.Add(item.Link);
                }
            }
        }
    }
}
