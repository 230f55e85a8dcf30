/*
 * Drives the barcode designer dialog frmWizard as its caller and user would, reaching its private
 * controls by reflection and checking the engine state it shares through Globals.bce and
 * Globals.bcd after each step. Most tests open the dialog non-modally through WithDialog,
 * sometimes seeded with a parameter string that Saved builds on a separate engine wrapper. The
 * remaining tests run it modally through RunModal and SaveAndReopen, where the string returned by
 * one run opens the next. Helpers such as Choose, Panel and Press keep the order of steps the
 * dialog needs: a tab is shown before its controls are used, and the list is focused before a row
 * is picked.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BarCodeEngine.Designer;
using BarCodeEngine.Designer.Utils;
using BarCodeEngine.Wrapper;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FastColoredTextBoxNS;
using Xunit;

// The barcode designer dialog (008) driven as the calling program and its user do: opened with a
// parameter string, then symbologies chosen, texts typed, options changed and buttons pressed.
public class DesignerTests
{
    /// <summary>
    /// Reads a non-public instance field by name from the object's runtime type; a misspelled name
    /// makes GetField return null and the call fails, and a wrong T fails the cast.
    /// </summary>
    static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    // Runs body between opening the dialog (Show runs Load, which starts the engine) and closing it.
    static void WithDialog(Action<frmWizard> body, string parameters = "", bool advanced = false)
    {
        // The parameter string is passed by ref, so it needs a local; the default empty string
        // opens the dialog on the first symbology, as the first test checks.
        var f = new frmWizard(".", "app", "password", ref parameters, advanced);
        try
        {
            f.Show();
            // Handles queued window messages so the controls are settled before the body reads
            // them.
            Application.DoEvents();
            body(f);
        }
        finally
        {
            // In finally, so a failed assertion still closes and disposes the form before the next
            // test opens another.
            f.Close();
            f.Dispose();
        }
    }

    // Runs the dialog modally as the calling program does, the user's part in Shown, ended by Save or Cancel.
    static string RunModal(string parameters, bool save, Action<frmWizard> user)
    {
        using (var f = new frmWizard(".", "app", "password", ref parameters, false))
        {
            // The user's actions run inside the modal loop once the form is shown; clicking Save
            // or Cancel is what ends ShowDialog, with OK or Cancel respectively.
            f.Shown += (s, e) => { user(f); Get<SimpleButton>(f, save ? "btnSave" : "btnCancel").PerformClick(); };
            Assert.Equal(save ? DialogResult.OK : DialogResult.Cancel, f.ShowDialog());
            // After the modal run, any engine call is expected to throw.
            Assert.ThrowsAny<Exception>(() => Globals.bce.GetLastError()); // the engine is released
            return f.BarCodeParameters;
        }
    }

    // The user edits and saves; the saved string reopens the dialog, where the user checks and cancels.
    static void SaveAndReopen(Action<frmWizard> edit, Action<frmWizard> check)
    {
        // The first run saves and must produce a non-empty string; the second opens on it and
        // cancels, and must hand the same string back even if check typed new text.
        string saved = RunModal("", true, edit);
        Assert.NotEqual("", saved);
        Assert.Equal(saved, RunModal(saved, false, check));
    }

    // Picks a symbology as a click does: on the list's tab, the list takes the focus, then the row.
    static void Choose(frmWizard f, string name)
    {
        var list = Get<ListBoxControl>(f, "lstBarCodeList");
        Get<TabPane>(f, "tabBarCodeDesigner").SelectedTab = Get<TabPage>(f, "tabBCList");
        // Focus only succeeds on a visible list, which is why the list tab is selected first.
        Assert.True(list.Focus());
        // First throws if no row shows that exact name, so a misspelled symbology fails here.
        list.SelectedIndex = Enumerable.Range(0, list.Items.Count).First(i => list.GetItemText(list.Items[i]) == name);
    }

    /// <summary>
    /// Names of the tab pages the pane holds right now, in order; the dialog changes this set per
    /// symbology.
    /// </summary>
    static string[] Tabs(frmWizard f, string pane = "tabBarCodeDesigner")
    {
        return Get<TabPane>(f, pane).TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
    }

    static Image Preview(frmWizard f)
    {
        return Get<PictureEdit>(f, "picBarCode").Image;
    }

    static string Text(frmWizard f)
    {
        return Get<FastColoredTextBox>(f, "fctb").Text;
    }

    static void Type(frmWizard f, string text)
    {
        // Setting Text raises the editor's own TextChanged (see OnTextChanged in
        // FastColoredTextBox), which is what the dialog reacts to, as when the user types.
        Get<FastColoredTextBox>(f, "fctb").Text = text;
    }

    // Opens the panel's tab as the user does, so that its buttons can be pressed.
    static UserControl Panel(frmWizard f, string tab, string panel)
    {
        var pane = Get<TabPane>(f, "tabBarCodeDesigner");
        pane.SelectedTab = pane.TabPages[tab];
        // Lets the newly selected tab's panel be shown and filled before its fields are read.
        Application.DoEvents();
        return Get<UserControl>(f, panel);
    }

    static void Press(UserControl panel, string button)
    {
        var b = Get<SimpleButton>(panel, button);
        // Apply may only be pressed while it is visible, that is, while the panel has an unapplied
        // edit; after any press it must be hidden again.
        Assert.True(button != "btnApply" || b.Visible);
        b.PerformClick();
        Assert.False(Get<SimpleButton>(panel, "btnApply").Visible);
    }

    // A parameter string as the engine saves it: the symbology's defaults, changed as given.
    static string Saved(eBarCodeIDs id, Action<BarCodeEngineWrapper, BARCODEDATA> change)
    {
        // A separate engine with its own lifetime, disposed after use; the symbology table is
        // loaded before defaults are asked for.
        using (var bce = new BarCodeEngineWrapper())
        {
            int n;
            bce.LoadBarCodesInfo(out n);
            var bcd = new BARCODEDATA();
            bce.GetDefaultParameters(ref bcd, id);
            change(bce, bcd);
            string s = "";
            Assert.True(bce.SaveBCParametersToString(ref bcd, ref s));
            return s;
        }
    }

    // QR Code with the text and options given.
    static string SavedQR(string text, int options = 0)
    {
        return Saved(eBarCodeIDs.bid_QRCode, (bce, bcd) =>
        {
            // With null the symbology's default text stays, so the dialog opens with the
            // default-text box ticked, as checked in the first test.
            if (text != null)
                bce.SetEncodingText(ref bcd, text);
            // The parameters are read into a local, changed and assigned back to mbcp as a whole.
            BC_PARAMETERS bcp = bcd.mbcp;
            bcp.m_nOptions = options;
            bcd.mbcp = bcp;
        });
    }

    /// <summary>
    /// Without parameters the first row is chosen and its text and preview shown; a saved QR string
    /// reselects QR Code with its own text and the default-text box unticked.
    /// </summary>
    [Fact]
    public void OpensOnTheEngineTableWithTheFirstSymbologyOrTheSavedOne()
    {
        WithDialog(f =>
        {
            var list = Get<ListBoxControl>(f, "lstBarCodeList");
            Assert.Equal(Globals.NumberOfBarCodes, list.Items.Count);
            Assert.Equal(0, list.SelectedIndex);
            Assert.Equal(((BARCODEINFO)list.SelectedValue).m_nBarCodeID, Globals.bcd.mbcp.m_nBarCodeID);
            Assert.Equal(Globals.bce.GetEncodingText(Globals.bcd), Text(f));
            Assert.True(Get<CheckEdit>(f, "chkGetDefaultText").Checked);
            Assert.NotNull(Preview(f));
        });
        WithDialog(f =>
        {
            Assert.Equal(eBarCodeIDs.bid_QRCode, ((BARCODEINFO)Get<ListBoxControl>(f, "lstBarCodeList").SelectedValue).m_nBarCodeID);
            Assert.Equal("HELLO 123", Text(f));
            Assert.False(Get<CheckEdit>(f, "chkGetDefaultText").Checked);
            Assert.Contains("tabQRCode", Tabs(f));
        }, SavedQR("HELLO 123"));
        WithDialog(f => Assert.True(Get<CheckEdit>(f, "chkGetDefaultText").Checked), SavedQR(null));
    }

    /// <summary>
    /// The advanced flag adds the advanced options tab; the checksum box follows the symbology:
    /// none for QR Code, optional for Code 39, required for EAN-13.
    /// </summary>
    [Fact]
    public void ChoosingASymbologyLoadsItsDefaultsTabsPreviewAndChecksumBox()
    {
        WithDialog(f =>
        {
            var checksum = Get<CheckEdit>(f, "chkAddCheckSum");
            Choose(f, "QR Code");
            Assert.Equal(new[] { "tabBCList", "tabQRCode", "tabAdvancedOptions" }, Tabs(f));
            Assert.Equal(eBarCodeIDs.bid_QRCode, Globals.bcd.mbcp.m_nBarCodeID);
            Assert.Equal("QR Code", Text(f));
            Image qr = Preview(f);
            Assert.NotNull(qr);
            string mm = AppUtils.Get_mm(Globals.bcd.mbcp.m_nWidthInDots, 300).ToString("N") + " mm";
            // The label holds the millimetre size twice, so splitting on it yields three parts.
            Assert.Equal(3, Get<LabelControl>(f, "lblSize").Text.Split(new[] { mm }, 0).Length);
            Assert.False(checksum.Checked || checksum.Enabled); // no checksum
            Choose(f, "Code 39");
            Assert.Equal(new[] { "tabBCList", "tab2W", "tabHRT", "tabAdvancedOptions" }, Tabs(f));
            Assert.NotSame(qr, Preview(f));
            Assert.True(!checksum.Checked && checksum.Enabled); // may have one
            Choose(f, "EAN-13");
            Assert.True(checksum.Checked && !checksum.Enabled); // must have one
        }, advanced: true);
    }

    /// <summary>
    /// Typing unticks the default-text box and longer text widens the preview; an inserted control
    /// character shows as a token in the editor but reaches the engine as the real character.
    /// </summary>
    [Fact]
    public void TheTextRedrawsTakesTokensAndHybridTextAndShowsTheEngineError()
    {
        WithDialog(f =>
        {
            var defaultText = Get<CheckEdit>(f, "chkGetDefaultText");
            Choose(f, "Code 128 B");
            Assert.Equal(new[] { "tabText" }, Tabs(f, "tabTexts"));
            int width = Preview(f).Width;
            Type(f, "Code 128 B longer");
            Assert.False(defaultText.Checked);
            Assert.True(Preview(f).Width > width);
            var fctb = Get<FastColoredTextBox>(f, "fctb");
            fctb.SelectionStart = 4;
            Get<LookUpEdit>(f, "leControlChars").EditValue = 9;
            Get<SimpleButton>(f, "btnAddCtrlChar").PerformClick();
            Assert.Equal("Code<HT> 128 B longer", Text(f));
            // The caret was at 4 and the four-character token "<HT>" went in there, so it now
            // stands at 4 + 4 = 8.
            Assert.Equal(8, fctb.SelectionStart);
            Assert.Equal("Code\t 128 B longer", Globals.bce.GetEncodingText(Globals.bcd));
            // Ticking the box again puts the symbology's default text back.
            defaultText.Checked = true;
            Assert.Equal("Code 128 B", Text(f));

            Choose(f, "Aztec Mesas");
            Assert.Equal(new[] { "tabText", "tabTextHybrid" }, Tabs(f, "tabTexts"));
            var hybrid = Get<MemoEdit>(f, "txtTextHybrid");
            Assert.Equal(Globals.bce.GetEncodingTextHybrid(Globals.bcd), hybrid.Text);
            // Editing the second text field writes straight to the engine and, like the main text,
            // unticks the default-text box.
            hybrid.Text = "XYZ789";
            Assert.Equal("XYZ789", Globals.bce.GetEncodingTextHybrid(Globals.bcd));
            Assert.False(defaultText.Checked);

            Choose(f, "EAN-13");
            // Letters are not valid EAN-13 data, so no preview is drawn and the engine's error
            // code name appears in the error label.
            Type(f, "ABC");
            Assert.Null(Preview(f));
            Assert.NotEqual(eBCE_ErrorCodes.erc_OK, Globals.bce.GetLastError());
            Assert.Contains(Globals.bce.GetLastError().ToString(), Get<LabelControl>(f, "lblError").Text);
        });
    }

    /// <summary>
    /// Resolution, rotation and measuring units are written to the engine's parameters as soon as
    /// they are picked.
    /// </summary>
    [Fact]
    public void ResolutionRotationAndUnitsChangeTheDataAndPreview()
    {
        WithDialog(f =>
        {
            Choose(f, "Code 39");
            Size before = Preview(f).Size;
            Get<ComboBoxEdit>(f, "cboResolution").SelectedItem = "600";
            Assert.Equal(600, Globals.bcd.mbcp.m_nPrinterResolution);
            // Doubling the dots per inch must widen the preview by more than half.
            Assert.True(Preview(f).Width > before.Width * 3 / 2);
            // Resolution goes back to 300 first, so the rotated preview can be compared with the
            // original size, with width and height swapped.
            Get<ComboBoxEdit>(f, "cboResolution").SelectedItem = "300";
            Get<ComboBoxEdit>(f, "cboRotation").SelectedItem = "90";
            Assert.Equal(90, Globals.bcd.mbcp.m_nRotation);
            Assert.Equal(new Size(before.Height, before.Width), Preview(f).Size);
            Get<LookUpEdit>(f, "leUnits").EditValue = eMeasureTypes.mt_INCHES;
            Assert.Equal(eMeasureTypes.mt_INCHES, Globals.bcd.mbcp.m_nMeasureType);
        });
    }

    /// <summary>
    /// The bar editors show engine values in millimetres; Apply writes them and redraws, and
    /// Default restores the engine's values without touching the resolution.
    /// </summary>
    [Fact]
    public void BarsPanelShowsAppliesAndRestoresTheWidths()
    {
        WithDialog(f =>
        {
            Choose(f, "Code 39");
            Get<ComboBoxEdit>(f, "cboResolution").SelectedItem = "600";
            var panel = Panel(f, "tab2W", "uc2W1");
            var bar1 = Get<SpinEdit>(panel, "txtBar1");
            Assert.Equal(0.254m, bar1.Value);
            Assert.Equal("0.254 mm", bar1.Text);
            int width = Preview(f).Width;
            bar1.Value = 0.5m;
            Press(panel, "btnApply");
            Assert.Equal(0.5, Globals.bcd.m_2w.m_2W4W.m_dBar1);
            Assert.True(Preview(f).Width > width);
            // Applying the bars panel must not reset the resolution chosen earlier.
            Assert.Equal(600, Globals.bcd.mbcp.m_nPrinterResolution);
            Press(panel, "btnDefault");
            Assert.Equal(0.254, Globals.bcd.m_2w.m_2W4W.m_dBar1);
            Assert.Equal(0.254m, bar1.Value);

            // Wide space equal to the wide bar, and wide bars three narrow ones: both follow the narrow bar.
            Get<CheckEdit>(panel, "chkSame2").Checked = true;
            Get<CheckEdit>(panel, "chkKeepRatioBars").Checked = true;
            bar1.Value = 0.3m;
            // With both boxes ticked, a narrow bar of 0.3 gives a wide bar and wide space of 3 x
            // 0.3 = 0.9.
            Assert.Equal(0.9m, Get<SpinEdit>(panel, "txtBar2").Value);
            Assert.Equal(0.9m, Get<SpinEdit>(panel, "txtSpace2").Value);
        });
    }

    [Fact]
    public void SizeEditorsStepByOnePrinterDotInTheSavedUnit()
    {
        // 72 / 300 = 0.24 points per dot; each case names the symbology, the tab, the panel and
        // the size editor to check.
        decimal dot = 72m / 300; // one dot at 300 dpi, in points
        foreach (var c in new[] { Tuple.Create(eBarCodeIDs.bid_Code39, "tab2W", "uc2W1", "txtBar1"),
            Tuple.Create(eBarCodeIDs.bid_Code49, "tabCode49", "uc491", "txtModuleHeight"),
            Tuple.Create(eBarCodeIDs.bid_AztecMesas, "tabAZM", "ucAZM1", "txtModuleWidth"),
            Tuple.Create(eBarCodeIDs.bid_DotCodeA, "tabDA", "ucDA1", "txtModuleWidth"),
            Tuple.Create(eBarCodeIDs.bid_EAN_UCC, "tabEANUCC", "ucEANUCC1", "txtModuleHeight"),
            Tuple.Create(eBarCodeIDs.bid_FIM, "tabFIM", "ucFIM1", "txtBar1"),
            Tuple.Create(eBarCodeIDs.bid_GridMatrix, "tabGM", "ucGM1", "txtModuleWidth"),
            Tuple.Create(eBarCodeIDs.bid_MPDF, "tabMPDF", "ucMPDF1", "txtModuleWidth"),
            Tuple.Create(eBarCodeIDs.bid_RSS, "tabRSS", "ucRSS1", "txtBarCodeHeight"),
            Tuple.Create(eBarCodeIDs.bid_SuperCode, "tabSC", "ucSC1", "txtModuleWidth") })
        {
            WithDialog(f =>
            {
                var spin = Get<SpinEdit>(Panel(f, c.Item2, c.Item3), c.Item4);
                decimal value = spin.Value;
                // One step up must add exactly one dot, and a value of 0 must be raised to the
                // smallest allowed size.
                spin.UpButton();
                // Code 49's bar height counts whole modules, from 8 on.
                Assert.Equal(value + (c.Item1 == eBarCodeIDs.bid_Code49 ? 1 : dot), spin.Value);
                spin.Value = 0;
                Assert.Equal(c.Item1 == eBarCodeIDs.bid_Code49 ? 8 : dot, spin.Value);
            }, Saved(c.Item1, (bce, bcd) =>
            {
                BC_PARAMETERS bcp = bcd.mbcp;
                bcp.m_nMeasureType = eMeasureTypes.mt_POINTS;
                bcd.mbcp = bcp;
            }));
        }
    }

    /// <summary>
    /// The typeface picker appears only once a text position is chosen; Apply writes the position,
    /// and Default brings back no text.
    /// </summary>
    [Fact]
    public void TextPanelAppliesThePositionOfTheHumanReadableText()
    {
        WithDialog(f =>
        {
            Choose(f, "Code 39");
            var panel = Panel(f, "tabHRT", "ucHRT1");
            var position = Get<LookUpEdit>(panel, "lePosition");
            Assert.Equal(Globals.bcd.m_2w.m_2W4W.m_nDisplayingStyle, position.EditValue);
            Assert.False(Get<LookUpEdit>(panel, "leTypeface").Visible);
            position.EditValue = eDisplayingStyles.ds_Under;
            Assert.True(Get<LookUpEdit>(panel, "leTypeface").Visible);
            Press(panel, "btnApply");
            Assert.Equal(eDisplayingStyles.ds_Under, Globals.bcd.m_2w.m_2W4W.m_nDisplayingStyle);
            Press(panel, "btnDefault");
            Assert.Equal(eDisplayingStyles.ds_None, Globals.bcd.m_2w.m_2W4W.m_nDisplayingStyle);
        });
    }

    /// <summary>
    /// The module size is shown in millimetres at 300 dpi; applying the error level and version
    /// keeps the typed text, Default restores both, and Swiss QR Code greys out the error level.
    /// </summary>
    [Fact]
    public void MatrixPanelShowsTheModuleInMillimetresAndAppliesTheErrorLevel()
    {
        WithDialog(f =>
        {
            Choose(f, "QR Code");
            Type(f, "TYPED");
            var panel = Panel(f, "tabQRCode", "ucQR1");
            Assert.Equal(AppUtils.Get_mm(Globals.bcd.m_qr.m_nModuleSize, 300), Get<SpinEdit>(panel, "txtModuleWidth").Value);
            var ecl = Get<LookUpEdit>(panel, "leECL");
            QR_ERR_CORR_LEVELS engine = Globals.bcd.m_qr.m_enErrCorrLevel;
            Assert.Equal(engine, ecl.EditValue);
            int version = Globals.bcd.m_qr.m_nVersion;
            ecl.EditValue = QR_ERR_CORR_LEVELS.ERR_H;
            Get<LookUpEdit>(panel, "leVersion").EditValue = 5;
            Press(panel, "btnApply");
            Assert.Equal(QR_ERR_CORR_LEVELS.ERR_H, Globals.bcd.m_qr.m_enErrCorrLevel);
            Assert.Equal(5, Globals.bcd.m_qr.m_nVersion);
            Assert.Equal("TYPED", Globals.bce.GetEncodingText(Globals.bcd));
            Press(panel, "btnDefault");
            Assert.Equal(engine, Globals.bcd.m_qr.m_enErrCorrLevel);
            Assert.Equal(version, Globals.bcd.m_qr.m_nVersion);
            Choose(f, "Swiss QR Code");
            Assert.False(ecl.Enabled);
            Choose(f, "QR Code");
            Assert.True(ecl.Enabled);
        });
    }

    /// <summary>
    /// More PDF417 columns widen the preview, and Default restores the previous width exactly.
    /// </summary>
    [Fact]
    public void StackedPanelAppliesTheColumns()
    {
        WithDialog(f =>
        {
            Choose(f, "PDF417");
            var panel = Panel(f, "tabPDF417", "ucPDF4171");
            var cols = Get<LookUpEdit>(panel, "leCols");
            Assert.Equal(Globals.bcd.m_pdf.m_nColumns, cols.EditValue);
            int width = Preview(f).Width;
            cols.EditValue = 8;
            Press(panel, "btnApply");
            Assert.Equal(8, Globals.bcd.m_pdf.m_nColumns);
            Assert.True(Preview(f).Width > width);
            Press(panel, "btnDefault");
            Assert.Equal(width, Preview(f).Width);

            // Codablock F: with the ratio box unticked, rows and columns size the symbol, not the ratio.
            Choose(f, "Codablock F");
            panel = Panel(f, "tabCBF", "ucCBF1");
            var ratio = Get<CheckEdit>(panel, "chkSame2");
            ratio.Checked = true;
            Get<LookUpEdit>(panel, "leRatio").EditValue = new Size(3, 4);
            Press(panel, "btnApply");
            Assert.Equal(3, Globals.bcd.m_cf.m_nAspectX);
            ratio.Checked = false;
            // Unticking the ratio box and applying clears both aspect values to zero.
            Press(panel, "btnApply");
            Assert.Equal(Size.Empty, new Size(Globals.bcd.m_cf.m_nAspectX, Globals.bcd.m_cf.m_nAspectY));
        });
    }

    /// <summary>
    /// Australian Post's bar width is applied and restored; Postnet is opened from a saved string
    /// whose space is 0.5.
    /// </summary>
    [Fact]
    public void PostalPanelAppliesTheBarWidth()
    {
        WithDialog(f =>
        {
            Choose(f, "Australian Post");
            var panel = Panel(f, "tab4S", "uc4S1");
            var bar = Get<SpinEdit>(panel, "txtBarWidth");
            int engine = Globals.bcd.m_4s.m_nBarWidth;
            Assert.Equal(engine, bar.Value);
            bar.Value = engine - 10;
            Press(panel, "btnApply");
            Assert.Equal(engine - 10, Globals.bcd.m_4s.m_nBarWidth);
            Press(panel, "btnDefault");
            Assert.Equal(engine, Globals.bcd.m_4s.m_nBarWidth);
        });

        // Postnet: the pitch is applied, and the saved space stays.
        WithDialog(f =>
        {
            var panel = Panel(f, "tabPN", "usPN1");
            Get<SpinEdit>(panel, "txtBarPitch").Value = 20;
            Press(panel, "btnApply");
            Assert.Equal(20, Globals.bcd.m_pn.m_nBarPitch);
            // Applying the pitch must leave the saved space unchanged.
            Assert.Equal(0.5, Globals.bcd.m_pn.m_dSpace1);
        }, Saved(eBarCodeIDs.bid_Postnet5, (bce, bcd) =>
        {
            BARCODEDATA_PN pn = bcd.m_pn;
            pn.m_dSpace1 = 0.5;
            bcd.m_pn = pn;
        }));
    }

    /// <summary>
    /// The dialog opens on a saved QR string with options 0x41 and the advanced flag set; the
    /// values of the ticked items must add up to the options word.
    /// </summary>
    [Fact]
    public void AdvancedOptionsShowApplyAndRestoreTheSymbologysOptions()
    {
        WithDialog(f =>
        {
            var panel = Panel(f, "tabAdvancedOptions", "ucAdvOpt1");
            var items = Get<CheckedListBoxControl>(panel, "chlOptions").Items.Cast<CheckedListBoxItem>();
            Assert.Equal(0x41, items.Where(i => i.CheckState == CheckState.Checked).Sum(i => (int)i.Value));
            Choose(f, "EAN-13");
            Panel(f, "tabAdvancedOptions", "ucAdvOpt1");
            int engine = Globals.bcd.mbcp.m_nOptions;
            // After a new symbology is chosen and the tab reopened, the ticks follow that
            // symbology's own options.
            Assert.Equal(engine, items.Where(i => i.CheckState == CheckState.Checked).Sum(i => (int)i.Value));
            items.First(i => (int)i.Value == 0x1).CheckState = CheckState.Checked;
            Get<CheckEdit>(panel, "chkHalfdotting").Checked = true;
            Press(panel, "btnApply");
            // Apply adds the ticked 0x1 item to the engine's options and sets half-dotting;
            // Default takes both back.
            Assert.Equal(engine | 0x1, Globals.bcd.mbcp.m_nOptions);
            Assert.Equal(1, Globals.bcd.mbcp.m_bHalfdotting);
            Press(panel, "btnDefault");
            Assert.Equal(engine, Globals.bcd.mbcp.m_nOptions);
            Assert.Equal(0, Globals.bcd.mbcp.m_bHalfdotting);
        }, SavedQR("QR", 0x41), true);
    }

    /// <summary>
    /// Save applies the error level that was picked but not applied; the reopened dialog shows it
    /// in both engine and editor, and the CHANGED text typed before Cancel is not returned.
    /// </summary>
    [Fact]
    public void SaveAppliesPendingEditsAndReturnsTheSettingsCancelKeepsThem()
    {
        SaveAndReopen(f =>
        {
            Choose(f, "QR Code");
            Type(f, "SAVED");
            Get<LookUpEdit>(Panel(f, "tabQRCode", "ucQR1"), "leECL").EditValue = QR_ERR_CORR_LEVELS.ERR_H;
        }, f =>
        {
            Assert.Equal("SAVED", Text(f));
            Assert.Equal(QR_ERR_CORR_LEVELS.ERR_H, Globals.bcd.m_qr.m_enErrCorrLevel);
            Assert.Equal(QR_ERR_CORR_LEVELS.ERR_H, Get<LookUpEdit>(Get<UserControl>(f, "ucQR1"), "leECL").EditValue);
            Type(f, "CHANGED");
        });
    }

    /// <summary>
    /// A function character inserted into UCC/EAN-128 text, and a ticked Code 39 checksum, survive
    /// saving and reopening.
    /// </summary>
    [Fact]
    public void FunctionCharactersAndTheChecksumComeBackOnReopening()
    {
        SaveAndReopen(f =>
        {
            Choose(f, "UCC/EAN-128");
            Get<LookUpEdit>(f, "leFuncChars").SelectedIndex = 0;
            Get<SimpleButton>(f, "btnAddFuncChar").PerformClick();
            Assert.NotNull(Preview(f));
        }, f =>
        {
            Assert.Equal("<FNC1>(00)123456789012345675", Text(f));
            Assert.NotNull(Preview(f));
        });
        SaveAndReopen(f =>
        {
            Choose(f, "Code 39");
            Get<CheckEdit>(f, "chkAddCheckSum").Checked = true;
            // Ticking the checksum box writes to the engine at once, without an Apply.
            Assert.Equal(1, Globals.bcd.mbcp.m_bCheckSum);
        }, f => Assert.True(Get<CheckEdit>(f, "chkAddCheckSum").Checked));
    }
}
