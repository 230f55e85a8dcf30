using System.Collections.Generic;
using BarCodeEngine.Designer.Controls;
using BarCodeEngine.Wrapper;
using DevExpress.XtraEditors;

namespace BarCodeEngine.Designer
{
    /// <summary>
    /// State shared by frmWizard and its panels while the dialog is open: the engine, the barcode
    /// being edited and the panels that hold edits not yet applied.
    /// </summary>
    public static class Globals
    {
        public static BarCodeEngineWrapper bce;

        /// <summary>
        /// A field rather than a property, because the engine calls take it by ref.
        /// </summary>
        public static BARCODEDATA bcd;

        /// <summary>
        /// The number of entries in the engine's barcode table, read by InitializeBCE.
        /// </summary>
        public static int NumberOfBarCodes;

        /// <summary>
        /// Makes the engine, gives it the fonts path and the credentials, loads its barcode table
        /// and starts an empty barcode.
        /// </summary>
        public static void InitializeBCE(string fontsPath, string appId, string password)
        {
            bce = new BarCodeEngineWrapper();
            bce.SetFontsPath(fontsPath);
            bce.SetPasswordV2(appId, password);
            bce.LoadBarCodesInfo(out NumberOfBarCodes);
            bcd = new BARCODEDATA();
        }

        /// <summary>
        /// Releases the engine. Pending edits belong to the closed dialog's panels, so they are
        /// dropped too.
        /// </summary>
        public static void Dispose()
        {
            Modifications.Clear();
            if (bce != null)
                bce.Dispose();
        }

        /// <summary>
        /// Shows a panel's Apply button while the panel holds edits not yet applied, and keeps
        /// Modifications in step with it.
        /// </summary>
        public static void ShowApply(SimpleButton btnApply, bool show, ucBase panel)
        {
            btnApply.Visible = show;
            if (show)
                Modifications.Add(panel);
            else
                Modifications.Remove(panel);
        }

        /// <summary>
        /// The panels whose Apply button is showing, in the order they were first edited.
        /// </summary>
        public static class Modifications
        {
            private static readonly List<ucBase> panels = new List<ucBase>();

            public static bool IsModified
            {
                get { return panels.Count > 0; }
            }

            internal static void Add(ucBase panel)
            {
                if (!panels.Contains(panel))
                    panels.Add(panel);
            }

            internal static void Remove(ucBase panel)
            {
                panels.Remove(panel);
            }

            /// <summary>
            /// Writes every pending panel's edits into Globals.bcd; none is pending afterwards.
            /// </summary>
            public static void ApplyChanges()
            {
                foreach (ucBase panel in panels.ToArray())
                    panel.ApplyChanges();
                panels.Clear();
            }

            public static void Clear()
            {
                panels.Clear();
            }
        }
    }
}
