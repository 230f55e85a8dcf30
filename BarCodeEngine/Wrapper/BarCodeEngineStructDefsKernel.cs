/*
 * Declares the shared parameter records that the per-family barcode structs embed, plus two small
 * records for symbol-set entries and output settings. BC_PARAMETERS carries the text, mask, units
 * and output options common to all families. BC_PARAMETERS_2W4W adds the bar and space widths and
 * the text-display settings used by the bar-and-space families. Both use sequential layout, so
 * field order is the native order.
 */
using System.Runtime.InteropServices;

namespace BarCodeEngine.Wrapper
{
    //## BC_PARAMETERS
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BC_PARAMETERS
    {
        public eBarCodeIDs m_nBarCodeID;
        public eBarCodeTypes m_nBarCodeType;
        /// <summary>
        /// The text is a raw 14180-byte block, with its count kept in m_nTextLength, and as a byte
        /// array it skips ANSI conversion. Every field here is 4-byte sized or a byte array whose
        /// length is a multiple of 4, so the struct marshals to 15504 bytes with no padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14180)]
        public byte[] m_szText;
        public int m_nTextLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        public byte[] m_szTextMask;
        public int m_nTextMaskLength;
        public int m_cPromptChar;
        public eMeasureTypes m_nMeasureType;
        public int m_bCheckSum;
        public int m_bAddCheckSum;
        public int m_nPrinterResolution;
        public int m_nRotation;
        public int m_bHalfdotting;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] m_szOptimizationName;
        public int m_nHeightInDots;
        public int m_nWidthInDots;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8+4)]
        public byte[] m_szRetCheckSum;
        public int m_nOptions;
    };

    //## BC_PARAMETERS_2W4W
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BC_PARAMETERS_2W4W
    {
        public eDisplayingStyles m_nDisplayingStyle;
        public eJustifyStyle m_nJustifyStyle;
        public int m_nJustifyOffset;
        /// <summary>
        /// The three 4-byte fields above end at offset 12, and default packing aligns this double
        /// to 8. That leaves 4 padding bytes before it, and the struct totals 328 bytes.
        /// </summary>
        public double m_dHeight;
        public double m_dSpace1;
        public double m_dSpace2;
        public double m_dBar1;
        public double m_dBar2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256 + 4)]
        public byte[] m_szFontName;
        public int m_nFontSize;
        public int m_bAutoSizeFont;
    };
       
    //## SYMBOLSETMEMB
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SYMBOLSETMEMB
    {
        /// <summary>
        /// At most 11 characters fit, since ByValTStr reserves one of the 12 for the terminator;
        /// sPattern likewise holds 63.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string sMeaning;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string sPattern;
        public int nReferenceNr;
    };

    //## OUTPUTFORMAT
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct OUTPUTFORMAT
    {
        public int m_nPrinterResolution;
    };
}
