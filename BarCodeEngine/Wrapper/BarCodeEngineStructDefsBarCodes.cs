/*
 * Defines one sequential ANSI record per barcode family, each passing that family's sizes and
 * options to the native engine in a single block. Every struct begins with a BC_PARAMETERS field
 * named m_mbcp, so the common text and output settings always sit at offset zero, whatever family
 * follows. The bar-and-space families (2W, 4W, EAN_UCC, RSS) add BC_PARAMETERS_2W4W as their
 * second field; the other records put their own fields straight after m_mbcp. Field order, field
 * types and SizeConst values fix the native layout, so reordering, retyping or resizing a field
 * changes what the engine reads.
 */
using System.Runtime.InteropServices;

namespace BarCodeEngine.Wrapper
{
    //## BARCODEDATA_2W
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_2W
    {
        public BC_PARAMETERS m_mbcp;
        public BC_PARAMETERS_2W4W m_2W4W;
        /// <summary>
        /// BC_PARAMETERS is 15504 bytes, a multiple of 8, so no padding comes before the 328-byte
        /// 2W4W block, and this double lands at offset 15832.
        /// </summary>
        public double m_dBarX;
    };

    //## BARCODEDATA_4W
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_4W
    {
        public BC_PARAMETERS m_mbcp;
        public BC_PARAMETERS_2W4W m_2W4W;
        /// <summary>
        /// Takes eDisplayingStyles_IS, whose numbers (0, 1, 4, 5) differ from the eDisplayingStyles
        /// value in m_2W4W.m_nDisplayingStyle, so the two fields can't be copied into each other by
        /// cast.
        /// </summary>
        public eDisplayingStyles_IS m_nDisplayingStyle_IS;
        public double m_dSpace3;
        public double m_dSpace4;
        public double m_dBar3;
        public double m_dBar4;
    };

    //## BARCODEDATA_4S
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_4S
    {
        public BC_PARAMETERS m_mbcp;
        /// <summary>
        /// The four-state record gives its sizes as int, unlike the double widths in the
        /// BC_PARAMETERS_2W4W block.
        /// </summary>
        public int m_nSpaceWidth;
        public int m_nBarWidth;
        public int m_nAscenderHeight;
        public int m_nTrackHeight;
        public int m_nDescenderHeight;
        public int m_nBarPitch;
        public int m_nBarCodeSize;
        public eEncodingTable m_nEncodingTable;
        public eFCC m_nFCC;
        public eDisplayingStyles m_nDisplayingStyle;
        public eJustifyStyle m_nJustifyStyle;
        /// <summary>
        /// A byte array, not a string, so CharSet.Ansi does no conversion here and the bytes are
        /// copied as stored. Allocate it with exactly 260 entries: the marshaler copies it inline
        /// and rejects a shorter array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256 + 4)]
        public byte[] m_szFontName;
        public int m_nFontSize;
    };

    //## BARCODEDATA_16K
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_16K
    {
        public BC_PARAMETERS m_mbcp;
        public double m_dModuleSizeX;
        public double m_dModuleSizeY;
    };

    //## BARCODEDATA_49
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_49
    {
        public BC_PARAMETERS m_mbcp;
        public int m_nBarHeightInUnits;
        /// <summary>
        /// Declared double, so default sequential packing aligns it to 8: m_nBarHeightInUnits ends
        /// at offset 15508, and 4 padding bytes put this field at 15512.
        /// </summary>
        public double m_fUnitMetrix;
        public int m_nMode;
        public int m_nNumberOfSymbols;
    };

    //## BARCODEDATA_AZ
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_AZ
    {
        public BC_PARAMETERS m_mbcp;
        public int m_nModuleSize;
        public int m_nErrorCorrection;
        public int m_nECPlusCharacters;
    };

