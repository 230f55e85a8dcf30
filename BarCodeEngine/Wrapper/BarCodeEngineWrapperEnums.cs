/*
 * Defines the integer codes shared with the native engine: output formats, error codes, option
 * bits, barcode IDs, family types, and small value sets for fonts, buffers and check sums.
 * eBarCodeIDs, eBarCodeTypes, eCheckSumIndicator and eMeasureTypes are fields of the marshaled
 * records, so there the number, not the name, is what crosses to the native side. Several members
 * carry explicit values that jump or repeat, so declaration order alone doesn't give a member's
 * number. eBarCodeIDs groups its IDs into numeric bands per family, while eBarCodeTypes numbers
 * the families themselves from 0.
 */
namespace BarCodeEngine.Wrapper
{  
    //## eBCE_CurveOutFormats
    public enum eBCE_CurveOutFormats
    {
        cf_Unknown = -1,
        cf_AI, //= 0,
        /// <summary>
        /// Sentinel after the last real format; its value, 1, equals the count of formats numbered
        /// from 0.
        /// </summary>
        cf_EndOfCurveOutFormats  
    };

    //## eBCE_ErrorCodes
    public enum eBCE_ErrorCodes
    {
        /// <summary>
        /// Zero means success, so default(eBCE_ErrorCodes) reads as erc_OK.
        /// </summary>
        erc_OK, //= 0,
        erc_Unexpected,
        erc_BCDIsNULL,
        erc_BCINotLoaded,
        erc_NumberOfBarcodes0, //= 4,
        erc_TableIndexOutOfRange,
        erc_BufferIsNull,
        erc_BufferIsToSmall,
        erc_ErrSaveBarcodeParameters,   //= 8,
        erc_UnknowBarcodeType,
        erc_UnknowBarcodeID,
        erc_UnknowBarcodeTypeOrID,
        erc_InvalidCharacter,
        erc_StringIsEmpty,
        erc_StringIsToLong,
        erc_StringIsToShort,
        erc_InvalidStringLength, //= 16,
        erc_NotOddStringLength,
        erc_FontsLibraryNotLoaded,
        erc_NotEnoughtMemory,
        erc_UPCEStringNotDecompressed,
        erc_PDFEncodingStringIsToLong,
        erc_PDFToManyCodewards,
        erc_PDFToManyCodewardsForSize,
        erc_PDFToManyColumns,
        erc_QRCInvalidModellNr,
        erc_QRCECINotFound,
        erc_QRCInvalidECIAssignment,
        erc_QRCInvalidVersion,
        erc_SAInvalidNumberOfSymbols,
        erc_SAInvalidSymbolNumber,
        erc_AZToManyCodewardsForSize, //= 31,
        erc_DMErrorCorrectionInvalid,
        erc_DMAlphabetInvalid,
        erc_DMAlphabetInvalid200, //= 34,
        /// <summary>
        /// Set explicitly to 67, out of sequence; the next member restarts the count at 35.
        /// </summary>
        erc_DMInvalidInputParameters = 67,
   
        /// <summary>
        /// Counting on from 35 through the Australian, cbf, SuperCode, HIBC, OneCode, MX and MSI
        /// members reaches 58 at erc_MSIInvalidCheckSum_10, so the explicit 59 on
        /// erc_NotEvenStringLength agrees with that count.
        /// </summary>
        erc_AustBC_INV_FCC = 35,
        erc_AustBC_INV_SORT_CODE,
        erc_AustBC_INV_CUST_INFO,
        erc_AustBC_INV_RANGE,
        erc_AustBC_INV_ENCODE_TABLE,

        erc_cbf_BadAspectRatio,
        erc_cbf_ColsNotInRange,
        erc_cbf_RowsNotInRange,
        erc_cbf_NegativeModuleSize,

        erc_SCTooManyECCodewords,
 
        erc_HIBCInvalidWhereFlag,
        erc_HIBCInvalidWhatFlag,
        erc_HIBCInvalidDataTimeFormat,
        erc_HIBCInvalidFormat,
        erc_HIBCProductNumberIsTooLong,
        erc_HIBCInvalidUnitMeasure,
        erc_HIBCInvalidLotNumber,
        erc_HIBCLinkCharacterNotFound,
        erc_HIBCInvalidQQFormat,
        erc_HIBCInvalidQQQQQFormat,

