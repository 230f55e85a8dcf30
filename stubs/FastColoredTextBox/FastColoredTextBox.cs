// Plain stand-in for the FastColoredTextBox text editor that the barcode designer (008) uses for its text
// to encode, written from the designer's callers (frmWizard): only the members it uses, on a Windows Forms
// RichTextBox. The settings frmWizard makes for the editor's own drawing are kept only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public enum TextAreaBorderType { None, Single }

    /// <summary>
    /// A text box that raises TextChanged, with the range of the change, on every change of its text.
    /// Styles put on parts of the text show in their colours and font.
    /// </summary>
    public class FastColoredTextBox : RichTextBox, ISupportInitialize
    {
        private TextAreaBorderType textAreaBorder;

        public new event EventHandler<TextChangedEventArgs> TextChanged;

        /// <summary>
        /// The text stands on a grid of CharWidth by CharHeight, so the editor's font is a fixed-width
        /// one (its bold takes the same width, which the box's layout under Mono needs).
        /// </summary>
        public FastColoredTextBox()
        {
            Font = new Font(FontFamily.GenericMonospace, 9.75f);
        }

        public bool AllowMacroRecording { get; set; }

        public char[] AutoCompleteBracketsList { get; set; }

        public Brush BackBrush { get; set; }

        public int CharHeight { get; set; }

        public int CharWidth { get; set; }

        public Color DisabledColor { get; set; }

        public bool IsReplaceMode { get; set; }

        public Padding Paddings { get; set; }

        /// <summary>
        /// The colour of the selection mark; kept only (it is not the colour of the selected text).
        /// </summary>
        public new Color SelectionColor { get; set; }

        public ServiceColors ServiceColors { get; set; }

        public bool ShowLineNumbers { get; set; }

        public TextAreaBorderType TextAreaBorder
        {
            get { return textAreaBorder; }
            set
            {
                textAreaBorder = value;
                BorderStyle = value == TextAreaBorderType.Single ? BorderStyle.FixedSingle : BorderStyle.None;
            }
        }

        public int Zoom { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        /// <summary>
        /// The changed range is the whole text, which holds the part that changed.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            TextChanged?.Invoke(this, new TextChangedEventArgs(new Range(this, 0, Text.Length)));
        }

        /// <summary>
        /// Puts the style's colours and font on a part of the text, or takes them off (back to the box's
        /// own), keeping the caret and selection where they were.
        /// </summary>
        internal void ApplyStyle(int start, int length, TextStyle style, bool on)
        {
            int selectionStart = SelectionStart, selectionLength = SelectionLength;
            Select(start, length);
            var fore = style.ForeBrush as SolidBrush;
            var back = style.BackgroundBrush as SolidBrush;
            if (fore != null)
                base.SelectionColor = on ? fore.Color : ForeColor;
            if (back != null)
                SelectionBackColor = on ? back.Color : BackColor;
            SelectionFont = on ? new Font(Font, style.FontStyle) : Font;
            Select(selectionStart, selectionLength);
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        internal TextChangedEventArgs(Range changedRange)
        {
            ChangedRange = changedRange;
        }

        public Range ChangedRange { get; private set; }
    }

    /// <summary>
    /// A part of the text of a FastColoredTextBox, from start up to end.
    /// </summary>
    public class Range
    {
        private readonly FastColoredTextBox tb;
        private readonly int start, end;

        internal Range(FastColoredTextBox tb, int start, int end)
        {
            this.tb = tb;
            this.start = start;
            this.end = end;
        }

        /// <summary>
        /// Takes the style's colours and font off the whole range.
        /// </summary>
        public void ClearStyle(Style style)
        {
            var textStyle = style as TextStyle;
            if (textStyle != null && end > start)
                tb.ApplyStyle(start, end - start, textStyle, false);
        }

        /// <summary>
        /// Puts the style on each match of the regular expression in the range's text.
        /// </summary>
        public void SetStyle(Style style, string regexPattern)
        {
            var textStyle = style as TextStyle;
            if (textStyle == null)
                return;
            foreach (Match match in Regex.Matches(tb.Text.Substring(start, end - start), regexPattern))
            {
                if (match.Length > 0)
                    tb.ApplyStyle(start + match.Index, match.Length, textStyle, true);
            }
        }
    }

    public abstract class Style
    {
    }

    /// <summary>
    /// Text in the colour of ForeBrush on the colour of BackgroundBrush (either may be null: the box's
    /// own), in the box's font with FontStyle.
    /// </summary>
    public class TextStyle : Style
    {
        public TextStyle(Brush foreBrush, Brush backgroundBrush, FontStyle fontStyle)
        {
            ForeBrush = foreBrush;
            BackgroundBrush = backgroundBrush;
            FontStyle = fontStyle;
        }

        public Brush ForeBrush { get; private set; }

        public Brush BackgroundBrush { get; private set; }

        public FontStyle FontStyle { get; private set; }
    }

    /// <summary>
    /// The colours of the editor's own marks (kept only); frmWizard's .resx holds one serialized.
    /// </summary>
    [Serializable]
    public class ServiceColors
    {
    }
}
