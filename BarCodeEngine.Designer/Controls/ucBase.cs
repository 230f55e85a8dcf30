/*
 * Base editor panel; derived panels such as ucAZM override ApplyChanges to save their values.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BarCodeEngine.Designer.Controls
{
    public partial class ucBase : XtraUserControl
    {
        public ucBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing here, so a panel without an override saves nothing.
        /// </summary>
        public virtual void ApplyChanges()
        {

        }
    }
}
