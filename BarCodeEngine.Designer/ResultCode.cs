/*
 * Three outcomes, Cancel, Save and Error, numbered 0 to 2.
 */
using System.Windows.Forms;

namespace BarCodeEngine.Designer
{
    public enum ResultCode
    {
        Cancel = 0,
        Save = 1,
        Error = 2
    }
}
