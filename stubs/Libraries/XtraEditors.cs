// Stand-in for DevExpress WinForms editors (XtraEditors, Utils, Data, DXErrorProvider,
// XtraSplashScreen), which cannot be had here: small working controls on Mono's Windows Forms with
// the members the program calls. Appearance, format and option objects hold their values only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Center, Far }
    public enum VertAlignment { Default, Center }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum DefaultBoolean { Default }
    public enum Locations { Default, Right }
    public enum GroupStyle { Default, Light }
    public class TextOptions { public HorzAlignment HAlignment { get; set; } public VertAlignment VAlignment { get; set; } }
    public class AppearanceOptions { public bool UseFont { get; set; } public bool UseForeColor { get; set; } public bool UseBackColor { get; set; } public bool UseTextOptions { get; set; } }
    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }
    public class FormatInfo { public string FormatString { get; set; } public FormatType FormatType { get; set; } }

    /// <summary>Reads a named property or public field of a data row.</summary>
    internal static class DataValue
    {
        public static object Get(object row, string name)
        {
            if (row == null || string.IsNullOrEmpty(name)) return null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(name, true);
            if (p != null) return p.GetValue(row);
            FieldInfo f = row.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return f?.GetValue(row);
        }

        public static List<object> Rows(object dataSource)
        {
            if (dataSource is IListSource source) dataSource = source.GetList();
            return dataSource is IEnumerable e ? e.Cast<object>().ToList() : new List<object>();
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None }
    public enum UnboundColumnType { Bound, DateTime }
}

namespace DevExpress.Data.Mask { public class NumericMaskManager { } }

namespace DevExpress.LookAndFeel { public class UserLookAndFeel { public string SkinName { get; set; } } }

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }
    public class MaskProperties { public string EditMask { get; set; } public MaskType MaskType { get; set; } }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class ErrorInfo { }
    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);
        void GetError(ErrorInfo info);
    }
}

namespace DevExpress.XtraWaitForm { public class WaitForm : DevExpress.XtraEditors.XtraForm { } }

namespace DevExpress.XtraSplashScreen
{
    public static class SplashScreenManager
    {
        static Form shown;
        /// <summary>
        /// The form is shown on the calling thread in this stub, so it cannot repaint while that
        /// thread is busy, unlike DevExpress, which runs it on a thread of its own.
        /// </summary>
        public static void ShowForm(Type type)
        {
            shown = (Form)Activator.CreateInstance(type);
            shown.StartPosition = FormStartPosition.CenterScreen;
            shown.Show();
            shown.Refresh();
        }
        public static void CloseForm() { shown?.Close(); shown = null; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum ButtonPredefines { Combo }
    public class EditorButton { public EditorButton(ButtonPredefines kind) { } }
    public class EditorButtonCollection : List<EditorButton> { }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, CheckState checkState) : this(value, checkState, true) { }
        public CheckedListBoxItem(object value, CheckState checkState, bool enabled) { Value = value; CheckState = checkState; Enabled = enabled; }
        public object Value { get; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; }
    }
    public class CheckedListBoxItemCollection : List<CheckedListBoxItem> { }

    /// <summary>
    /// Both constructors drop their arguments here, so a LookUpEdit lists only DisplayMember text,
    /// unlike DevExpress, which shows these columns in its drop-down.
    /// </summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort) { }
    }
    public class LookUpColumnInfoCollection : List<LookUpColumnInfo> { }
}

