using System;
using System.Text;

namespace BarCodeEngine.Designer.Utils
{
    /// <summary>
    /// Utility methods.
    /// </summary>
    public static class AppUtils
    {
        /// <summary>
        /// Converts a byte array to a string.
        /// </summary>
        /// <param name="byteString">The byte array.</param>
        public static string AsciiBytesToString(byte[] byteString)
        {
            // Strips NUL padding at both ends, so a fixed-size buffer gives back only its text.
            return Encoding.ASCII.GetString(byteString).Trim('\0');
        }


        public static decimal Get_mm(int value, int resolution)
        {
            // Assumes 25.4 mm per inch: 300 px at 300 gives 25.4000. A zero resolution throws.
            return Math.Round((decimal)value * 25.4M / (decimal)resolution, 4);
        }


        public static int Get_pix_from_mm(decimal value, int resolution)
        {
            return Convert.ToInt32(Math.Round(value * (decimal)resolution / 25.4M));
        }
    }
}