        erc_OndeCode_InvalidBarcodeIdentifier,

        erc_MXInvalidStructuredAppend,
        erc_MXTooManyCodewords,

        erc_MSIInvalidCheckSum_10,

        erc_NotEvenStringLength = 59,

        /// <summary>
        /// These take 60 to 63; 64 belongs to no member, because erc_GM_InvalidVersion is pinned at
        /// 65.
        /// </summary>
        erc_MPDF_TooFewCols,
        erc_MPDF_TooManyCols,
        erc_MPDF_TooFewRows,
        erc_MPDF_TooManyRows,

        erc_GM_InvalidVersion = 65,
        erc_GM_InvalidECL,

        /// <summary>
        /// Shares 67 with erc_DMInvalidInputParameters, so a returned 67 converts to a value equal
        /// to both members, and a switch cannot hold a separate case for each. The run then
        /// continues to 87 at erc_CMDM_Invalid_SizeXY.
        /// </summary>
        erc_CMDM_Invalid_UPUCountryID = 67,
        erc_CMDM_Invalid_InformationTypeID,
        erc_CMDM_Invalid_VersionID,
        erc_CMDM_Invalid_Format,
        erc_CMDM_Invalid_Class,
        erc_CMDM_Invalid_MailType,
        erc_CMDM_Invalid_SupplyChainID,
        erc_CMDM_Invalid_ItemID,
        erc_CMDM_Invalid_DestinationPostCode,
        erc_CMDM_Invalid_RTSFlag,
        erc_CMDM_Invalid_RTSPostCode,
        erc_CMDM_Invalid_ProductGroupCode,
        erc_CMDM_Invalid_DieNumber,
        erc_CMDM_Invalid_PostageValue,
        erc_CMDM_Invalid_TariffRate,
        erc_CMDM_Invalid_TariffVersion,
        erc_CMDM_Invalid_DateOfMailing,
        erc_CMDM_Invalid_TracedBarcode,
        erc_CMDM_Invalid_SecuritySegment,
        erc_CMDM_Invalid_KeyID,
        erc_CMDM_Invalid_SizeXY
    };

    //## eBCE_GraphicOutFormats
    public enum eBCE_GraphicOutFormats
    {
        /// <summary>
        /// Both negative values lie below the 0-based range, so a loop from 0 up to
        /// of_EndOfGraphicOutFormats (7) visits only real formats.
        /// </summary>
        of_AutoDetect = -2,
        of_Unknown = -1,
        of_BMP, //= 0,
        of_PNG,
        of_GIF,
        of_TIFF,
        of_EPS,
        of_PCL,
        of_JPG,
        of_EndOfGraphicOutFormats  
    };

    //## eBIOptions
    /// <summary>
    /// Bits of BARCODEINFO.m_nOptions read by the designer. The designer also copies that word
    /// into BC_PARAMETERS.m_nOptions (ucDM), so these take bits that the BC_ and BCO_ flags of
    /// BarCodeEngineWrapper and eOptions leave free.
    /// </summary>
    public enum eBIOptions
    {
        /// <summary>
        /// These are bits 23 and 24; with bit 22 from eOptions they fill three adjacent bits. For
        /// example, BI_INCLUDE_CHECK_SUM combined with eNoCheckSumAccompaniment gives 0x00C00000.
        /// </summary>
        BI_INCLUDE_CHECK_SUM = 0x00800000,
        BI_EXTENDED_EAN_UCC128_FUNC1 = 0x01000000
    };

