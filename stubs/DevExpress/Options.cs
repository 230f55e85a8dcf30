// Plain stand-in for the commercial WinForms control suite that the barcode designer (008) is built on,
// written from the designer's callers: the editors' Properties objects, the appearance, format, mask and
// image options, the list items and buttons, and the enums that 008's code and .resx values name. Types a
// .resx holds are enums, read by their names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, Shadow }

    public enum LineLocation { Default, Top, Bottom, Center, Right }

    public class FormIconOptions
    {
        private readonly Form form;

        internal FormIconOptions(Form form)
        {
            this.form = form;
        }

        public Icon Icon
        {
            get { return form.Icon; }
            set { form.Icon = value; }
        }

        public bool ShowIcon
        {
            get { return form.ShowIcon; }
            set { form.ShowIcon = value; }
        }
    }

    /// <summary>
    /// Image shows on the button before its text; ImageIndex and SvgImage are kept only.
    /// </summary>
    public class SimpleButtonImageOptions
    {
        private readonly Button button;

        internal SimpleButtonImageOptions(Button button)
        {
            this.button = button;
        }

        public Image Image
        {
            get { return button.Image; }
            set
            {
                button.Image = value;
                button.ImageAlign = ContentAlignment.MiddleLeft;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        public int ImageIndex { get; set; }

        public SvgImage SvgImage { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ZoomingOperationMode { Default, ControlMouseWheel }

    /// <summary>
    /// The Properties object of an editor. Appearance and the accessible texts go to the editor itself;
    /// AutoHeight is kept only.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        internal RepositoryItem(Control owner)
        {
            Owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        internal Control Owner { get; private set; }

        public AppearanceObject Appearance { get; private set; }

        public string AccessibleName
        {
            get { return Owner.AccessibleName; }
            set { Owner.AccessibleName = value; }
        }

        public string AccessibleDescription
        {
            get { return Owner.AccessibleDescription; }
            set { Owner.AccessibleDescription = value; }
        }

        public bool AutoHeight { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal RepositoryItemCheckEdit(CheckEdit owner) : base(owner) { }

        /// <summary>
        /// The text beside the check box.
        /// </summary>
        public string Caption
        {
            get { return Owner.Text; }
            set { Owner.Text = value; }
        }

        public string DisplayValueChecked { get; set; }

        public string DisplayValueGrayed { get; set; }

        public string DisplayValueUnchecked { get; set; }

        public VertAlignment GlyphVerticalAlignment { get; set; }
    }

    /// <summary>
    /// Mask and the null-value prompt are kept only.
    /// </summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        internal RepositoryItemTextEdit(Control owner) : base(owner)
        {
            Mask = new MaskProperties();
        }

        public MaskProperties Mask { get; private set; }

        public string NullValuePrompt { get; set; }

        public bool NullValuePromptShowForEmptyValue { get; set; }
    }

    /// <summary>
    /// Buttons is kept only: each editor draws its own button.
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        internal RepositoryItemButtonEdit(Control owner) : base(owner)
        {
            Buttons = new List<EditorButton>();
        }

        public List<EditorButton> Buttons { get; private set; }
    }

    /// <summary>
    /// The limits, step and formats of a SpinEdit (see there). IsFloatValue is true by default.
    /// </summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        internal RepositoryItemSpinEdit(SpinEdit owner) : base(owner)
        {
            Increment = 1;
            IsFloatValue = true;
            DisplayFormat = new FormatInfo(owner.ShowValue);
            EditFormat = new FormatInfo(owner.ShowValue);
        }

        private decimal minValue, maxValue;

        public decimal MinValue
        {
            get { return minValue; }
            set { minValue = value; KeepValueWithinLimits(); }
        }

        public decimal MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; KeepValueWithinLimits(); }
        }

        // A value that new limits leave outside is moved within them by the editor's Value setter.
        private void KeepValueWithinLimits()
        {
            var spin = (SpinEdit)Owner;
            spin.Value = spin.Value;
        }

        public decimal Increment { get; set; }

        public bool IsFloatValue { get; set; }

        public FormatInfo DisplayFormat { get; private set; }

        public FormatInfo EditFormat { get; private set; }
    }

    /// <summary>
    /// The data source and members a LookUpEdit binds (see there); setting any of them binds again.
    /// NullText and Columns are kept only.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember, valueMember;

        internal RepositoryItemLookUpEdit(LookUpEdit owner) : base(owner)
        {
            Columns = new List<LookUpColumnInfo>();
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; ((LookUpEdit)Owner).Bind(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; ((LookUpEdit)Owner).Bind(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value; ((LookUpEdit)Owner).Bind(); }
        }

        public string NullText { get; set; }

        public List<LookUpColumnInfo> Columns { get; private set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private TextEditStyles textEditStyle;

        internal RepositoryItemComboBox(ComboBoxEdit owner) : base(owner) { }

        public ComboBox.ObjectCollection Items
        {
            get { return ((ComboBox)Owner).Items; }
        }

        /// <summary>
        /// HideTextEditor lets only the list's items be chosen.
        /// </summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                ((ComboBox)Owner).DropDownStyle = value == TextEditStyles.HideTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }
    }

    /// <summary>
    /// NullText and Padding are used in drawing; the menu, zoom and read-only settings are kept only
    /// (the picture cannot be edited anyway).
    /// </summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private string nullText;

        internal RepositoryItemPictureEdit(PictureEdit owner) : base(owner) { }

        public string NullText
        {
            get { return nullText; }
            set { nullText = value; Owner.Invalidate(); }
        }

        public Padding Padding
        {
            get { return Owner.Padding; }
            set { Owner.Padding = value; Owner.Invalidate(); }
        }

        public bool ReadOnly { get; set; }

        public bool ShowMenu { get; set; }

        public DefaultBoolean ShowZoomSubMenu { get; set; }

        public PictureSizeMode SizeMode { get; set; }

        public ZoomingOperationMode ZoomingOperationMode { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, SpinUpDown }

    public enum TextEditStyles { Standard, HideTextEditor }

    /// <summary>
    /// The only mode: the picture at its own size, scaled down only when it does not fit.
    /// </summary>
    public enum PictureSizeMode { Squeeze }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }

    /// <summary>
    /// A column of a LookUpEdit's drop-down; kept only, as the list shows the DisplayMember.
    /// </summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption)
        {
        }

        public string FieldName { get; private set; }

        public string Caption { get; private set; }
    }

    /// <summary>
    /// An item of a CheckedListBoxControl, listed by its description. Setting CheckState ticks it in
    /// the list it belongs to.
    /// </summary>
    public class CheckedListBoxItem
    {
        private readonly string description;
        internal CheckedListBoxControl owner;
        internal CheckState checkState;

        public CheckedListBoxItem(object value, string description, CheckState checkState)
        {
            Value = value;
            this.description = description;
            this.checkState = checkState;
        }

        public object Value { get; set; }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                checkState = value;
                if (owner != null)
                    owner.SetItemCheckState(owner.ListItems.IndexOf(this), value);
            }
        }

        public override string ToString()
        {
            return description;
        }
    }

    public class CheckedListBoxItemCollection : IEnumerable
    {
        private readonly CheckedListBoxControl owner;

        internal CheckedListBoxItemCollection(CheckedListBoxControl owner)
        {
            this.owner = owner;
        }

        public void Add(CheckedListBoxItem item)
        {
            item.owner = owner;
            owner.ListItems.Add(item, item.CheckState);
        }

        public IEnumerator GetEnumerator()
        {
            return owner.ListItems.GetEnumerator();
        }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; private set; }

        public CheckState State { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

    public enum AutoCompleteType { Default, None }

    /// <summary>
    /// Kept only: the editors take any text and read their values themselves.
    /// </summary>
    public class MaskProperties
    {
        public AutoCompleteType AutoComplete { get; set; }

        public bool BeepOnError { get; set; }

        public string EditMask { get; set; }

        public bool IgnoreMaskBlank { get; set; }

        public MaskType MaskType { get; set; }

        public char PlaceHolder { get; set; }

        public bool SaveLiteral { get; set; }

        public bool ShowPlaceHolders { get; set; }

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, Custom }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum DefaultBoolean { Default, True, False }

    /// <summary>
    /// How a value is shown: FormatString is a composite format ("{0:0.000} mm"); with none the value's
    /// own text. A change of FormatString is passed on to the editor.
    /// </summary>
    public class FormatInfo
    {
        private readonly Action changed;
        private string formatString;

        internal FormatInfo(Action changed)
        {
            this.changed = changed;
        }

        public FormatType FormatType { get; set; }

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value; changed(); }
        }

        internal string Format(object value)
        {
            if (string.IsNullOrEmpty(formatString))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            return string.Format(formatString, value);
        }
    }

    /// <summary>
    /// Font, ForeColor and BackColor go to the control they belong to; the rest is kept only.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control owner;

        internal AppearanceObject(Control owner)
        {
            this.owner = owner;
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public Font Font
        {
            get { return owner.Font; }
            set { owner.Font = value; }
        }

        public Color ForeColor
        {
            get { return owner.ForeColor; }
            set { owner.ForeColor = value; }
        }

        public Color BackColor
        {
            get { return owner.BackColor; }
            set { owner.BackColor = value; }
        }

        public int FontSizeDelta { get; set; }

        public FontStyle FontStyleDelta { get; set; }

        public LinearGradientMode GradientMode { get; set; }

        public Image Image { get; set; }

        public AppearanceOptions Options { get; private set; }

        public TextOptions TextOptions { get; private set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }

        public bool UseForeColor { get; set; }

        public bool UseBackColor { get; set; }

        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>
    /// A vector image for a button; kept only, not drawn (no .resx of 008 holds one).
    /// </summary>
    public class SvgImage
    {
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
