/*
 * Declares the option enums and the BARCODEINFO record that the wrapper passes to and from the
 * native engine. Each enum is int-backed, so a field of one of these types marshals as a 4-byte
 * integer. Where a member has an explicit value, that value, not its place in the list, is what
 * the engine receives. BARCODEINFO uses sequential ANSI layout, so its field order and fixed
 * string sizes define the native record.
 */
using System.Runtime.InteropServices;

namespace BarCodeEngine.Wrapper
{
    public enum QR_ERR_CORR_LEVELS { ERR_L, ERR_M, ERR_Q, ERR_H };
    public enum QR_MODES { MODE_NUMERIC, MODE_ALPHANUMERIC, MODE_ECI, MODE_BYTE, MODE_KANJI, MODE_MIXED };

    public enum eAZM_HostCodeType { eAZM_HostCode128, eAZM_HostCode39, eAZM_HostCodeUPCA, eAZM_HostCodeEAN13, eAZM_HostCodeI2OF5, eAZM_HostCode93 };

    public enum eCC_ChanelNumber { eChannelAuto = 0, eChannel3 = 3, eChannel4 = 4, eChannel5 = 5, eChannel6 = 6, eChannel7 = 7, eChannel8 = 8, eChannel9 = 9 };
    public enum eCC_FinderPatternType { eNoFinderPattern = 0, eFiveBarFinderPattern = 1, eNineBarFinderPattern = 2 };
    public enum eCodeOneVersions { eVerS10, eVerS20, eVerS30, eVerT16, eVerT32, eVerT48, eVerA, eVerB, eVerC, eVerD, eVerE, eVerF, eVerG, eVerH, eAuto };
    public enum eDisplayingStyles { ds_None, ds_HalfEmbedded, ds_Embedded, ds_Under, ds_Above };
    public enum eDisplayingStyles_IS { isl_Default = 0, isl_No = 1, isl_Below = 4, isl_Above = 5 };
    public enum eEAN_UCCType { eEU_UPCA, eEU_UPCA_2, eEU_UPCA_5, eEU_UPCE, eEU_UPCE_2, eEU_UPCE_5, eEU_EAN13, eEU_EAN13_2, eEU_EAN13_5, eEU_EAN8, eEU_EAN8_2, eEU_EAN8_5, eEU_UCC128_CCA,
                                eEU_UCC128_CCC , eEU_RSS14 , eEU_RSS14T , eEU_RSS14S , eEU_RSS14SO , eEU_RSSLIM , eEU_RSSEXP };
    /// <summary>
    /// ec_C_Inv shares 1 with ec_N, and ec_N_Inv shares 0 with ec_C, so ToString or a switch cannot
    /// tell the members of each pair apart.
    /// </summary>
    public enum eEncodingTable { ec_No = -1, ec_C = 0, ec_N = 1, ec_C_Inv = 1, ec_N_Inv = 0 };
    public enum eFCC { fcc_No = -1, fcc_11 = 11, fcc_45 = 45, fcc_59 = 59, fcc_62 = 62 };
    public enum eFIMType { ftFIM_A = 65, ftFIM_B = 66, ftFIM_C = 67, ftFIM_D = 68 };
    public enum eGM_ECL { eGM_ECLAuto = 0, eGM_ECL1, eGM_ECL2, eGM_ECL3, eGM_ECL4, eGM_ECL5 };
    public enum eGM_FunctionTypes { eGM_FT_AUTO = 0, eGM_FT_FNC1_GS1 = 8, eGM_FT_FNC1_AIM = 11, eGM_FT_FNC2 = 9, eGM_FT_FNC3 = 10, eGM_FT_ECI = 12 };
    public enum eJustifyStyle { js_Left, js_Center, js_Right };
    /// <summary>
    /// The first five are the engine's units. mt_DOTS (printer dots) is a unit the designer only
    /// asks GlobalConsts.GetMinIncrement for.
    /// </summary>
    public enum eMeasureTypes { mt_MM, mt_INCHES, mt_100THSMM, mt_POINTS, mt_CM, mt_DOTS };
    public enum eSerializeType { stLoad, stSave };

    /// <summary>
    /// The six RSS members run in the same order as eEU_RSS14 through eEU_RSSEXP in eEAN_UCCType,
    /// but they are numbered from 1 instead of 14. For example, eRSS_RSS14S is 3 where eEU_RSS14S
    /// is 16, so a plain cast between the two enums lands on a different member.
    /// </summary>
    public enum eRSSType
    {
        eRSS_NONE = 0,
        eRSS_RSS14 = 1, eRSS_RSS14T = 2,
        eRSS_RSS14S = 3, eRSS_RSS14SO = 4,
        eRSS_RSSLIM = 5, eRSS_RSSEXP = 6,
    };

    //## BARCODEINFO
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BARCODEINFO
    {
        /// <summary>
        /// ByValTStr embeds a fixed ANSI character block inline; with SizeConst 256 a string keeps
        /// at most 255 characters plus its terminator, and longer text is cut off when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string m_szBarCodeName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string m_szBarCodeExampleStatic;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string m_szValidCharacters;
        public eBarCodeIDs m_nBarCodeID;
        public eBarCodeTypes m_nBarCodeType;
        public eCheckSumIndicator m_nCheckSumIndicator;
        public int m_nCheckSumCharsCount;
        public int m_bBCUseSpecialCharacters;
        public int m_nOptions;
    };
}
