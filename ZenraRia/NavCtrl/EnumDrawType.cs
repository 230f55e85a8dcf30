/*
 * Visual states a navigation page paints in: normal, hovered, selected.
 */
using System.Windows.Forms;

namespace ZenraRia.NavCtrl
{
    enum EnumDrawType
    {
        Normal = 0, Hover = 1, Selected = 2
    }
}