    //## eBarCodeIDs
    public enum eBarCodeIDs
    {
        /// <summary>
        /// Unknown is -1, so default(eBarCodeIDs), and the ID in a zeroed BC_PARAMETERS, is 0,
        /// which is bid_Code39, not bid_Unknown.
        /// </summary>
        bid_Unknown = -1,
        /* Barcodes with 2 bar width values */
        bid_Code39,
        bid_Code39Ext,
        bid_DanishPTT,
        bid_French,
        bid_Identcode11,
        bid_Leitcode13,
        bid_Interleaved,
        bid_Industrial,
        bid_Matrix,
        bid_Plessey,
        bid_Codabar,
        bid_MSI,
        bid_MSI10,
        bid_MSI1010,
        bid_MSI1110,
        bid_IATA,
        bid_Datalogic,
        bid_Code39Redu,
        bid_USPSTray,
        bid_USPSSack,
        /// <summary>
        /// Value 20 is skipped: the implicit run ends at 19 with bid_USPSSack, and bid_Code32 is
        /// set to 21.
        /// </summary>
        bid_Code32 = 21,
        bid_CodabarRat,
        bid_MSI11,
        bid_OMR,
        bid_ITF14,
        bid_HIBC39_SLS,
        bid_HIBC39_PAS,
        bid_ChinaPost_CS,
        bid_ChinaPost_RL,       //= 29
        bid_ChinaPost_RWN,
        bid_ChinaPost_BC,
        bid_ChinaPost_P,
        bid_ChinaPost_IN,
        bid_USPSZebra,
        bid_OMR_OCE,            //= 35
        bid_OMR_BIT,
        /// <summary>
        /// Two-width IDs the designer names (uc2W) that the engine table above lacks; both
        /// show the BarX editor.
        /// </summary>
        bid_2W_Code128A = 37,
        bid_2W_GS1128 = 38,

        /* Barcodes with 4 bar width values */
        bid_Code93 = 100,
        bid_Code93Ext,
        bid_Code128A,
        bid_Code128B,
        bid_Code128C,
        bid_Code128UCC,
        bid_EAN8,
        bid_EAN8_2,
        bid_EAN8_5,
        bid_EAN13,
        bid_EAN13_2,
        bid_EAN13_5,
        bid_UPCA,
        bid_UPCA_2,
        bid_UPCA_5,
        bid_UPCE,
        bid_UPCE_2,
        bid_UPCE_5,
        bid_OCE,
        bid_Code128Aut,
        bid_Code128Ean,
        bid_ISBN,
        bid_ISSN,
        bid_Code128Swiss,
        bid_Code11,
        bid_UPSSTD,
        bid_UPS18,
        bid_UPS11ST,
        bid_UPS11,              //= 128
        bid_Code128X,           //= 129
        bid_Telepen,            //= 130

        bid_HIBC128_SLS,
        bid_HIBC128_PAS,
        bid_ISBN_NEW,
        bid_128EANSSCC,
        bid_CAB128,
        bid_PharmacodeOneTrack, //= 136
        /// <summary>
        /// Four-width IDs the designer's text panel (ucHRT) names; the engine table above
        /// lacks them.
        /// </summary>
        bid_iCode = 137,
        bid_Pharmacode2 = 138,
        bid_PharmacodeTwoTrack = 139,
        bid_PharmacodeTwoTrackInverse = 140,
        bid_iCodeTriopticCode = 141,

        /* Barcodes with universal attribute */
        bid_PDF = 200,
        bid_PDF_HPM,
        bid_PDFTruncated = 202,

        bid_MPDF = 250,

        bid_4SRM4SCC = 300,
        bid_4SKIX,
        bid_4SSingapour,
        bid_4SAustralian,
        bid_4SJapan,
        bid_4SAustral_3752,

        /// <summary>
        /// The explicit values don't follow declaration order: 11 is 350, 59 is 351, 62 is 352 and
        /// 45 is 353.
        /// </summary>
        bid_4SAustral_11 = 350,
        bid_4SAustral_45 = 353,
        bid_4SAustral_59 = 351,
        bid_4SAustral_62 = 352,

        bid_4SSinga_HPM = 360,

        /// <summary>
        /// Four-state IDs the designer names (uc4S). They are numbered in the order listed, so
        /// 18M to 19S form one range (the HP-mode IDs, with 22T).
        /// </summary>
        bid_4S_15M = 370,
        bid_4S_18M = 371,
        bid_4S_18S = 372,
        bid_4S_19M = 373,
        bid_4S_19S = 374,
        bid_4S_22T = 375,
        bid_4S_30 = 376,

        bid_DM = 400,
        bid_CMDM = 401,
        bid_DMOL = 402,

        bid_MX = 500,
        bid_MX_HPM,

        bid_FIM = 600,