namespace DevExpress.XtraEditors.Repository
{
    public class MaskSettings
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public void Set(string name, object value) { Values[name] = value; }
    }

    /// <summary>An editor's Properties.</summary>
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        internal Control Owner;
        bool readOnly;
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        /// <summary>
        /// The edit mask is stored but input is not filtered by it, unlike DevExpress. In this stub
        /// only DateEdit reads it, as its date format.
        /// </summary>
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public bool BeepOnError { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; if (Owner is TextBoxBase box) box.ReadOnly = value; }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemTextEdit
    {
        public RepositoryItemTextEdit CalendarTimeProperties { get; } = new RepositoryItemTextEdit();
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        public ComboBox.ObjectCollection Items => ((ComboBox)Owner).Items;
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemTextEdit
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public bool AllowMultiSelect { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemTextEdit
    {
        object dataSource;
        string valueMember, displayMember;
        internal List<object> Rows = new List<object>();
        internal Action Changed = delegate { };
        public event EventHandler EditValueChanged;
        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public int PopupWidth { get; set; }
        public string NullText { get; set; } = "";
        public object DataSource { get { return dataSource; } set { dataSource = value; Rows = DataValue.Rows(value); Changed(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; Changed(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; Changed(); } }

        internal int IndexOf(object key)
        {
            Rows = DataValue.Rows(DataSource);
            return key == null ? -1 : Rows.FindIndex(r => string.Equals(Convert.ToString(DataValue.Get(r, ValueMember)), Convert.ToString(key)));
        }

        internal string Display(object row) { return Convert.ToString(DataValue.Get(row, DisplayMember)); }

        /// <summary>The display text of the row whose value member is key; NullText when none is.</summary>
        public object GetDisplayValueByKeyValue(object key)
        {
            int i = IndexOf(key);
            return i < 0 ? NullText : Display(Rows[i]);
        }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemLookUpEdit
    {
        DevExpress.XtraGrid.Views.Grid.GridView view = new DevExpress.XtraGrid.Views.Grid.GridView();
        public DevExpress.XtraGrid.Views.Grid.GridView PopupView { get { return view; } set { view = value; Changed(); } }
        public DevExpress.XtraGrid.Views.Base.BaseView View => view;
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Vertical }
    public enum ImageAlignToText { None, LeftCenter }
    public enum ImageLocation { Default, MiddleCenter }
    public enum FindMode { Default, Always }

    public class FormatConditionRuleExpression
    {
        public string Expression { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class XtraForm : Form { }

    public class XtraUserControl : UserControl
    {
        /// <summary>
        /// Setting SkinName changes nothing in this stub, unlike DevExpress, which repaints the
        /// control in that skin.
        /// </summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Vertical turns auto-size off in this stub, so the height stays fixed. In DevExpress,
        /// Vertical keeps the width and grows the height to fit wrapped text.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode { get { return autoSizeMode; } set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default; } }
        public ImageAlignToText ImageAlignToText { get; set; }
        // Mono's Label draws nothing when a line is taller than a fixed-size label; the text is drawn here instead.
        protected override void OnPaint(PaintEventArgs e)
        {
            if (AutoSize) base.OnPaint(e);
            else TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.NoPadding);
        }
    }

    public class SimpleButtonImageOptions { public Image Image { get; set; } public ImageLocation Location { get; set; } }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        /// <summary>
        /// Stored only: this stub shows no tooltip, unlike DevExpress, which shows it when the
        /// pointer rests on the button.
        /// </summary>
        public string ToolTip { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// Stored only: no border is drawn for any value, unlike DevExpress, which draws the chosen
        /// border.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// Stored only: the caption stays at the top, unlike DevExpress, which moves it to the
        /// chosen side.
        /// </summary>
        public Locations CaptionLocation { get; set; }
        public GroupStyle GroupStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitGroupPanel : PanelControl { }

    /// <summary>Two panels split side by side (Horizontal) or one above the other.</summary>
    public class SplitContainerControl : Panel, ISupportInitialize
    {
        readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
        int position = 200;
        public SplitContainerControl()
        {
            split.Panel1.Controls.Add(Panel1);
            split.Panel2.Controls.Add(Panel2);
            Controls.Add(split);
        }
        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };
        public bool Horizontal
        {
            get { return split.Orientation == Orientation.Vertical; }
            set { split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplyPosition(); }
        }
        public int SplitterPosition { get { return position; } set { position = value; ApplyPosition(); } }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplyPosition(); }
        void ApplyPosition()
        {
            int length = Horizontal ? split.Width : split.Height;
            int max = length - split.Panel2MinSize - split.SplitterWidth;
            if (max > split.Panel1MinSize) split.SplitterDistance = Math.Max(split.Panel1MinSize, Math.Min(position, max));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEdit : TextBox
    {
        readonly RepositoryItemTextEdit properties;
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        protected TextEdit(RepositoryItemTextEdit properties) { this.properties = properties; properties.Owner = this; }
        public RepositoryItemTextEdit Properties => properties;
        public virtual object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }
    }

    public class MemoEdit : TextEdit { public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; } }

    /// <summary>A date typed in the mask's format (dd/MM/yyyy unless the mask says otherwise).</summary>
    public class DateEdit : TextEdit
    {
        DateTime value;
        /// <summary>
        /// No calendar opens in this stub, unlike DevExpress's DateEdit, which drops one down; the
        /// date can only be typed.
        /// </summary>
        public DateEdit() : base(new RepositoryItemDateEdit()) { Validated += delegate { Parse(); }; }
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        string Format
        {
            get
            {
                object mask;
                if (Properties.MaskSettings.Values.TryGetValue("mask", out mask)) return (string)mask;
                return Properties.Mask.EditMask ?? "dd/MM/yyyy";
            }
        }
        public DateTime DateTime
        {
            get { Parse(); return value; }
            set { this.value = value; Text = value == DateTime.MinValue ? "" : value.ToString(Format, CultureInfo.InvariantCulture); }
        }
        public override object EditValue { get { return DateTime == DateTime.MinValue ? null : (object)DateTime; } set { DateTime = value is DateTime d ? d : DateTime.MinValue; } }
        void Parse()
        {
            DateTime parsed;
            if (DateTime.TryParseExact(Text, Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed)) value = parsed;
        }
    }

    public class TimeEdit : DateEdit
    {
        public DateTime Time { get { return DateTime; } set { DateTime = value; } }
    }

    /// <summary>
    /// A drop-down list; SelectedIndexChanged is raised when the user picks an item, and when a new
    /// EditValue moves the selection to another item or to none.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        object editValue;
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox { Owner = this }; }
        public RepositoryItemComboBox Properties { get; }
        public new event EventHandler SelectedIndexChanged;
        public object EditValue
        {
            get { return editValue; }
            set
            {
                int old = IndexOf(editValue);
                editValue = value;
                Text = Convert.ToString(value);
                if (IndexOf(value) != old) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        int IndexOf(object value) { return value == null ? -1 : Items.IndexOf(value); }
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            editValue = SelectedItem;
            SelectedIndexChanged?.Invoke(this, e);
        }
    }

    /// <summary>Shows the ticked items; a click opens a menu to tick and untick them.</summary>
    public class CheckedComboBoxEdit : TextEdit
    {
        public CheckedComboBoxEdit() : base(new RepositoryItemCheckedComboBoxEdit()) { ReadOnly = true; }
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var menu = new ContextMenuStrip();
            foreach (CheckedListBoxItem item in Properties.Items)
            {
                var entry = new ToolStripMenuItem(Convert.ToString(item.Value)) { CheckOnClick = true, Checked = item.CheckState == CheckState.Checked, Enabled = item.Enabled };
                CheckedListBoxItem ticked = item;
                entry.CheckedChanged += delegate
                {
                    ticked.CheckState = entry.Checked ? CheckState.Checked : CheckState.Unchecked;
                    Text = string.Join(", ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value));
                };
                menu.Items.Add(entry);
            }
            ContextMenuStrip = menu;
            menu.Show(this, new Point(0, Height));
        }
    }

    /// <summary>A drop-down of the data source's rows by DisplayMember; EditValue is the ValueMember.</summary>
    public class LookUpEdit : ComboBox
    {
        object editValue;
        bool filling;
        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit { Owner = this };
            Properties.Changed = Fill;
        }
        public RepositoryItemLookUpEdit Properties { get; }
        void Fill()
        {
            filling = true;
            Items.Clear();
            foreach (object row in Properties.Rows) Items.Add(Properties.Display(row));
            SelectedIndex = Properties.IndexOf(editValue);
            filling = false;
        }
        public object EditValue
        {
            get { return editValue; }
            set
            {
                bool changed = !Equals(editValue, value);
                editValue = value;
                filling = true;
                SelectedIndex = Properties.IndexOf(value);
                filling = false;
                if (changed) Properties.RaiseEditValueChanged(this);
            }
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!filling && SelectedIndex >= 0) EditValue = DataValue.Get(Properties.Rows[SelectedIndex], Properties.ValueMember);
        }
        /// <summary>The named column of the selected row, or null.</summary>
        public object GetColumnValue(string fieldName)
        {
            int i = Properties.IndexOf(editValue);
            return i < 0 ? null : DataValue.Get(Properties.Rows[i], fieldName);
        }
    }

    /// <summary>
    /// Shows the chosen row's display text; a click opens a popup with a find box over the popup
    /// view's grid, where a click picks a row. The popup view keeps the chosen row focused.
    /// </summary>
    public class SearchLookUpEdit : TextEdit
    {
        object editValue;
        bool showing;
        public SearchLookUpEdit() : base(new RepositoryItemSearchLookUpEdit()) { ReadOnly = true; Properties.Changed = Sync; }
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
        public event EventHandler EditValueChanged;

        void Sync()
        {
            Properties.PopupView.SetRows(Properties.Rows);
            Properties.PopupView.FocusedRowHandle = Properties.IndexOf(editValue);
            showing = true;
            base.Text = editValue == null ? "" : Convert.ToString(Properties.GetDisplayValueByKeyValue(editValue));
            showing = false;
        }

        public override object EditValue
        {
            get { return editValue; }
            set
            {
                bool changed = !Equals(editValue, value);
                editValue = value;
                Sync();
                if (changed) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Setting the text picks the row shown or keyed by it; empty text clears the choice.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (showing) { base.Text = value; return; }
                var row = Properties.Rows.FirstOrDefault(r => Properties.Display(r) == value);
                EditValue = string.IsNullOrEmpty(value) ? null : row != null ? DataValue.Get(row, Properties.ValueMember) : value;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var view = Properties.PopupView;
            using (var popup = new Form { Text = "Tìm kiếm", Size = new Size(Math.Max(Properties.PopupWidth, 520), 320), StartPosition = FormStartPosition.Manual, Location = PointToScreen(new Point(0, Height)) })
            {
                var find = new TextBox { Dock = DockStyle.Top };
                var grid = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, MainView = view };
                find.TextChanged += delegate { view.SetRows(Properties.Rows.Where(r => view.Columns.Any(c => Convert.ToString(DataValue.Get(r, c.FieldName)).IndexOf(find.Text, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList()); };
                DevExpress.XtraGrid.Views.Grid.RowClickEventHandler pick = (s, a) => { EditValue = DataValue.Get(view.GetRow(a.RowHandle), Properties.ValueMember); popup.Close(); };
                view.RowClick += pick;
                popup.Controls.Add(grid);
                popup.Controls.Add(find);
                popup.ShowDialog(FindForm());
                view.RowClick -= pick;
            }
            Sync();
        }
    }
}