    //## BARCODEDATA_AZM
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_AZM
    {
        public BC_PARAMETERS m_mbcp;
        public double m_dModuleSizeX;
        public double m_dModuleSizeY;
        public eAZM_HostCodeType m_eHostCodeType;
        public int m_nErrorCorrection;
        public int m_nECPlusCharacters;
        public int m_bTwoSided;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] m_szPrimaryMessage;
        public int m_nPrimaryMessageLength;
    };

    //## BARCODEDATA_C1
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_C1
    {
        public BC_PARAMETERS m_mbcp;
        public eCodeOneVersions m_eVersion;
        public double m_dModuleSizeX;
        public double m_dModuleSizeY;
    };

    //## BARCODEDATA_CBF
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_CBF
    {
        public BC_PARAMETERS m_mbcp;
        public double m_dModuleSizeX;
        public double m_dModuleSizeY;
        public int m_nAspectX;
        public int m_nAspectY;
        public int m_nCols;
        public int m_nRows;
    };

    //## BARCODEDATA_CC
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_CC
    {
        public BC_PARAMETERS m_mbcp;
        public double m_dModuleSizeX;
        public double m_dModuleSizeY;
        /// <summary>
        /// Marshals as the channel number itself (3 to 9), or 0 for eChannelAuto.
        /// </summary>
        public eCC_ChanelNumber m_eChannelNumber;
        public eCC_FinderPatternType m_eFinderPatternType;
    };

    //## BARCODEDATA_DA
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_DA
    {
        public BC_PARAMETERS m_mbcp;
        public double m_dModuleSizeX;
        public double m_dModuleSizeY;
    };

    //## BARCODEDATA_DM
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_DM
    {
        public BC_PARAMETERS m_mbcp;
        public int m_nXDim;
        public int m_nYDim;
        public int m_nSizeX;
        public int m_nSizeY;
        public int m_nECC;
        public int m_nAlphabet;
        public int m_bAllowECI;
        public int m_nSymbolPos;
        public int m_nNumSymbols;
        public int m_nFile_id1;
        public int m_nFile_id2;
    };

    //## BARCODEDATA_EAN_UCC
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_EAN_UCC
    {
        public BC_PARAMETERS m_mbcp;
        public BC_PARAMETERS_2W4W m_2W4W;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 75)]
        public byte[] m_szPrimaryMessage;
        public int m_nPrimaryMessageLength;
        public eEAN_UCCType m_eEAN_UCCType;
        public int m_nSegWidth;
    };

    //## BARCODEDATA_FIM
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_FIM
    {
        public BC_PARAMETERS m_mbcp;
        public double m_dHeight;
        public double m_dSpace1;
        public double m_dBar1;
    };

    //## BARCODEDATA_GM
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_GM
    {
        public BC_PARAMETERS m_mbcp;
        public double m_dXDim;
        public double m_dYDim;
        public int m_nVersion;
        public eGM_ECL m_nECL;
        public eGM_FunctionTypes m_eFunctionTypes;
        public int m_nECIAssignmentValue;
        /// <summary>
        /// The three single-byte fields sit at offsets 15536 to 15538. The struct then pads from
        /// 15539 to 15544 to keep the 8-byte alignment that its doubles need.
        /// </summary>
        public byte m_nFileSignature;
        public byte m_nNumberOfSymbols;
        public byte m_nSequenceNumber;
    };

    //## BARCODEDATA_MPDF
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_MPDF
    {
        public BC_PARAMETERS m_mbcp;
        public double m_dModuleSizeX;
        public double m_dModuleSizeY;
        public int m_nRows;
        public int m_nColumns;
    };

    //## BARCODEDATA_MX
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_MX
    {
        public BC_PARAMETERS m_mbcp;
        /// <summary>
        /// Declared double despite the m_n prefix, so each takes 8 bytes in the native record.
        /// </summary>
        public double m_nXDimDark;
        public double m_nVDimDark;
        public double m_dLDim;
        public double m_dWidth;
        public double m_dHeight;
        public int m_nMode;
    };

    //## BARCODEDATA_PDF
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_PDF
    {
        public BC_PARAMETERS m_mbcp;
        public int m_nXDim;
        public int m_nXDimWhite;
        public int m_nXDelta;
        public int m_nYDim;
        public int m_nRows;
        public int m_nColumns;
        public int m_nECLevel;
        public int m_nECPercentage;
        public int m_bTruncatePDF;
        public int m_nAspectRatioY;
        public int m_nAspectRatioX;
    };

    //## BARCODEDATA_PN
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_PN
    {
        public BC_PARAMETERS m_mbcp;
        public double m_dHeight;
        public double m_dSpace1;
        public double m_dBar1;
        public int m_nBarPitch;
    };

    //## BARCODEDATA_QR
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_QR
    {
        public BC_PARAMETERS m_mbcp;
        public int m_nModuleSize;
        public int m_nModell;
        public int m_nVersion;
        /// <summary>
        /// Marshals as 0 for ERR_L up to 3 for ERR_H, following the declaration order of
        /// QR_ERR_CORR_LEVELS.
        /// </summary>
        public QR_ERR_CORR_LEVELS m_enErrCorrLevel;
        public QR_MODES m_enMode;
        public int m_nSymbolCount;
        public int m_nCurrentSymbol;
        public int m_cTextParity;
        public int m_nECIAssignment;
    };

    //## BARCODEDATA_RSS
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_RSS
    {
        public BC_PARAMETERS m_mbcp;
        public BC_PARAMETERS_2W4W m_2W4W;
        public int m_nSegWidth;
        /// <summary>
        /// Holds eRSSType values (0 for none, 1 to 6 for symbols), not the eEAN_UCCType numbers
        /// used by the EAN_UCC record.
        /// </summary>
        public eRSSType m_eSymbolType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 75)]
        public byte[] m_szPrimaryMessage;
        public int m_nPrimaryMessageLength;
    };
   
    //## BARCODEDATA_SC
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEDATA_SC
    {
        public BC_PARAMETERS m_mbcp;
        public double m_dModuleSizeX;
        public double m_dModuleSizeY;
        public double m_dErrorCorrection;
        public eSuperCodeECMeasure m_eECMeasure;
        public int m_nNumberOfPacketsPerRow;
    };
}