        bid_Postnet5 = 700,
        bid_Postnet9,
        bid_Postnet11,
        bid_Planet,
        bid_PostnetAuto,
        bid_OneCodeSolution, //= 705,
        bid_OneCodeSolutionLex,

        bid_Aztec = 750,
        bid_AztecMesas,
        bid_AztecRuneCode = 752,
        bid_QRCode = 760,       //= 760
        bid_SwissQRCode = 761,
        bid_MicroQRCode = 762,
        bid_RectMicroQRCode = 763,
        bid_Code49 =   770,

        bid_ChanelCode = 780,
        bid_CodeOne = 790,
        bid_SuperCode = 800,

        bid_RSS = 810,
        bid_EAN_UCC = 811,

        bid_CodablockF = 820,
        bid_CompactCodablockF = 821,
        bid_DotCodeA = 830,
        bid_Code16K = 840,
        bid_GridMatrix = 841,

        /// <summary>
        /// Upper marker above every assigned ID; the highest real one is bid_GridMatrix at 841.
        /// </summary>
        bid_END = 890
    };

    //## eBarCodeTypes
    public enum eBarCodeTypes
    {
        /// <summary>
        /// Families are numbered 0 (bct_2W) to 21 (bct_GM) in declaration order, and
        /// BC_PARAMETERS.m_nBarCodeType carries one of them. A zeroed field therefore means bct_2W,
        /// not bct_Unknown.
        /// </summary>
        bct_Unknown = -1,
        bct_2W = 0,
        bct_4W,
        bct_PDF,
        bct_4S,
        bct_DM,
        bct_MX,
        bct_PN,
        bct_FIM,
        bct_Aztec,
        bct_QR,     //=9
        bct_49,      //=10
        bct_AZM,    //=11
        bct_CC,
        bct_C1,
        bct_SC,
        bct_RSS,
        bct_16K,
        bct_CBF,
        bct_DA,
        bct_MPDF,
        bct_EAN_UCC,
        bct_GM
    };

    //## eBarType
    public enum eBarType
    {
        btSpace = 0,
        btBar = 1
    };

    //## eBufferNr
    public enum eBufferNr
    {
        /// <summary>
        /// Numbered from 0, so buffer_N has the value N minus 1.
        /// </summary>
        buffer_1 = 0,
        buffer_2,
        buffer_3
    };

    //## eCheckSumIndicator
    public enum eCheckSumIndicator
    {
        /// <summary>
        /// BARCODEINFO.m_nCheckSumIndicator holds one of these as an int, and 0 means a check sum
        /// is required.
        /// </summary>
        ci_MustHave = 0,
        ci_NoCheckSum,
        ci_MayHave  
    };

    //## eFontStyles
    public enum eFontStyles
    {
        fs_Bold_Def = 0, /* same as Bold, for backward compatibilty */
        /// <summary>
        /// Regular is 1, not 0, because 0 belongs to fs_Bold_Def, so default(eFontStyles) is bold.
        /// </summary>
        fs_Regular,
        fs_Italic,
        fs_Bold,
        fs_BoldItalic
    };

    //## eFontTypeface
    public enum eFontTypeface
    {
        ft_Courier = 0,
        ft_LetterGothic,
        ft_Univers,
        ft_UniversCondensed,
        ft_CG_Times,
        ft_OCR_B
    };

    //## eOptimisationTables
    public enum eOptimisationTables
    {
        ot_Undefined = -1,
        /// <summary>
        /// Undefined is -1, below the tables, which are numbered from 0 to 3.
        /// </summary>
        ot_OceLED240dpi = 0,
        ot_OceLED300dpi,
        ot_OceLED600dpi,
        ot_OceLaser240dpi
    };

    //## eOptions
    /// <summary>
    /// A bit of BC_PARAMETERS.m_nOptions beside the BC_ and BCO_ flags of BarCodeEngineWrapper,
    /// on the first bit they leave free.
    /// </summary>
    public enum eOptions
    {
        eNoCheckSumAccompaniment = 0x00400000
    };

    //## eSuperCodeECMeasure
    public enum eSuperCodeECMeasure
    {
        SuperCodeECPercent = 0,
        SuperCodeECLevel = 1
    };
}
