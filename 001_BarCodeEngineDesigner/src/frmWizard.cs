/*
 * Runs a dialog that builds a barcode parameter string with the engine in Globals. The constructor
 * takes a fonts path, a starting parameter string and a flag for the advanced tab. Load starts the
 * engine, fills the lookups and the type list, then parses the starting string into Globals.bcd.
 * Choosing a type, changing options or editing text all end in PreviewBarCode, which renders
 * Globals.bcd into picBarCode. Save writes Globals.bcd back to a string and stores it in
 * BarCodeParameters. LockTextChange, LockComboBox and FormLoaded silence the event handlers while
 * the code itself sets control values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BarCodeEngine.Wrapper;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.XtraEditors.Repository;
using BarCodeEngine.Designer.Utils;

namespace BarCodeEngine.Designer
{
  public partial class frmWizard : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Passed to Globals.InitializeBCE when the form loads.
    /// </summary>
    private string BceFontsPath = "";
    /// <summary>
    /// Decides whether ActivateTabPanes keeps tabAdvancedOptions visible.
    /// </summary>
    private bool ShowAdvanceOptions;

    /// <summary>
    /// Starts true so text events raised inside InitializeComponent neither clear the default-text
    /// box nor render a preview; the constructor clears it afterwards, and DisplayTexts sets it
    /// again around its own writes.
    /// </summary>
    private bool LockTextChange = true;
    /// <summary>
    /// Stays true until the end of Load, so the resolution and rotation handlers ignore values set
    /// while loading.
    /// </summary>
    private bool LockComboBox = true;

    /// <summary>
    /// Gates the list, units, checksum and default-text handlers; UpdateOptions also drops it
    /// briefly.
    /// </summary>
    private bool FormLoaded = false;

    #region SyntaxHighlighter

    private FastColoredTextBoxNS.TextStyle blueStyle = new FastColoredTextBoxNS.TextStyle(new SolidBrush(Color.Blue), null, FontStyle.Bold);
    /// <summary>
    /// Token keys joined with "|", used as the pattern that fctb_TextChanged highlights.
    /// </summary>
    private string HighlightedItems = "";

    #endregion

    /// <summary>
    /// Holds the incoming parameter string and, after a successful save, the serialized result.
    /// </summary>
    public string BarCodeParameters { get; set; }

    private frmWizard()
    {
      InitializeComponent();
    }

    /// <summary>
    /// HighlightedItems must be built before InitializeComponent because it wires fctb_TextChanged;
    /// LockTextChange is released only after all controls exist.
    /// </summary>
    public frmWizard(string bceFontsPath, ref string barCodeParameters, bool showAdvanceOptions)
    {
      BceFontsPath = bceFontsPath;
      BarCodeParameters = barCodeParameters;
      ShowAdvanceOptions = showAdvanceOptions;

      HighlightedItems = String.Join("|", GlobalConsts.allControlTokens.Keys);

      InitializeComponent();

      LockTextChange = false;
    }

    /// <summary>
    /// The engine must be initialized before any Globals.bce call. The list is filled before the
    /// starting string is parsed, because parsing selects a list item while FormLoaded is still
    /// false, so the selection handler skips it. If parsing worked, BarCodeListChanged(false) keeps
    /// the parsed parameters; otherwise it loads defaults for whichever item is selected.
    /// </summary>
    private void frmWizard_Load(object sender, EventArgs e)
    {
      Globals.InitializeBCE(BceFontsPath);

      LoadControlChars();
      LoadFuntionChars();
      LoadUnits();
      LoadResources();

      LoadBarCodeList();
      bool bRes = LoadInitalBarCodeParameter();

      FormLoaded = true;
      BarCodeListChanged(!bRes);
      LockComboBox = false;
    }

    private void LoadResources()
    {
      tabBCList.Caption = Properties.Resources.BarCodesList;
      tab2W.Caption = Properties.Resources.WBarCodes;
      tab4W.Caption = Properties.Resources.WBarCodes1;
      tabHRT.Caption = Properties.Resources.HumanReadableText;
      tabAdvancedOptions.Caption = Properties.Resources.AdvancedOptions;
      tab4S.Caption = Properties.Resources.SBarCodes;
      tabText.Caption = Properties.Resources.TextToEncode;
      tabTextHybrid.Caption = Properties.Resources.TextToEncodeLinearBarCodeForHybridBarCodes;
    }

    /// <summary>
    /// An empty string only ticks the default-text box and returns false. On a good parse, defaults
    /// for the same ID are read into bcdTemp just to compare texts. The box stays ticked only when
    /// both shown texts equal the defaults. A failed parse shows the engine error and returns
    /// false.
    /// </summary>
    private bool LoadInitalBarCodeParameter()
    {
      if (String.IsNullOrEmpty(BarCodeParameters))
      {
        chkGetDefaultText.Checked = true;
        return false;
      }
      BARCODEDATA bcdTo = new BARCODEDATA(eBarCodeTypes.INVALID);
      BARCODEDATA bcdTemp = new BARCODEDATA(eBarCodeTypes.INVALID);

      if (Globals.bce.ReadBCParametersFromString(ref bcdTo, BarCodeParameters))
      {
        Globals.bcd = bcdTo;

        Globals.bce.GetDefaultParameters(ref bcdTemp, bcdTo.mbcp.m_nBarCodeID);

        string encodingText = Globals.bce.GetEncodingText(bcdTemp);
        string encodingTextHybrid = Globals.bce.GetEncodingTextHybrid(bcdTemp);
        BARCODEINFO bci = Globals.bce.GetBarCodeInfoFromID(bcdTo.mbcp.m_nBarCodeID);

        DisplayTexts();
        chkGetDefaultText.Checked = fctb.Text.Equals(encodingText) && txtTextHybrid.Text.Equals(encodingTextHybrid);
        lstBarCodeList.SelectedValue = bci;
        return true;
      }
      else
        ShowBceError();

      return false;
    }

    private void frmWizard_FormClosed(object sender, FormClosedEventArgs e)
    {
      Globals.Dispose();
    }

    /// <summary>
    /// Ignores selection changes raised before loading ends.
    /// </summary>
    private void lstBarCodeList_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!FormLoaded)
        return;

      BarCodeListChanged(true);
    }

    /// <summary>
    /// With no selection it only shows the last engine error. When getDefaultParams is true,
    /// Globals.bcd is replaced by the engine defaults for the new ID and pending Modifications are
    /// dropped. Texts are refreshed only when the default-text box is ticked.
    /// </summary>
    private void BarCodeListChanged(bool getDefaultParams)
    {
      if (lstBarCodeList.SelectedIndex < 0)
      {
        ShowBceError();
        return;
      }

      BARCODEINFO bi = (BARCODEINFO)lstBarCodeList.SelectedValue;

      this.Text = String.Format(Properties.Resources.BarCodeDesignerX0, bi.m_szBarCodeName);

      if (getDefaultParams)
      {
        if (!Globals.bce.GetDefaultParameters(ref Globals.bcd, bi.m_nBarCodeID))
        {
          ShowBceError();
          return;
        }
        Globals.Modifications.Clear();
      }

      if (chkGetDefaultText.Checked)
      {
        DisplayTexts();
      }

      UpdateOptions();

      // NotDrawn leaves the box unticked and editable; AlwaysDrawn ticks and locks it; NoEffect
      // unticks and locks it. Changing Checked here fires chkAddCheckSum_EditValueChanged, which
      // can write m_bCheckSum and render an extra preview.
      switch (bi.m_nCheckSumIndicator)
      {
        case eCheckSumIndicator.CheckSumNotDrawn:
          chkAddCheckSum.Checked = false;
          chkAddCheckSum.Enabled = true; break;
        case eCheckSumIndicator.CheckSumAlwaysDrawn:
          chkAddCheckSum.Checked = true;
          chkAddCheckSum.Enabled = false; break;
        case eCheckSumIndicator.CheckSumNoEffect:
          chkAddCheckSum.Checked = false;
          chkAddCheckSum.Enabled = false; break;
      }

      ucAdvOpt1.UpdateOptions();
      ActivateTabPanes();
      PreviewBarCode();
    }

    /// <summary>
    /// Lock flag keeps these programmatic writes from unticking the default-text box or rendering;
    /// control characters appear in fctb as tokens.
    /// </summary>
    private void DisplayTexts()
    {
      LockTextChange = true;
      string encodingText = Globals.bce.GetEncodingText(Globals.bcd);
      fctb.Text = ReplaceTokensToFCTB(encodingText);

      txtTextHybrid.Text = Globals.bce.GetEncodingTextHybrid(Globals.bcd);
      LockTextChange = false;
    }

    /// <summary>
    /// The old image is disposed before a new one is assigned. Tokens in fctb are turned back into
    /// raw bytes before the text reaches the engine. When the engine rejects the string or
    /// rendering throws, img stays null, so the picture is cleared and the size label shows 0 by 0.
    /// </summary>
    private void PreviewBarCode()
    {
      if (lstBarCodeList.SelectedIndex < 0)
        return;

      if (picBarCode.Image != null)
        picBarCode.Image.Dispose();

      Image img = null;

      UpdateBaseData();

      Globals.bce.SetEncodingText(ref Globals.bcd, ReplaceTokens(fctb.Text));
      Globals.bce.SetEncodingTextHybrid(ref Globals.bcd, txtTextHybrid.Text);

      if (Globals.bce.IsStringValid(ref Globals.bcd))
      {
        try
        {
          img = Globals.bce.CreateBarCodeImage(ref Globals.bcd, eBCE_GraphicOutFormats.GDI_PLUS, false);
        }
        catch (OutOfMemoryException OOMex)
        {
          MessageBox.Show(OOMex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      picBarCode.Image = img;
      ShowBceError();
      DisplayWidthHeigh();
    }

    /// <summary>
    /// Replaces each token key with the single character whose code is the mapped byte, in
    /// dictionary order; a key mapped to 29 becomes the character with code 29.
    /// </summary>
    private string ReplaceTokens(string inputText)
    {
      string outputText = inputText;

      foreach (KeyValuePair<string, byte> item in GlobalConsts.allControlTokens)
      {
        char c = Convert.ToChar(item.Value);
        outputText = outputText.Replace(item.Key, c.ToString());
      }

      return outputText;
    }

    /// <summary>
    /// Inverse of ReplaceTokens: each mapped control character becomes its token text for display.
    /// </summary>
    private string ReplaceTokensToFCTB(string inputText)
    {
      string outputText = inputText;

      foreach (KeyValuePair<string, byte> item in GlobalConsts.allControlTokens)
      {
        char c = Convert.ToChar(item.Value);
        outputText = outputText.Replace(c.ToString(), item.Key);
      }

      return outputText;
    }

    /// <summary>
    /// Reads the current parameter value and sets resolution and rotation from the combo texts;
    /// Convert.ToInt32 throws on text that is not a number, and the combos allow no free typing.
    /// </summary>
    private void UpdateBaseData()
    {
      BC_PARAMETERS bc_param = Globals.bcd.mbcp;

      bc_param.m_nPrinterResolution = Convert.ToInt32(cboResolution.Text);
      bc_param.m_nRotation = Convert.ToInt32(cboRotation.Text);
    }

    /// <summary>
    /// Clears the label when the engine reports NO_ERRORS; otherwise formats the error code into
    /// the resource message.
    /// </summary>
    private void ShowBceError()
    {
      if (Globals.bce.GetLastError() == eBCE_ErrorCodes.NO_ERRORS)
      {
        lblError.Text = "";
        return;
      }

      lblError.Text = String.Format(Properties.Resources.ErrorX0, Globals.bce.GetLastError());
    }

    /// <summary>
    /// Converts the dot sizes to millimetres at the current printer resolution; with no image both
    /// values are forced to 0.
    /// </summary>
    private void DisplayWidthHeigh()
    {
      decimal width = AppUtils.Get_mm(Globals.bcd.mbcp.m_nWidthInDots, Globals.bcd.mbcp.m_nPrinterResolution);
      decimal height = AppUtils.Get_mm(Globals.bcd.mbcp.m_nHeightInDots, Globals.bcd.mbcp.m_nPrinterResolution);
      if (picBarCode.Image == null)
      {
        height = 0;
        width = height;
      }
      lblSize.Text = String.Format(Properties.Resources.SizeX0NMmXX1NMm, width, height);
    }

    /// <summary>
    /// The list tab is always kept, the advanced tab only when ShowAdvanceOptions is set. Each
    /// barcode type adds its own options tab and loads that control with the info; the
    /// human-readable-text tab serves the 2W, 4W, RSS and EAN-UCC types. Types with no case here
    /// keep only those base tabs.
    /// </summary>
    private void ActivateTabPanes()
    {
      if (lstBarCodeList.SelectedIndex < 0)
        return;

      BARCODEINFO bi = (BARCODEINFO)lstBarCodeList.SelectedValue;

      List<DevExpress.XtraBars.Navigation.TabNavigationPage> enabledTabs = new List<DevExpress.XtraBars.Navigation.TabNavigationPage>();

      enabledTabs.Add(tabBCList);
      if (ShowAdvanceOptions)
        enabledTabs.Add(tabAdvancedOptions);

      switch (bi.m_nBarCodeType)
      {
        case eBarCodeTypes.TWO_WIDTH:
          enabledTabs.Add(tab2W);
          enabledTabs.Add(tabHRT);
          uc2W1.LoadData(bi);
          ucHRT1.LoadData(bi);
          break;

        case eBarCodeTypes.FOUR_WIDTH:
          enabledTabs.Add(tab4W);
          enabledTabs.Add(tabHRT);
          uc4W1.LoadData(bi);
          ucHRT1.LoadData(bi);
          break;

        case eBarCodeTypes.PDF417:
          enabledTabs.Add(tabPDF417);
          ucPDF4171.LoadData(bi);
          break;

        // This type is split by ID: Japan Post gets its own tab, every other ID the 4S tab.
        case eBarCodeTypes.EIGHTY_SIX:
          if (bi.m_nBarCodeID == eBarCodeIDs.JAPAN_POST)
          {
            enabledTabs.Add(tabJ4S);
            ucJ4S1.LoadData(bi);
          }
          else
          {
            enabledTabs.Add(tab4S);
            uc4S1.LoadData(bi);
          }
          break;

        case eBarCodeTypes.DATAMATRIX:
          enabledTabs.Add(tabDataMatrix);
          ucDM1.LoadData(bi);
          break;

        case eBarCodeTypes.MAXICODE:
          enabledTabs.Add(tabMaxiCode);
          ucMX1.LoadData(bi);
          break;

        case eBarCodeTypes.POSTNET:
          enabledTabs.Add(tabPN);
          usPN1.LoadData(bi);
          break;

        case eBarCodeTypes.FIM:
          enabledTabs.Add(tabFIM);
          ucFIM1.LoadData(bi);
          break;

        case eBarCodeTypes.AZTEC:
          enabledTabs.Add(tabAZ);
          ucAZ1.LoadData(bi);
          break;

        case eBarCodeTypes.QR_CODE:
          enabledTabs.Add(tabQRCode);
          ucQR1.LoadData(bi);
          break;

        case eBarCodeTypes.CODE49:
          enabledTabs.Add(tabCode49);
          uc491.LoadData(bi);
          break;

        case eBarCodeTypes.MICRO_PDF417:
          enabledTabs.Add(tabAZM);
          enabledTabs.Add(tabTextHybrid);
          ucAZM1.LoadData(bi);
          break;

        case eBarCodeTypes.CODABLOCKA_F:
          enabledTabs.Add(tabCC);
          ucCC1.LoadData(bi);
          break;

        case eBarCodeTypes.CODE128:
          enabledTabs.Add(tabC1);
          ucC11.LoadData(bi);
          break;

        case eBarCodeTypes.PDF417_SIMPLE:
          enabledTabs.Add(tabSC);
          ucSC1.LoadData(bi);
          break;

        case eBarCodeTypes.RSS:
          enabledTabs.Add(tabRSS);
          enabledTabs.Add(tabHRT);
          enabledTabs.Add(tabTextHybrid);
          ucHRT1.LoadData(bi);
          ucRSS1.LoadData(bi);
          break;

        case eBarCodeTypes.CODE16K:
          enabledTabs.Add(tab16K);
          uc16K1.LoadData(bi);
          break;

        case eBarCodeTypes.CODEBLOCK_F:
          enabledTabs.Add(tabCBF);
          ucCBF1.LoadData(bi);
          break;

        case eBarCodeTypes.DATABAR_COMPOSITE:
          enabledTabs.Add(tabDA);
          ucDA1.LoadData(bi);
          break;

        case eBarCodeTypes.MACRO_PDF417:
          enabledTabs.Add(tabMPDF);
          ucMPDF1.LoadData(bi);
          break;

        case eBarCodeTypes.EAN_UCC_COMPOSITE:
          enabledTabs.Add(tabEANUCC);
          enabledTabs.Add(tabHRT);
          enabledTabs.Add(tabTextHybrid);
          ucHRT1.LoadData(bi);
          ucEANUCC1.LoadData(bi);
          break;

        case eBarCodeTypes.GRID_MATRIX:
          enabledTabs.Add(tabGM);
          ucGM1.LoadData(bi);
          break;
      }

      // Pages in enabledTabs are shown, and any other page of tabBarCodeDesigner is hidden.
      foreach (DevExpress.XtraBars.Navigation.NavigationPageBase item in tabBarCodeDesigner.Pages)
      {
        if (enabledTabs.Contains(item))
        {
          if (!item.PageVisible)
            item.PageVisible = true;
        }
        else
        {
          item.PageVisible = false;
        }
      }
    }

    /// <summary>
    /// Data rows are anonymous objects, hence dynamic; the token text in CharName is inserted, not
    /// the index.
    /// </summary>
    private void btnAddCtrlChar_Click(object sender, EventArgs e)
    {
      dynamic charData = leControlChars.GetSelectedDataRow();

      if (charData == null)
        return;

      InsertCharToTextBox(charData.CharName);
    }

    private void btnAddFuncChar_Click(object sender, EventArgs e)
    {
      dynamic charData = leFuncChars.GetSelectedDataRow();

      if (charData == null)
        return;

      InsertCharToTextBox(charData.CharName);
    }

    /// <summary>
    /// Inserts at the caret and resets Text, which fires fctb_TextChanged and so unticks the
    /// default-text box and renders. The caret then moves past the inserted text: text "ABC", caret
    /// 1, a 4-character value, caret ends at 5.
    /// </summary>
    private void InsertCharToTextBox(string value)
    {
      string s = fctb.Text;
      int selectionStart = fctb.SelectionStart;
      s = s.Insert(fctb.SelectionStart, value);
      fctb.Text = s;
      fctb.SelectionStart = selectionStart + value.Length;
    }

    /// <summary>
    /// FormLoaded is cleared so setting leUnits does not write back through
    /// leUnits_EditValueChanged; the combos are guarded by LockComboBox instead.
    /// </summary>
    private void UpdateOptions()
    {
      FormLoaded = false;
      cboResolution.Text = Globals.bcd.mbcp.m_nPrinterResolution.ToString();
      cboRotation.Text = Globals.bcd.mbcp.m_nRotation.ToString();
      leUnits.EditValue = Globals.bcd.mbcp.m_nMeasureType;
      FormLoaded = true;
    }

    /// <summary>
    /// A SortedList keyed by name orders the list by name; a duplicate name makes Add throw. Item
    /// members match the list's DisplayMember and ValueMember.
    /// </summary>
    private void LoadBarCodeList()
    {
      SortedList<string, object> list = new SortedList<string, object>();

      for (int x = 0; x < Globals.NumberOfBarCodes; x++)
      {
        bool bRes = false;
        BARCODEINFO obj = Globals.bce.GetBarCodeInfo(x, out bRes);

        var bItem = new { BarCodeInfo = obj, BarCodeName = obj.m_szBarCodeName };
        list.Add(obj.m_szBarCodeName, bItem);
      }

      lstBarCodeList.DataSource = list.Values;
      lstBarCodeList.Refresh();
    }

    private void LoadUnits()
    {
      // Property names match the UnitIndex and UnitName members set on leUnits.
      leUnits.Properties.DataSource = GlobalConsts.units.Select(x => new { UnitIndex = x.Key, UnitName = x.Value });
    }

    private void LoadFuntionChars()
    {
      leFuncChars.Properties.DataSource = GlobalConsts.functionChars.Select(x => new { CharIndex = x.Value, CharName = (x.Key) });
    }

    /// <summary>
    /// Each name's index is its character code, starting at 0; DEL (127) is appended after the
    /// array.
    /// </summary>
    private void LoadControlChars()
    {
      List<object> controlChars = new List<object>();

      for (int i = 0; i < GlobalConsts.controlChars.Length; i++)
      {
        var ch = new { CharIndex = i, CharName = GlobalConsts.controlChars[i] };
        controlChars.Add(ch);
      }

      var deleteChar = new { CharIndex = 127, CharName = "<DEL>" };
      controlChars.Add(deleteChar);

      leControlChars.Properties.DataSource = controlChars;
    }

    /// <summary>
    /// Pending modifications are applied first so they are in Globals.bcd before it is serialized.
    /// On failure the dialog stays open; on success the string is kept and the form closes with OK.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      if (Globals.Modifications.IsModified)
      {
        Globals.Modifications.ApplyChanges();
      }

      string result = "";
      if (!Globals.bce.SaveBCParametersToString(ref Globals.bcd, ref result))
      {
        MessageBox.Show(BarCodeEngine.Designer.Properties.Resources.ErrorSavingParameters, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      BarCodeParameters = result;

      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Reads mbcp, sets the resolution, assigns it back, then renders.
    /// </summary>
    private void cboResolution_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (LockComboBox)
        return;

      BC_PARAMETERS bc_param = Globals.bcd.mbcp;
      bc_param.m_nPrinterResolution = Convert.ToInt32(cboResolution.Text);
      Globals.bcd.mbcp = bc_param;

      PreviewBarCode();
    }

    private void cboRotation_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (LockComboBox)
        return;

      BC_PARAMETERS bc_param = Globals.bcd.mbcp;
      bc_param.m_nRotation = Convert.ToInt32(cboRotation.Text);
      Globals.bcd.mbcp = bc_param;
      PreviewBarCode();
    }

    /// <summary>
    /// Stores the measure type only; it renders no preview.
    /// </summary>
    private void leUnits_EditValueChanged(object sender, EventArgs e)
    {
      if (!FormLoaded)
        return;

      BC_PARAMETERS bc_param = Globals.bcd.mbcp;
      bc_param.m_nMeasureType = (eMeasureTypes)leUnits.EditValue;
      Globals.bcd.mbcp = bc_param;
    }

    /// <summary>
    /// Shared by every options control's ApplyPressed event.
    /// </summary>
    private void uc_ApplyPressed(object sender, EventArgs e)
    {
      PreviewBarCode();
    }

    /// <summary>
    /// A user edit unticks the default-text box and renders.
    /// </summary>
    private void txtTextHybrid_EditValueChanged(object sender, EventArgs e)
    {
      if (LockTextChange)
        return;
      chkGetDefaultText.Checked = false;
      PreviewBarCode();
    }

    /// <summary>
    /// Toggles between a small and a large picture; only an exact 404 by 106 size counts as small,
    /// so any other size switches back to small.
    /// </summary>
    private void picBarCode_DoubleClick(object sender, EventArgs e)
    {
      Size smallBC = new System.Drawing.Size(404, 106);
      Point refPos = new Point(10, 374);
      Size refSize = new Size(590, 450);
      Point smallPos = new Point(10, 30);

      if (picBarCode.Size == smallBC)
      {
        picBarCode.Location = smallPos;
        picBarCode.Size = refSize;
      }
      else
      {
        picBarCode.Location = refPos;
        picBarCode.Size = smallBC;
      }
    }

    /// <summary>
    /// Only ticking acts: the engine resets the texts, which are shown and rendered. Unticking
    /// leaves the text alone.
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

    /// <summary>
    /// Highlighting runs even when locked so loaded text is styled too; the style is cleared first
    /// so text that no longer matches loses it.
    /// </summary>
    private void fctb_TextChanged(object sender, FastColoredTextBoxNS.TextChangedEventArgs e)
    {
      if (!LockTextChange)
      {
        chkGetDefaultText.Checked = false;
        PreviewBarCode();
      }

      e.ChangedRange.ClearStyle(blueStyle);
      e.ChangedRange.SetStyle(blueStyle, HighlightedItems);
    }

    private void chkAddCheckSum_EditValueChanged(object sender, EventArgs e)
    {
      if (!FormLoaded)
        return;

      BC_PARAMETERS bc_param = Globals.bcd.mbcp;
      // Stored as 1 when ticked and 0 when not.
      bc_param.m_bCheckSum = Convert.ToInt32(chkAddCheckSum.Checked);
      Globals.bcd.mbcp = bc_param;
      PreviewBarCode();
    }
  }
}
