/*
 * Edits the human-readable text settings of a barcode: where the text sits, its alignment and
 * offset, its font file, size and auto-sizing, and whether a checksum is added. LoadData stores
 * the BARCODEINFO, fills five lookups from static display-name dictionaries, takes the
 * BC_PARAMETERS_2W4W from the part of Globals.bcd that matches the barcode type, and pushes its
 * values into the editors. Most edits change only the bc2w4w field and light the Apply button, and
 * ApplyChanges, reached through the Apply or Default button, writes those fields back into
 * Globals.bcd. The checksum box and the IS position lookup write into Globals.bcd at once instead.
 * Get_H turns a font file name into a typeface and style pair, and UpdateFontName turns the pair
 * back into a file name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Designer.Utils;
using BarCodeEngine.Wrapper;

namespace BarCodeEngine.Designer.Controls
{
    public partial class ucHRT : ucBase
    {
        /// <summary>
        /// Barcode description given to LoadData. Its barcode type chooses which part of
        /// Globals.bcd is read and written, and its option flags and checksum indicator decide
        /// which controls are shown.
        /// </summary>
        private BARCODEINFO bi;
        /// <summary>
        /// Working set of text settings that the editors change. ApplyChanges copies six of its
        /// fields into the Globals.bcd part chosen by bi.m_nBarCodeType.
        /// </summary>
        private BC_PARAMETERS_2W4W bc2w4w;

        /// <summary>
        /// Raised by OnApplyPressed only after the changes are in Globals.bcd and the Apply button
        /// has been reset.
        /// </summary>
        public event ApplyPressedEventHandler ApplyPressed;

        /// <summary>
        /// LoadData has to run before the editors are used, because their handlers read bi and
        /// bc2w4w.
        /// </summary>
        public ucHRT()
        {
            InitializeComponent();
        }

        private void ucHRT_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The order matters. bi is stored first because handlers raised while binding call
        /// ActivateFontControls, which reads bi. The lookup sources are filled before any EditValue
        /// is set. bc2w4w must be chosen before BindValuesToControls reads it.
        /// </summary>
        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;

            LoadPositions();
            LoadPositionsIS();
            LoadAlignments();
            LoadTypefaces();
            LoadStyles();

            // Only the RSS, EAN/UCC, 2W and 4W types are handled; any other type throws after the
            // lookups have already been filled.
            switch (bi.m_nBarCodeType)
            {
                case eBarCodeTypes.bct_RSS:
                    bc2w4w = Globals.bcd.m_rss.m_2W4W;
                    break;
                case eBarCodeTypes.bct_EAN_UCC:
                    bc2w4w = Globals.bcd.m_ean_ucc.m_2W4W;
                    break;
                case eBarCodeTypes.bct_2W:
                    bc2w4w = Globals.bcd.m_2w.m_2W4W;
                    break;
                case eBarCodeTypes.bct_4W:
                    bc2w4w = Globals.bcd.m_4w.m_2W4W;
                    break;
                default:
                    throw new NotImplementedException("m_nBarCodeType");
            }

            BindValuesToControls();
        }

        /// <summary>
        /// Assigning editor values here can raise their changed handlers, which write back into
        /// bc2w4w and Globals.bcd and light the Apply button. The closing ShowApply call with false
        /// puts the button back to its idle state.
        /// </summary>
        private void BindValuesToControls()
        {
            // The IS position row depends on the barcode ID, not on bi.m_nBarCodeType; only the
            // iCode and the two Pharmacode IDs listed here count.
            bool bIs4W = Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_iCode || Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_Pharmacode2
                || Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_PharmacodeTwoTrack;

            // When the row is hidden, the lookup keeps whatever value it already had.
            if (bIs4W)
                lePositionIS.EditValue = Globals.bcd.m_4w.m_nDisplayingStyle_IS;

            lblPositionIS.Visible = lePositionIS.Visible = bIs4W;

            leAlignment.EditValue = bc2w4w.m_nJustifyStyle;
            lePosition.EditValue = bc2w4w.m_nDisplayingStyle;
            txtOffset.Value = bc2w4w.m_nJustifyOffset;
            // The font size goes in before the auto-size box is set, because
            // chkAutoSizeFont_CheckedChanged reads txtFontSize.Value when the box turns off.
            txtFontSize.Value = bc2w4w.m_nFontSize;
        
            chkAutoSizeFont.Checked = bc2w4w.m_bAutoSizeFont != 0;
            ShowAutoCtrls();

            //fill Font name
            int fontCode = Get_H(Utils.AppUtils.AsciiBytesToString(bc2w4w.m_szFontName));
            // Get_H puts the style in the hundreds and the typeface code in the units, so the
            // remainder by 10 and the quotient by 100 split them again. For example, ROMAI___.TTF
            // gives 204, which splits into typeface 4 and style 2, and an unmatched name gives
            // 300, which splits into typeface 0 and style 3. The integers are then cast straight
            // to the enums.
            int typeface = fontCode % 10;
            int style = fontCode / 100;

            // leTypeface is set first. On a first load its handler returns because leStyle has no
            // value yet; setting leStyle then calls UpdateFontName with both values and rewrites
            // m_szFontName from the pair.
            leTypeface.EditValue = ((eFontTypeface)typeface);
            leStyle.EditValue = ((eFontStyles)style);

            // The text rows are active whenever the stored position is anything other than
            // ds_None.
            ActivateFontControls(bc2w4w.m_nDisplayingStyle != eDisplayingStyles.ds_None);
        
            // The box ends up checked when m_bAddCheckSum is nonzero or when the
            // eNoCheckSumAccompaniment bit is set in m_nOptions; the bit can only turn it on.
            // Changing Checked writes m_bAddCheckSum back into Globals.bcd.mbcp through
            // chkAddCheckSum_CheckedChanged.
            chkAddCheckSum.Checked = Globals.bcd.mbcp.m_bAddCheckSum != 0;

            var checkSumAccompaniment = Globals.bcd.mbcp.m_nOptions & (int)eOptions.eNoCheckSumAccompaniment;
            if (checkSumAccompaniment > 0)
                chkAddCheckSum.Checked |= checkSumAccompaniment > 0;

            Globals.ShowApply(btnApply, false, this);
        }

        /// <summary>
        /// Shows or hides the font, alignment and offset rows together. bShow comes from the
        /// caller, but it is forced to false when bi has the extended EAN-UCC128 FUNC1 option; in
        /// that case the position lookup is also disabled, so the position cannot be changed.
        /// </summary>
        private void ActivateFontControls(bool bShow)
        {
            //WE DON'T SUPPORT font changes for EAN-128
            if ((bi.m_nOptions & (int)eBIOptions.BI_EXTENDED_EAN_UCC128_FUNC1) > 0)
            {
                bShow = false;
                lePosition.Enabled = false;
            }
            else
                lePosition.Enabled = true;

            lblTypeface.Visible = bShow;
            leTypeface.Visible = bShow;
            lblStyle.Visible = bShow;
            leStyle.Visible = bShow;
            chkAutoSizeFont.Visible = bShow;
            txtOffset.Visible = bShow;
            lblOffset.Visible = bShow;
            lblAlignment.Visible = bShow;
            leAlignment.Visible = bShow;

            // Runs after the rows above are set, so it can hide the offset again for centred
            // alignment or the IDs it lists, even when bShow is true.
            ShowOrHideOffsetControls(bShow);

            if (bShow)
            {
                eCheckSumIndicator checkSumIndicatorType = bi.m_nCheckSumIndicator;

                // The checksum box appears for ci_MustHave, or for
                // ci_MayHave when m_bCheckSum is set. It never appears when
                // BI_INCLUDE_CHECK_SUM is set or the barcode is PDF417.
                bool bShowCsChk = checkSumIndicatorType == eCheckSumIndicator.ci_MustHave;

                if (!bShowCsChk)
                    bShowCsChk = ((checkSumIndicatorType == eCheckSumIndicator.ci_MayHave) && Globals.bcd.mbcp.m_bCheckSum != 0);

                bool bHideCS = (bi.m_nOptions & (int)eBIOptions.BI_INCLUDE_CHECK_SUM) > 0;

                if (Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_PDF || Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_PDFTruncated)
                {
                    //Added to remove the Add checksum option from PDF417
                    bHideCS = true;
                }

                chkAddCheckSum.Visible = bShowCsChk && !bHideCS;

                // Sets the font-size spinner from the auto-size box, because the spinner is not
                // among the rows set above.
                ShowAutoCtrls();
            }
            else
            {
                // With text off, both the size spinner and the checksum box are hidden, whatever
                // their own settings are.
                txtFontSize.Visible = bShow;
                chkAddCheckSum.Visible = bShow;
            }
        }

        /// <summary>
        /// The offset rows are hidden whenever the alignment in bc2w4w is centred or the barcode ID
        /// is one of those listed. Otherwise they are shown when bShow is true and left alone when
        /// it is false, which relies on ActivateFontControls having hidden them already.
        /// </summary>
        private void ShowOrHideOffsetControls(bool bShow)
        {
            if (bc2w4w.m_nJustifyStyle == eJustifyStyle.js_Center ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_MX ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_DM ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_QRCode ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_MicroQRCode ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_RectMicroQRCode ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_Aztec ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_AztecRuneCode ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_PDF ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_PDFTruncated ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_iCodeTriopticCode ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_PharmacodeTwoTrackInverse ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_CompactCodablockF ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_PharmacodeTwoTrack ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_Pharmacode2 ||
                Globals.bcd.mbcp.m_nBarCodeID == eBarCodeIDs.bid_iCode)
            {
                lblOffset.Visible = false;
                txtOffset.Visible = false;
                return;
            }

            if (bShow)
            {
                lblOffset.Visible = true;
                txtOffset.Visible = true;
            }
        }

        /// <summary>
        /// The spinner only applies to a fixed size, so it is hidden while auto-sizing is checked.
        /// </summary>
        private void ShowAutoCtrls()
        {
            txtFontSize.Visible = !chkAutoSizeFont.Checked;
        }

        /// <summary>
        /// Maps display text to the stored value for the position lookup. The designer sets
        /// DisplayMember to Key and ValueMember to Value, so the lookup's EditValue is the enum.
        /// The keys come from resources, and two equal strings in one dictionary would make the
        /// static initialisation throw.
        /// </summary>
        private static Dictionary<string, eDisplayingStyles> positions = new Dictionary<string, eDisplayingStyles> 
        { 
            { Properties.Resources.No, eDisplayingStyles.ds_None },
            { Properties.Resources.Above, eDisplayingStyles.ds_Above },
            { Properties.Resources.Embedded, eDisplayingStyles.ds_Embedded },
            { Properties.Resources.HalfEmbedded, eDisplayingStyles.ds_HalfEmbedded },
            { Properties.Resources.Under, eDisplayingStyles.ds_Under } 
        };

        /// <summary>
        /// Same shape for the IS position lookup. It reuses the No string and adds a Default entry.
        /// </summary>
        private static Dictionary<string, eDisplayingStyles_IS> positionsIS = new Dictionary<string, eDisplayingStyles_IS> 
        { 
            { Properties.Resources.No, eDisplayingStyles_IS.isl_No },
            { Properties.Resources.Above1, eDisplayingStyles_IS.isl_Above },
            { Properties.Resources.Under1, eDisplayingStyles_IS.isl_Below },
            { Properties.Resources.Default, eDisplayingStyles_IS.isl_Default}
        };

        private static Dictionary<string, eJustifyStyle> alignment = new Dictionary<string, eJustifyStyle> 
        { 
            { Properties.Resources.Center, eJustifyStyle.js_Center },
            { Properties.Resources.Left, eJustifyStyle.js_Left },
            { Properties.Resources.Right, eJustifyStyle.js_Right },
        };

        /// <summary>
        /// Typeface names. Only the Courier key comes from resources; the other five keys are fixed
        /// strings.
        /// </summary>
        private static Dictionary<string, eFontTypeface> typefaces = new Dictionary<string, eFontTypeface> 
        { 
            { Properties.Resources.CourierDefault, eFontTypeface.ft_Courier }, 
            { "Roman", eFontTypeface.ft_CG_Times },
            { "SM Gothic", eFontTypeface.ft_LetterGothic }, 
            { "OCRB", eFontTypeface.ft_OCR_B },
            { "SMUnit", eFontTypeface.ft_Univers },
            { "SMUnit Condensed", eFontTypeface.ft_UniversCondensed } 
        };

        /// <summary>
        /// Style names. fs_Bold and fs_Bold_Def are separate entries, although UpdateFontName maps
        /// both to the same bold file.
        /// </summary>
        private static Dictionary<string, eFontStyles> styles = new Dictionary<string, eFontStyles> 
        { 
            { Properties.Resources.Bold, eFontStyles.fs_Bold },
            { Properties.Resources.BoldDefault, eFontStyles.fs_Bold_Def },
            { Properties.Resources.BoldItalic, eFontStyles.fs_BoldItalic },
            { Properties.Resources.Italic, eFontStyles.fs_Italic },
            { Properties.Resources.Regular, eFontStyles.fs_Regular } 
        };

        /// <summary>
        /// Each loader projects its dictionary into anonymous objects whose Key and Value
        /// properties match the DisplayMember and ValueMember names set in the designer.
        /// </summary>
        private void LoadPositions()
        {
            lePosition.Properties.DataSource = positions.Select(x => new { x.Key, x.Value });
        }

        private void LoadPositionsIS()
        {
            lePositionIS.Properties.DataSource = positionsIS.Select(x => new { x.Key, x.Value });
        }

        private void LoadAlignments()
        {
            leAlignment.Properties.DataSource = alignment.Select(x => new { x.Key, x.Value });
        }

        private void LoadTypefaces()
        {
            leTypeface.Properties.DataSource = typefaces.Select(x => new { x.Key, x.Value });
        }

        private void LoadStyles()
        {
            leStyle.Properties.DataSource = styles.Select(x => new { x.Key, x.Value });
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Writes the six edited fields of bc2w4w into the 2W4W block of the Globals.bcd part that
        /// matches the barcode type. It reads that part into a local, changes it and assigns it
        /// back. The IS position and the checksum flag are not written here, because their handlers
        /// already update Globals.bcd. Types other than the four handled throw.
        /// </summary>
        public override void ApplyChanges()
        {
            switch (bi.m_nBarCodeType)
            {
                case eBarCodeTypes.bct_RSS:
                    var bcdRss = Globals.bcd.m_rss;
                    bcdRss.m_2W4W.m_bAutoSizeFont = bc2w4w.m_bAutoSizeFont;
                    bcdRss.m_2W4W.m_nDisplayingStyle = bc2w4w.m_nDisplayingStyle;
                    bcdRss.m_2W4W.m_nFontSize = bc2w4w.m_nFontSize;
                    bcdRss.m_2W4W.m_nJustifyOffset = bc2w4w.m_nJustifyOffset;
                    bcdRss.m_2W4W.m_nJustifyStyle = bc2w4w.m_nJustifyStyle;
                    bcdRss.m_2W4W.m_szFontName = bc2w4w.m_szFontName;
                    Globals.bcd.m_rss = bcdRss;
                    break;
                case eBarCodeTypes.bct_EAN_UCC:
                    var bcdEanUcc = Globals.bcd.m_ean_ucc;
                    bcdEanUcc.m_2W4W.m_bAutoSizeFont = bc2w4w.m_bAutoSizeFont;
                    bcdEanUcc.m_2W4W.m_nDisplayingStyle = bc2w4w.m_nDisplayingStyle;
                    bcdEanUcc.m_2W4W.m_nFontSize = bc2w4w.m_nFontSize;
                    bcdEanUcc.m_2W4W.m_nJustifyOffset = bc2w4w.m_nJustifyOffset;
                    bcdEanUcc.m_2W4W.m_nJustifyStyle = bc2w4w.m_nJustifyStyle;
                    bcdEanUcc.m_2W4W.m_szFontName = bc2w4w.m_szFontName;
                    Globals.bcd.m_ean_ucc = bcdEanUcc;
                    break;
                case eBarCodeTypes.bct_2W:
                    var bcd2w = Globals.bcd.m_2w;
                    bcd2w.m_2W4W.m_bAutoSizeFont = bc2w4w.m_bAutoSizeFont;
                    bcd2w.m_2W4W.m_nDisplayingStyle = bc2w4w.m_nDisplayingStyle;
                    bcd2w.m_2W4W.m_nFontSize = bc2w4w.m_nFontSize;
                    bcd2w.m_2W4W.m_nJustifyOffset = bc2w4w.m_nJustifyOffset;
                    bcd2w.m_2W4W.m_nJustifyStyle = bc2w4w.m_nJustifyStyle;
                    bcd2w.m_2W4W.m_szFontName = bc2w4w.m_szFontName;
                    Globals.bcd.m_2w = bcd2w;
                    break;
                case eBarCodeTypes.bct_4W:
                    var bcd4w = Globals.bcd.m_4w;
                    bcd4w.m_2W4W.m_bAutoSizeFont = bc2w4w.m_bAutoSizeFont;
                    bcd4w.m_2W4W.m_nDisplayingStyle = bc2w4w.m_nDisplayingStyle;
                    bcd4w.m_2W4W.m_nFontSize = bc2w4w.m_nFontSize;
                    bcd4w.m_2W4W.m_nJustifyOffset = bc2w4w.m_nJustifyOffset;
                    bcd4w.m_2W4W.m_nJustifyStyle = bc2w4w.m_nJustifyStyle;
                    bcd4w.m_2W4W.m_szFontName = bc2w4w.m_szFontName;
                    Globals.bcd.m_4w = bcd4w;
                    break;
                default:
                    throw new NotImplementedException("m_nBarCodeType");
            } 
        }

        /// <summary>
        /// This order lets ApplyPressed subscribers see Globals.bcd already updated and the Apply
        /// button already reset.
        /// </summary>
        protected virtual void OnApplyPressed(EventArgs e)
        {
            ApplyChanges();
            Globals.ShowApply(btnApply, false, this);
            if (ApplyPressed != null)
                ApplyPressed.Invoke(this, e); 
        }

        /// <summary>
        /// Compares for equality by lower-casing both strings, so cour.ttf matches COUR.TTF. A null
        /// argument throws NullReferenceException.
        /// </summary>
        public static bool CompareStringsNCS(string value1, string value2)
        {
            return value1.ToLower().Equals(value2.ToLower());
        }

        /// <summary>
        /// Maps a font file name to 100 times a style number plus a typeface number; nWT stays 0,
        /// so the units digit is the typeface. Bold files leave nStyle at 0 and Courier files leave
        /// nfonttype at 0, so COURBD.TTF gives 0 and SMGOB___.TTF gives 1. SMUNCBI_.TTF sets 3 and
        /// 4, which gives 403.
        /// </summary>
        public static int Get_H(string szFontFileName)
        {
            int nfonttype = 0;
            int nWT = 0;
            int nStyle = 0;

            // The checks run in order and the first match wins; each file name appears only once.
            if (CompareStringsNCS(szFontFileName, "COUR.TTF"))
            {
                //No change in nfonttype
                nStyle = 1;
            }
            else if (CompareStringsNCS(szFontFileName, "COURBD.TTF"))
            {
                //No change in nfonttype
                nStyle = 0;
            }
            else if (CompareStringsNCS(szFontFileName, "COURBI.TTF"))
            {
                //No change in nfonttype
                nStyle = 4;
            }
            else if (CompareStringsNCS(szFontFileName, "COURI.TTF"))
            {
                //No change in nfonttype
                nStyle = 2;
            }
            else if (CompareStringsNCS(szFontFileName, "SMGOTHIC.TTF"))
            {
                nfonttype = 1;
                nStyle = 1;
            }
            else if (CompareStringsNCS(szFontFileName, "SMGOB___.TTF"))
            {
                nfonttype = 1;
                //No change in nStyle
            }
            else if (CompareStringsNCS(szFontFileName, "SMGOI___.TTF"))
            {
                nfonttype = 1;
                nStyle = 2;
            }
            else if (CompareStringsNCS(szFontFileName, "SMGOBI__.TTF"))
            {
                nfonttype = 1;
                nStyle = 4;
            }
            else if (CompareStringsNCS(szFontFileName, "OCR-B.TTF"))
            {
                nfonttype = 5;
                //No change in nStyle
            }
            else if (CompareStringsNCS(szFontFileName, "ROMAN___.TTF"))
            {
                nfonttype = 4;
                nStyle = 1;
            }
            else if (CompareStringsNCS(szFontFileName, "ROMAB___.TTF"))
            {
                nfonttype = 4;
                //No change in nStyle
            }
            else if (CompareStringsNCS(szFontFileName, "ROMAI___.TTF"))
            {
                nfonttype = 4;
                nStyle = 2;
            }
            else if (CompareStringsNCS(szFontFileName, "ROMABI__.TTF"))
            {
                nfonttype = 4;
                nStyle = 4;
            }
            else if (CompareStringsNCS(szFontFileName, "SMUNM___.TTF"))
            {
                nfonttype = 2;
                nStyle = 1;
            }
            else if (CompareStringsNCS(szFontFileName, "SMUNB___.TTF"))
            {
                nfonttype = 2;
                //No change in nStyle
            }
            else if (CompareStringsNCS(szFontFileName, "SMUNMI__.TTF"))
            {
                nfonttype = 2;
                nStyle = 2;
            }
            else if (CompareStringsNCS(szFontFileName, "SMUNBI__.TTF"))
            {
                nfonttype = 2;
                nStyle = 4;
            }
            else if (CompareStringsNCS(szFontFileName, "SMUNCM__.TTF"))
            {
                nfonttype = 3;
                nStyle = 1;
            }
            else if (CompareStringsNCS(szFontFileName, "SMUNCB__.TTF"))
            {
                nfonttype = 3;
                //No change in nStyle 
            }
            else if (CompareStringsNCS(szFontFileName, "SMUNCMI_.TTF"))
            {
                nfonttype = 3;
                nStyle = 2;
            }
            else if (CompareStringsNCS(szFontFileName, "SMUNCBI_.TTF"))
            {
                nfonttype = 3;
                nStyle = 4;
            }
            else
            {
                // Any name not listed above lands here, and this is the only branch that gives
                // style 3.
                nfonttype = 0;
                nStyle = 3;
            }

            return 100 * nStyle + nWT + nfonttype;
        }

        /// <summary>
        /// Storing the new position re-runs ActivateFontControls so the font rows follow whether
        /// text is shown. EditValue is unboxed straight to the enum, so a null value would throw.
        /// </summary>
        private void lePosition_EditValueChanged(object sender, EventArgs e)
        {
            bc2w4w.m_nDisplayingStyle = ((eDisplayingStyles)lePosition.EditValue);
            ActivateFontControls(bc2w4w.m_nDisplayingStyle != eDisplayingStyles.ds_None);
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// The offset rows depend on the alignment, so they are re-evaluated at once. Passing true
        /// shows them unless the alignment is centred or the ID is excluded.
        /// </summary>
        private void leAlignment_EditValueChanged(object sender, EventArgs e)
        {
            bc2w4w.m_nJustifyStyle = ((eJustifyStyle)leAlignment.EditValue);

            ShowOrHideOffsetControls(true);
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// The designer limits the spinner to whole numbers up to 300, and the value is converted
        /// to an int for the stored offset.
        /// </summary>
        private void txtOffset_EditValueChanged(object sender, EventArgs e)
        {
            bc2w4w.m_nJustifyOffset = Convert.ToInt32(txtOffset.Value);
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// When auto-size turns off, the spinner's current value is saved as the size, because
        /// txtFontSize_EditValueChanged only fires when the value changes. When auto-size turns on,
        /// the stored size is left as it was. The Apply button is lit by
        /// chkAutoSizeFont_EditValueChanged, not here.
        /// </summary>
        private void chkAutoSizeFont_CheckedChanged(object sender, EventArgs e)
        {
            bc2w4w.m_bAutoSizeFont = chkAutoSizeFont.Checked?1:0;

            if (!chkAutoSizeFont.Checked)
                bc2w4w.m_nFontSize = Convert.ToInt32(txtFontSize.Value);

            ShowAutoCtrls();
        }

        /// <summary>
        /// Unlike most settings, the checksum flag goes straight into Globals.bcd.mbcp without
        /// waiting for Apply. The handler reads mbcp into a local, changes it and assigns it back.
        /// </summary>
        private void chkAddCheckSum_CheckedChanged(object sender, EventArgs e)
        {
            BC_PARAMETERS bcp = Globals.bcd.mbcp;
            bcp.m_bAddCheckSum = chkAddCheckSum.Checked ? 1 : 0;
            Globals.bcd.mbcp = bcp;
        }

        /// <summary>
        /// The IS position is also written into Globals.bcd.m_4w at once, yet it still lights the
        /// Apply button.
        /// </summary>
        private void lePositionIS_EditValueChanged(object sender, EventArgs e)
        {
            var bcd4w = Globals.bcd.m_4w;
            bcd4w.m_nDisplayingStyle_IS = ((eDisplayingStyles_IS)lePositionIS.EditValue);
            Globals.bcd.m_4w = bcd4w;
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// The font file needs both typeface and style, so nothing happens until the style lookup
        /// has a value. When it does, m_szFontName is rewritten in place.
        /// </summary>
        private void leTypeface_EditValueChanged(object sender, EventArgs e)
        {
            if (leStyle.EditValue == null)
                return;

            UpdateFontName(ref bc2w4w.m_szFontName, ((eFontTypeface)leTypeface.EditValue),
                ((eFontStyles)leStyle.EditValue));
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// Mirrors the typeface handler: it waits for a typeface before rebuilding the file name.
        /// </summary>
        private void leStyle_EditValueChanged(object sender, EventArgs e)
        {
            if (leTypeface.EditValue == null)
                return;

            UpdateFontName(ref bc2w4w.m_szFontName, ((eFontTypeface)leTypeface.EditValue),
                ((eFontStyles)leStyle.EditValue));
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// The designer limits the spinner to whole numbers from 1 to 300. The size is stored even
        /// while auto-size is on.
        /// </summary>
        private void txtFontSize_EditValueChanged(object sender, EventArgs e)
        {
            bc2w4w.m_nFontSize = Convert.ToInt32(txtFontSize.Value);
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// Builds the font file name for a typeface and style. In each typeface's switch, fs_Bold,
        /// fs_Bold_Def and any unlisted style all fall to the bold file. OCR-B has one file for
        /// every style, and an unlisted typeface keeps the starting name COURBD.TTF.
        /// </summary>
        private void UpdateFontName(ref byte[] byteArray, eFontTypeface typeface, eFontStyles style)
        {
            string newName = "COURBD.TTF";
            switch (typeface)
            {
                case eFontTypeface.ft_Courier:
                    switch (style)
                    {
                        case eFontStyles.fs_Regular:
                            newName = "COUR.TTF";
                            break;
                        default:
                        case eFontStyles.fs_Bold_Def:
                            newName = "COURBD.TTF";
                            break;
                        case eFontStyles.fs_BoldItalic:
                            newName = "COURBI.TTF";
                            break;
                        case eFontStyles.fs_Italic:
                            newName = "COURI.TTF";
                            break;
                    }
                    break;
                case eFontTypeface.ft_LetterGothic:
                    switch (style)
                    {
                        case eFontStyles.fs_Regular:
                            newName = "SMGOTHIC.TTF";
                            break;
                        default:
                        case eFontStyles.fs_Bold_Def:
                            newName = "SMGOB___.TTF";
                            break;
                        case eFontStyles.fs_BoldItalic:
                            newName = "SMGOBI__.TTF";
                            break;
                        case eFontStyles.fs_Italic:
                            newName = "SMGOI___.TTF";
                            break;
                    }
                    break;
                case eFontTypeface.ft_OCR_B:
                    newName = "OCR-B.TTF";
                    break;
                case eFontTypeface.ft_CG_Times:
                    switch (style)
                    {
                        case eFontStyles.fs_Regular:
                            newName = "ROMAN___.TTF";
                            break;
                        default:
                        case eFontStyles.fs_Bold_Def:
                            newName = "ROMAB___.TTF";
                            break;
                        case eFontStyles.fs_BoldItalic:
                            newName = "ROMABI__.TTF";
                            break;
                        case eFontStyles.fs_Italic:
                            newName = "ROMAI___.TTF";
                            break;
                    }
                    break;
                case eFontTypeface.ft_Univers:
                    switch (style)
                    {
                        case eFontStyles.fs_Regular:
                            newName = "SMUNM___.TTF";
                            break;
                        default:
                        case eFontStyles.fs_Bold_Def:
                            newName = "SMUNB___.TTF";
                            break;
                        case eFontStyles.fs_BoldItalic:
                            newName = "SMUNBI__.TTF";
                            break;
                        case eFontStyles.fs_Italic:
                            newName = "SMUNMI__.TTF";
                            break;
                    }
                    break;
                case eFontTypeface.ft_UniversCondensed:
                    switch (style)
                    {
                        case eFontStyles.fs_Regular:
                            newName = "SMUNCM__.TTF";
                            break;
                        default:
                        case eFontStyles.fs_Bold_Def:
                            newName = "SMUNCB__.TTF";
                            break;
                        case eFontStyles.fs_BoldItalic:
                            newName = "SMUNCBI_.TTF";
                            break;
                        case eFontStyles.fs_Italic:
                            newName = "SMUNCMI_.TTF";
                            break;
                    }
                    break;
            }

            // Copies one ASCII byte per character over the start of the existing buffer and stops
            // at the buffer length. A name longer than the buffer is cut and gets no terminator.
            // In a 16-byte buffer, COUR.TTF fills bytes 0 to 7, byte 8 becomes 0, and the later
            // bytes are left as they were.
            for (int i = 0; i < Math.Min(newName.Length, byteArray.Length); i++)
                byteArray[i] = (byte)newName[i];

            if (newName.Length < byteArray.Length)
                byteArray[newName.Length] = 0;
        }

        /// <summary>
        /// Loads the defaults for this barcode ID and applies them at once. If GetDefaultParameters
        /// fails, a warning is shown and nothing in Globals.bcd or bc2w4w changes.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // The type passed is bct_Unknown. The data used below comes from GetDefaultParameters.
            BARCODEDATA bcd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
            if (!Globals.bce.GetDefaultParameters(ref bcd, bi.m_nBarCodeID))
            {
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            BC_PARAMETERS_2W4W bc2w4wLocal;
            switch (bi.m_nBarCodeType)
            {
                case eBarCodeTypes.bct_RSS:
                    bc2w4wLocal = bcd.m_rss.m_2W4W;
                    break;
                case eBarCodeTypes.bct_EAN_UCC:
                    bc2w4wLocal = bcd.m_ean_ucc.m_2W4W;
                    break;
                case eBarCodeTypes.bct_2W:
                    bc2w4wLocal = bcd.m_2w.m_2W4W;
                    break;
                // For 4W, the default IS position is written straight into Globals.bcd.m_4w, the
                // same way lePositionIS_EditValueChanged stores it.
                case eBarCodeTypes.bct_4W:
                    bc2w4wLocal = bcd.m_4w.m_2W4W;
                    var bcd4w = Globals.bcd.m_4w;
                    bcd4w.m_nDisplayingStyle_IS = bcd.m_4w.m_nDisplayingStyle_IS;
                    Globals.bcd.m_4w = bcd4w;
                    break;
                default:
                    throw new NotImplementedException("m_nBarCodeType");
            }

            // Only these six fields are taken from the defaults; the checksum flag in
            // Globals.bcd.mbcp stays as it is.
            bc2w4w.m_bAutoSizeFont = bc2w4wLocal.m_bAutoSizeFont;
            bc2w4w.m_nDisplayingStyle = bc2w4wLocal.m_nDisplayingStyle;
            bc2w4w.m_nFontSize = bc2w4wLocal.m_nFontSize;
            bc2w4w.m_nJustifyOffset = bc2w4wLocal.m_nJustifyOffset;
            bc2w4w.m_nJustifyStyle = bc2w4wLocal.m_nJustifyStyle;
            bc2w4w.m_szFontName = bc2w4wLocal.m_szFontName;

            // Rebinding refreshes the editors from the new values and resets Apply. OnApplyPressed
            // then commits the values to Globals.bcd and raises ApplyPressed.
            BindValuesToControls();
            OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// This handler only lights Apply; the flag itself is stored by
        /// chkAddCheckSum_CheckedChanged.
        /// </summary>
        private void chkAddCheckSum_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void chkAutoSizeFont_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }
    }
}
