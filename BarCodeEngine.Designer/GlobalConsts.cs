using System;
using System.Collections.Generic;
using BarCodeEngine.Wrapper;

namespace BarCodeEngine.Designer
{
    /// <summary>
    /// The token names of the special characters in the text editor, and the measure units.
    /// </summary>
    public static class GlobalConsts
    {
        /// <summary>
        /// Names of the control characters 0 to 31, indexed by their code.
        /// </summary>
        public static readonly string[] controlChars =
        {
            "<NUL>", "<SOH>", "<STX>", "<ETX>", "<EOT>", "<ENQ>", "<ACK>", "<BEL>",
            "<BS>", "<HT>", "<LF>", "<VT>", "<FF>", "<CR>", "<SO>", "<SI>",
            "<DLE>", "<DC1>", "<DC2>", "<DC3>", "<DC4>", "<NAK>", "<SYN>", "<ETB>",
            "<CAN>", "<EM>", "<SUB>", "<ESC>", "<FS>", "<GS>", "<RS>", "<US>"
        };

        /// <summary>
        /// Function characters, each with the byte that stands for it in the text.
        /// </summary>
        public static readonly Dictionary<string, byte> functionChars = new Dictionary<string, byte>
        {
            { "<FNC1>", 0xF1 },
            { "<FNC2>", 0xF2 },
            { "<FNC3>", 0xF3 },
            { "<FNC4>", 0xF4 }
        };

        /// <summary>
        /// Every token the editor turns into a character: the control characters, DEL (127) and
        /// the function characters. No key holds a regular-expression metacharacter, so the keys
        /// joined with "|" match themselves.
        /// </summary>
        public static readonly Dictionary<string, byte> allControlTokens = AllControlTokens();

        /// <summary>
        /// Display names of the engine's measure units.
        /// </summary>
        public static readonly Dictionary<eMeasureTypes, string> units = new Dictionary<eMeasureTypes, string>
        {
            { eMeasureTypes.mt_MM, "mm" },
            { eMeasureTypes.mt_INCHES, "in" },
            { eMeasureTypes.mt_100THSMM, "1/100 mm" },
            { eMeasureTypes.mt_POINTS, "pt" },
            { eMeasureTypes.mt_CM, "cm" }
        };

        private static Dictionary<string, byte> AllControlTokens()
        {
            var tokens = new Dictionary<string, byte>();
            for (int i = 0; i < controlChars.Length; i++)
                tokens.Add(controlChars[i], (byte)i);
            tokens.Add("<DEL>", 127);
            foreach (var item in functionChars)
                tokens.Add(item.Key, item.Value);
            return tokens;
        }

        /// <summary>
        /// The unit's display name, or an empty string for a unit not in units.
        /// </summary>
        public static string GetUnit(eMeasureTypes measureType)
        {
            string unit;
            return units.TryGetValue(measureType, out unit) ? unit : "";
        }

        /// <summary>
        /// One printer dot expressed in the given unit, rounded to 4 decimals as AppUtils.Get_mm
        /// does: at 300 dpi 0.0847 mm or 0.0033 in. Dots count whole, so their step is 1.
        /// </summary>
        public static decimal GetMinIncrement(int printerResolution, eMeasureTypes measureType)
        {
            decimal unitsPerInch;
            switch (measureType)
            {
                case eMeasureTypes.mt_MM:
                    unitsPerInch = 25.4M;
                    break;
                case eMeasureTypes.mt_INCHES:
                    unitsPerInch = 1M;
                    break;
                case eMeasureTypes.mt_100THSMM:
                    unitsPerInch = 2540M;
                    break;
                case eMeasureTypes.mt_POINTS:
                    unitsPerInch = 72M;
                    break;
                case eMeasureTypes.mt_CM:
                    unitsPerInch = 2.54M;
                    break;
                default:
                    return 1;
            }
            return Math.Round(unitsPerInch / printerResolution, 4);
        }
    }
}
