/*
 * Runs a dialog in which the user picks a barcode type, edits its options and text, sees a live
 * preview, and gets back the settings as a string. All state is held in Globals.bcd, the current
 * parameter record, and every change goes through the engine Globals.bce. Load starts the engine,
 * fills the lookup lists, parses any incoming parameter string, and then shows the selected type
 * with only the option pages that type uses. Nearly every handler edits Globals.bcd and then calls
 * PreviewBarCode, which renders the image, shows the engine error and prints the size. Save
 * serializes the record into BarCodeParameters; closing the form, by any route, disposes Globals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BarCodeEngine.Designer.Controls;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Designer.Properties;
using BarCodeEngine.Designer.Utils;
using BarCodeEngine.Wrapper;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using FastColoredTextBoxNS;

namespace BarCodeEngine.Designer
{
    public partial class frmWizard : XtraForm
    {
        /// <summary>
        /// Holds the incoming parameter string until load, and after a successful save holds the
        /// new one. The caller reads the result here, because the constructor's ref argument is
        /// only read.
        /// </summary>
        public string BarCodeParameters { get; set; }

        /// <summary>
        /// Passed to Globals.InitializeBCE in frmWizard_Load; they are not used again after that.
        /// </summary>
        private string BceFontsPath = "";
        private string BcePassword = "";
        private string AppId = "";
        private bool ShowAdvanceOptions = false;

        /// <summary>
        /// Starts true so that text events raised while InitializeComponent wires up the form do
        /// not call PreviewBarCode before the engine exists. DisplayTexts also sets it while it
        /// writes text, so a programmatic refresh does not untick the default-text box.
        /// </summary>
        private bool LockTextChange = true;
        /// <summary>
        /// Stays true until the very end of frmWizard_Load, so the resolution and rotation combos
        /// ignore their own events while the form is being filled. After load they are not guarded
        /// by FormLoaded.
        /// </summary>
        private bool LockComboBox = true;
        /// <summary>
        /// Gates the list, units, checksum and default-text handlers. UpdateOptions also drops it
        /// briefly while it pushes record values into the controls.
        /// </summary>
        private bool FormLoaded = false;

        private FastColoredTextBoxNS.TextStyle blueStyle = new FastColoredTextBoxNS.TextStyle(new SolidBrush(Color.Blue), null, FontStyle.Bold);

        /// <summary>
        /// Token names joined with "|" so that FastColoredTextBox's SetStyle reads them as the
        /// alternatives of one regular expression.
        /// </summary>
        private string HighlightedItems = "";

        /// <summary>
        /// Calls only InitializeComponent, so LockTextChange stays true and the engine settings
        /// stay empty.
        /// </summary>
        private frmWizard()
        {
            InitializeComponent();
        }

        public frmWizard(string bceFontsPath, string szAppId, string bcePassword, ref string barCodeParameters, bool showAdvanceOptions)
        {
            BceFontsPath = bceFontsPath;
            BarCodeParameters = barCodeParameters;
            ShowAdvanceOptions = showAdvanceOptions;
            BcePassword = bcePassword;
            AppId = szAppId;

            // Built before InitializeComponent so the pattern is ready before the text box can
            // raise any TextChanged.
            HighlightedItems = String.Join("|", GlobalConsts.allControlTokens.Keys);

            InitializeComponent();

            // Text edits reach the preview only from this point on.
            LockTextChange = false;
        }

        private void frmWizard_Load(object sender, EventArgs e)
        {
            // Must come first, because every later step calls Globals.bce.
            Globals.InitializeBCE(BceFontsPath, AppId, BcePassword);

            LoadControlChars();
            LoadFuntionChars();
            LoadUnits();

            LoadResources();

            // The list has to be bound before LoadInitalBarCodeParameter can select an entry by
            // its BARCODEINFO value.
            LoadBarCodeList();

            // While this runs FormLoaded is still false, so the SelectedValue and checkbox changes
            // it makes fire handlers that return at once.
            bool parametersLoaded = LoadInitalBarCodeParameter();

            FormLoaded = true;

            // If a parameter string was parsed, false keeps the parsed record. Otherwise the
            // selected type's defaults are fetched.
            BarCodeListChanged(!parametersLoaded);

            LockComboBox = false;
        }

        private void LoadResources()
        {
            tabBCList.Caption = Resources.BarCodesList;
            tab2W.Caption = Resources.WBarCodes;
            tab4W.Caption = Resources.WBarCodes1;
            tabHRT.Caption = Resources.HumanReadableText;
            tabAdvancedOptions.Caption = Resources.AdvancedOptions;
            tab4S.Caption = Resources.SBarCodes;
            tabText.Caption = Resources.TextToEncode;
            tabTextHybrid.Caption = Resources.TextToEncodeLinearBarCodeForHybridBarCodes;
        }

        /// <summary>
        /// Returns true only when a non-empty string parses. Empty input ticks the default-text box
        /// and leaves the record untouched. A parse failure shows the engine error.
        /// </summary>
        private bool LoadInitalBarCodeParameter()
        {
            if (String.IsNullOrEmpty(BarCodeParameters))
            {
                chkGetDefaultText.Checked = true;
                return false; // no starting barcode parameter
            }

            var tmpBcd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
            var bcdDef = new BARCODEDATA(eBarCodeTypes.bct_Unknown);

            if (Globals.bce.ReadBCParametersFromString(ref tmpBcd, BarCodeParameters))
            {
                Globals.bcd = tmpBcd;

                // A second, default record for the same barcode ID exists only to supply the
                // default texts that the loaded texts are compared with.
                Globals.bce.GetDefaultParameters(ref bcdDef, tmpBcd.mbcp.m_nBarCodeID);
                string szText = Globals.bce.GetEncodingText(bcdDef);
                string szTextHybrid = Globals.bce.GetEncodingTextHybrid(bcdDef);

                BARCODEINFO barCodeInfo = Globals.bce.GetBarCodeInfoFromID(tmpBcd.mbcp.m_nBarCodeID);

                DisplayTexts();

                // The default-text box starts ticked only when both loaded texts match the
                // defaults, so a custom text is not overwritten on the next type switch.
                chkGetDefaultText.Checked = (fctb.Text.Equals(szText) && txtTextHybrid.Text.Equals(szTextHybrid));
                lstBarCodeList.SelectedValue = barCodeInfo;
                return true;
            }

            ShowBceError();
            return false;
        }

        private void frmWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.Dispose();
        }

        private void lstBarCodeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!FormLoaded)
                return;

            BarCodeListChanged(true);
        }

        /// <summary>
        /// Refreshes everything for the selected list entry. With getDefaultParams false, the
        /// record already in Globals.bcd is kept.
        /// </summary>
        private void BarCodeListChanged(bool getDefaultParams)
        {
            if (lstBarCodeList.SelectedIndex < 0)
            {
                ShowBceError();
                return;
            }

            BARCODEINFO info = (BARCODEINFO)lstBarCodeList.SelectedValue;

            this.Text = String.Format(Resources.BarCodeDesignerX0, info.m_szBarCodeName);

            if (getDefaultParams)
            {
                if (!Globals.bce.GetDefaultParameters(ref Globals.bcd, info.m_nBarCodeID))
                {
                    ShowBceError();
                    return;
                }
                // Fresh defaults make any pending edits from the option pages meaningless, so they
                // are dropped.
                Globals.Modifications.Clear();
            }

            // With the box unticked, the user's own text stays in the editors and is carried over
            // to the new type.
            if (chkGetDefaultText.Checked)
                DisplayTexts();

            UpdateOptions();

            // After load, each Checked assignment that changes the value fires
            // chkAddCheckSum_EditValueChanged, which writes the flag back into the record and
            // renders again.
            switch (info.m_nCheckSumIndicator)
            {
                case eCheckSumIndicator.ci_MayHave:
                    // The record's choice: the defaults' one, or the one loaded from the string.
                    chkAddCheckSum.Checked = Globals.bcd.mbcp.m_bCheckSum != 0;
                    chkAddCheckSum.Enabled = true;
                    break;
                case eCheckSumIndicator.ci_MustHave:
                    chkAddCheckSum.Checked = true;
                    chkAddCheckSum.Enabled = false;
                    break;
                case eCheckSumIndicator.ci_NoCheckSum:
                    chkAddCheckSum.Checked = false;
                    chkAddCheckSum.Enabled = false;
                    break;
            }
            // Loaded whatever the ShowAdvanceOptions setting, even when its tab will stay hidden.
            ucAdvOpt1.LoadData(info);

            ActivateTabPanes();

            PreviewBarCode();
        }

        /// <summary>
        /// fctb shows control characters as readable tokens through ReplaceTokensToFCTB. The hybrid
        /// box gets the engine text unchanged.
        /// </summary>
        private void DisplayTexts()
        {
            LockTextChange = true;

            String text = Globals.bce.GetEncodingText(Globals.bcd);

            fctb.Text = ReplaceTokensToFCTB(text);

            txtTextHybrid.Text = Globals.bce.GetEncodingTextHybrid(Globals.bcd);

            LockTextChange = false;
        }

        private void PreviewBarCode()
        {
            if (lstBarCodeList.SelectedIndex < 0)
                return;

            // The old bitmap is released before a new one is made. When rendering fails, the
            // picture ends up null.
            if (picBarCode.Image != null)
                picBarCode.Image.Dispose();
            Image barCodeImage = null;

            UpdateBaseData();

            // Override in case there is an error and the Text containing Control/Function Tokens are displayed instead of the ParameterInit on the tab1
            Globals.bce.SetEncodingText(ref Globals.bcd, ReplaceTokens(fctb.Text));
            Globals.bce.SetEncodingTextHybrid(ref Globals.bcd, txtTextHybrid.Text);

            // An invalid string skips rendering but still reaches ShowBceError, so the engine's
            // reason appears in lblError.
            if (Globals.bce.IsStringValid(ref Globals.bcd))
            {
                try
                {
                    barCodeImage = Globals.bce.CreateBarCodeImage(ref Globals.bcd, eBCE_GraphicOutFormats.of_BMP, false);
                }
                catch (OutOfMemoryException ofex)
                {
                    MessageBox.Show(ofex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            picBarCode.Image = barCodeImage;
            ShowBceError();
            DisplayWidthHeigh();
        }

        /// <summary>
        /// Turns each token into the single character whose code is its value cast to byte. A value
        /// of 13 gives (char)13, and a value of 300 would wrap to 44. Keys are applied in
        /// dictionary order, so a key that is a substring of another key is affected by that order.
        /// </summary>
        private string ReplaceTokens(string inputText)
        {
            string res = inputText;
            foreach (var item in GlobalConsts.allControlTokens)
            {
                char value = Convert.ToChar((byte)item.Value);
                res = res.Replace(item.Key, value.ToString());
            }
            return res;
        }

        /// <summary>
        /// The reverse of ReplaceTokens. If two keys share a byte value, the first key in
        /// enumeration order takes every occurrence.
        /// </summary>
        private string ReplaceTokensToFCTB(string inputText)
        {
            string res = inputText;
            foreach (var item in GlobalConsts.allControlTokens)
            {
                char value = Convert.ToChar((byte)item.Value);
                res = res.Replace(value.ToString(), item.Key);
            }
            return res;
        }

        private void UpdateBaseData()
        {
            BC_PARAMETERS bcp = Globals.bcd.mbcp;

            // Expects the combo texts to be numeric; Convert.ToInt32 throws FormatException on
            // text such as "".
            bcp.m_nPrinterResolution = Convert.ToInt32(cboResolution.Text);
            bcp.m_nRotation = Convert.ToInt32(cboRotation.Text);
        }

        private void ShowBceError()
        {
            // Reads the engine's last error code. OK clears the label; any other code is formatted
            // into it.
            if (Globals.bce.GetLastError() == eBCE_ErrorCodes.erc_OK)
            {
                lblError.Text = "";
            }
            else
            {
                lblError.Text = String.Format(Resources.ErrorX0, Globals.bce.GetLastError());
            }
        }

        /// <summary>
        /// The size comes from the record's dot counts and printer resolution through
        /// AppUtils.Get_mm.
        /// </summary>
        private void DisplayWidthHeigh()
        {
            decimal dWidth = AppUtils.Get_mm(Globals.bcd.mbcp.m_nWidthInDots, Globals.bcd.mbcp.m_nPrinterResolution);
            decimal dHeigh = AppUtils.Get_mm(Globals.bcd.mbcp.m_nHeightInDots, Globals.bcd.mbcp.m_nPrinterResolution);

            // Shows 0 × 0 when nothing was rendered, so the label never keeps the size of an
            // earlier barcode.
            if (picBarCode.Image == null)
                dWidth = dHeigh = 0;

            lblSize.Text = String.Format(Resources.SizeX0NMmXX1NMm, dWidth, dHeigh);
        }

        private void ActivateTabPanes()
        {
            if (lstBarCodeList.SelectedIndex < 0)
                return;

            BARCODEINFO barCode = (BARCODEINFO)lstBarCodeList.SelectedValue;

            // The list and text tabs are always shown. The per-type cases add the option page for
            // that type, and for 2W, 4W, RSS and EAN_UCC also the human-readable-text page.
            var activeTabs = new List<TabNavigationPage>();

            activeTabs.Add(tabBCList);
            activeTabs.Add(tabText);
            if (ShowAdvanceOptions)
                activeTabs.Add(tabAdvancedOptions);

            switch (barCode.m_nBarCodeType)
            {
                case eBarCodeTypes.bct_2W:
                    activeTabs.Add(tab2W);
                    activeTabs.Add(tabHRT);
                    uc2W1.LoadData(barCode);
                    ucHRT1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_4W:
                    activeTabs.Add(tab4W);
                    activeTabs.Add(tabHRT);
                    uc4W1.LoadData(barCode);
                    ucHRT1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_PDF:
                    activeTabs.Add(tabPDF417);
                    ucPDF4171.LoadData(barCode);
                    break;

                // Within the 4S type, only the bid_4SJapan ID uses its own page. Every other 4S ID
                // shares tab4S.
                case eBarCodeTypes.bct_4S:
                    if (barCode.m_nBarCodeID == eBarCodeIDs.bid_4SJapan)
                    {
                        activeTabs.Add(tabJ4S);
                        ucJ4S1.LoadData(barCode);
                    }
                    else
                    {
                        activeTabs.Add(tab4S);
                        uc4S1.LoadData(barCode);
                    }
                    break;

                case eBarCodeTypes.bct_DM:
                    activeTabs.Add(tabDataMatrix);
                    ucDM1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_MX:
                    activeTabs.Add(tabMaxiCode);
                    ucMX1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_PN:
                    activeTabs.Add(tabPN);
                    usPN1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_FIM:
                    activeTabs.Add(tabFIM);
                    ucFIM1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_Aztec:
                    activeTabs.Add(tabAZ);
                    ucAZ1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_QR:
                    activeTabs.Add(tabQRCode);
                    ucQR1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_49:
                    activeTabs.Add(tabCode49);
                    uc491.LoadData(barCode);
                    break;

                // The hybrid text tab is shown only for AZM, RSS and EAN_UCC; for every other type
                // it is hidden.
                case eBarCodeTypes.bct_AZM:
                    activeTabs.Add(tabAZM);
                    activeTabs.Add(tabTextHybrid);
                    ucAZM1.LoadData(barCode);
                    break;
                case eBarCodeTypes.bct_CC:
                    activeTabs.Add(tabCC);
                    ucCC1.LoadData(barCode);
                    break;
                case eBarCodeTypes.bct_C1:
                    activeTabs.Add(tabC1);
                    ucC11.LoadData(barCode);
                    break;
                case eBarCodeTypes.bct_SC:
                    activeTabs.Add(tabSC);
                    ucSC1.LoadData(barCode);
                    break;
                case eBarCodeTypes.bct_RSS:
                    activeTabs.Add(tabRSS);
                    activeTabs.Add(tabHRT);
                    activeTabs.Add(tabTextHybrid);
                    ucHRT1.LoadData(barCode);
                    ucRSS1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_16K:
                    activeTabs.Add(tab16K);
                    uc16K1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_CBF:
                    activeTabs.Add(tabCBF);
                    ucCBF1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_DA:
                    activeTabs.Add(tabDA);
                    ucDA1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_MPDF:
                    activeTabs.Add(tabMPDF);
                    ucMPDF1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_EAN_UCC:
                    activeTabs.Add(tabEANUCC);
                    activeTabs.Add(tabHRT);
                    activeTabs.Add(tabTextHybrid);
                    ucHRT1.LoadData(barCode);
                    ucEANUCC1.LoadData(barCode);
                    break;

                case eBarCodeTypes.bct_GM:
                    activeTabs.Add(tabGM);
                    ucGM1.LoadData(barCode);
                    break;
            }

            // Any page not collected above is hidden. A type with no case here shows only the list
            // and text tabs, plus Advanced Options when enabled.
            foreach (TabNavigationPage tab in tabBarCodeDesigner.Pages.Concat(tabTexts.Pages))
            {
                if (activeTabs.Contains(tab))
                {
                    // The page is written only when its visibility actually changes.
                    if (!tab.PageVisible)
                        tab.PageVisible = true;
                }
                else
                {
                    tab.PageVisible = false;
                }
            }
        }

        private void btnAddCtrlChar_Click(object sender, EventArgs e)
        {
            // dynamic is needed because the rows are anonymous objects built in LoadControlChars.
            dynamic selChar = leControlChars.GetSelectedDataRow();
            if (selChar == null)
                return;
            // based on the Selected Char, the string is already formatted, just send it along
            InsertCharToTextBox(selChar.CharName);
        }

        private void btnAddFuncChar_Click(object sender, EventArgs e)
        {
            dynamic selChar = leFuncChars.GetSelectedDataRow();
            if (selChar == null)
                return;
            // based on the Selected Char, the string is already formatted, just send it along
            InsertCharToTextBox(selChar.CharName);
        }

        /// <summary>
        /// Inserts at the caret and does not replace a selection. Text "AB" with the caret at 1 and
        /// value "&lt;DEL&gt;" gives "A&lt;DEL&gt;B" with the caret at 6. Setting Text raises
        /// fctb_TextChanged, which unticks the default-text box and renders the preview.
        /// </summary>
        private void InsertCharToTextBox(string value)
        {
            string fctbText = fctb.Text;
            int selStart = fctb.SelectionStart;
            fctbText = fctbText.Insert(fctb.SelectionStart, value);
            fctb.Text = fctbText;
            fctb.SelectionStart = selStart + value.Length;
        }

        /// <summary>
        /// FormLoaded is dropped so that the units and checksum handlers ignore these programmatic
        /// writes. The combo handlers check LockComboBox instead.
        /// </summary>
        private void UpdateOptions()
        {
            FormLoaded = false;
            cboResolution.Text = Globals.bcd.mbcp.m_nPrinterResolution.ToString();
            cboRotation.Text = Globals.bcd.mbcp.m_nRotation.ToString();
            leUnits.EditValue = Globals.bcd.mbcp.m_nMeasureType;
            FormLoaded = true;
        }

        #region LoadLists

        private void LoadBarCodeList()
        {
            // Keyed by name, so the list is shown sorted by name, and a repeated name makes Add
            // throw. The anonymous members match the list's DisplayMember and ValueMember, so
            // SelectedValue is the BARCODEINFO.
            var barcodes = new SortedList<string, object>();
            for (int i = 0; i < Globals.NumberOfBarCodes; i++)
            {
                bool valid = false;
                var info = Globals.bce.GetBarCodeInfo(i, out valid);
                var item = new { BarCodeInfo = info, BarCodeName = info.m_szBarCodeName };
                barcodes.Add(info.m_szBarCodeName, item);
            }

            lstBarCodeList.DataSource = barcodes.Values;
            lstBarCodeList.Refresh();
        }

        private void LoadUnits()
        {
            // Each key becomes the lookup value. leUnits_EditValueChanged casts EditValue to
            // eMeasureTypes, so the keys must be values that cast that way.
            leUnits.Properties.DataSource = GlobalConsts.units.Select(x => new { UnitIndex = x.Key, UnitName = x.Value });
        }

        private void LoadFuntionChars()
        {
            // Here the dictionary key is the token name and the value is the code, the reverse of
            // what LoadUnits uses.
            leFuncChars.Properties.DataSource = GlobalConsts.functionChars.Select(x => new { CharIndex = x.Value, CharName = x.Key });
        }

        private void LoadControlChars()
        {
            // Each row's position in controlChars becomes its CharIndex. DEL sits outside that
            // array and is added last with index 127.
            var tmpControlChars = new List<object>();
            for (int i = 0; i < GlobalConsts.controlChars.Length; i++)
            {
                var item = new { CharIndex = i, CharName = GlobalConsts.controlChars[i] };
                tmpControlChars.Add(item);
            }
            var delChar = new { CharIndex = 127, CharName = "<DEL>" };
            tmpControlChars.Add(delChar);

            leControlChars.Properties.DataSource = tmpControlChars;
        }

        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Pending edits from the option pages are folded into the record before it is
            // serialized.
            if (Globals.Modifications.IsModified)
                Globals.Modifications.ApplyChanges();

            String barCodeParmeters = "";
            // On failure the dialog stays open and BarCodeParameters keeps its old value.
            if (!Globals.bce.SaveBCParametersToString(ref Globals.bcd, ref barCodeParmeters))
            {
                MessageBox.Show(Resources.ErrorSavingParameters, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.BarCodeParameters = barCodeParmeters;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cboResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LockComboBox)
                return;

            // The parameters are read into a local, changed, and assigned back to Globals.bcd.mbcp
            // before rendering.
            BC_PARAMETERS bcp = Globals.bcd.mbcp;
            bcp.m_nPrinterResolution = Convert.ToInt32(cboResolution.Text);
            Globals.bcd.mbcp = bcp;
            PreviewBarCode();
        }

        private void cboRotation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LockComboBox)
                return;

            BC_PARAMETERS bcp = Globals.bcd.mbcp;
            bcp.m_nRotation = Convert.ToInt32(cboRotation.Text);
            Globals.bcd.mbcp = bcp;
            PreviewBarCode();
        }

        /// <summary>
        /// Stores the unit in the record but does not render the preview again.
        /// </summary>
        private void leUnits_EditValueChanged(object sender, EventArgs e)
        {
            if (!FormLoaded)
                return;
            BC_PARAMETERS bcp = Globals.bcd.mbcp;
            bcp.m_nMeasureType = (eMeasureTypes)leUnits.EditValue;
            Globals.bcd.mbcp = bcp;
        }

        /// <summary>
        /// Shared handler for the ApplyPressed event of every option page control; it only renders
        /// the preview from the current record.
        /// </summary>
        private void uc_ApplyPressed(object sender, EventArgs e)
        {
            PreviewBarCode();
        }

        private void txtTextHybrid_EditValueChanged(object sender, EventArgs e)
        {
            if (!LockTextChange)
            {
                // A manual edit unticks the default-text box. Unticking raises CheckedChanged,
                // which does nothing for an unticked box.
                chkGetDefaultText.Checked = false;
                PreviewBarCode();
            }
        }

        /// <summary>
        /// Only ticking the box acts: it resets the texts to the engine defaults, shows them and
        /// renders. Unticking keeps the current texts.
        /// </summary>
        private void chkGetDefaultText_CheckedChanged(object sender, EventArgs e)
        {
            if (!FormLoaded)
                return;

            if (chkGetDefaultText.Checked)
            {
                if (!Globals.bce.SetDefaultTexts(ref Globals.bcd))
                {
                    ShowBceError();
                    return;
                }

                DisplayTexts();

                PreviewBarCode();
            }
        }

        private void fctb_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!LockTextChange)
            {
                chkGetDefaultText.Checked = false;
                PreviewBarCode();
            }

            // Restyling runs even while LockTextChange is set, so text written by DisplayTexts is
            // highlighted too. Only the changed range is restyled.
            e.ChangedRange.ClearStyle(blueStyle);
            e.ChangedRange.SetStyle(blueStyle, HighlightedItems);
        }

        private void chkAddCheckSum_EditValueChanged(object sender, EventArgs e)
        {
            if (!FormLoaded)
                return;

            BC_PARAMETERS bcp = Globals.bcd.mbcp;
            // The checkbox state is stored as 1 or 0.
            bcp.m_bCheckSum = Convert.ToInt32(chkAddCheckSum.Checked);
            Globals.bcd.mbcp = bcp;
            PreviewBarCode();
        }
    }
}
