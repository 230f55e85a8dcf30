/*
 * Wraps one native barcode engine object for managed callers. The constructor gets a native object
 * pointer from whichever of two DLL builds matches the process bitness, and every public method
 * passes that pointer to the matching 32- or 64-bit import. Barcode parameters travel in a
 * BARCODEDATA holder. A method copies the holder's current structure into a newly allocated
 * unmanaged block, lets the native call read or fill it, copies it back on success and then frees
 * the block. CreateBarCode returns a native handle that GetImage or SaveImage turn into image
 * output, and the text helpers write encoded bytes into the parameter arrays before creation.
 * Dispose or the finalizer releases the native object, and any call after that throws.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;


using System.Drawing;
using System.Drawing.Imaging;

namespace BarCodeEngine.Wrapper
{
	public class BarCodeEngineWrapper : IDisposable
	{
		/// <summary>
		/// Every BC_ and BCO_ value below is a distinct single bit, so any combination can be ORed
		/// into one options word without clashing; CreateBarCode does this with BC_SpecialBuild on
		/// m_nOptions.
		/// </summary>
		public const int BC_FixedHeight					= 0x0001;	// height of the barcodes is not recalculated according to geometry (for some barcodes only)
		public const int BC_FixedBarsSpaces				= 0x0002;	// weight of bars and space is not recalculated according to geometry
		public const int BC_SpecialOptionIsDefault		= 0x0004;	// for some barcodes coded differently depending on BCO_Special_Option_Mask
																	// default option could be set with BC_UseOnlyDefaults
		public const int BC_UseOnlyDefaults				= 0x0008;	// with this option ALWAYS only default values are used
		public const int BC_FixedHRTMask				= 0x0010;	// hr textposition (bits), font (bits), size (bits) are not recalculated according to geometry
		public const int BC_FixedHRTPosition			= 0x0020;	// hr text position (not font) could be calculated
		public const int BC_IgnoreAddCheckSum			= 0x4000;	// put this option to ignore "add checksum" automatic beavious
		public const int BC_IgnoreStartStopCodabar		= 0x8000;
		public const int BC_SpecialBuild				= 0x00080000;
		public const int BC_DataMatrixForceBase37		= 0x00100000;
		public const int BC_DataMatrixForceStartC40		= 0x00200000;

		/// <summary>
		/// The BCO_ bits share the options word with the BC_ bits; several of them sit above bit
		/// 15, so the word needs at least 32 bits to keep them all.
		/// </summary>
		public const int BCO_AddStartAndStopToHRT		= 0x0040;
		public const int BCO_FormatHRT					= 0x0080;
		public const int BCO_UPCACHKInTheMiddle			= 0x0100;
		public const int BCO_UPCEHRTUseHalfFont			= 0x0200;
		public const int BCO_ScanPlesseyFromLeftToRight	= 0x0400;
		public const int BCO_ITF14PrintOpenRectangle	= 0x0800;	// use old style it14 barcodes
		public const int BCO_DoNotUseFreeType			= 0x1000;

		public const int BCO_CheckSumInText				= 0x2000;
		public const int BCO_UCC128Add2Checksum			= 0x00010000;
		public const int BCO_DM_SET_FNC1				= 0x00020000;

		/*Enable to generate barcode with randomly generated spaces of the bars (barcode will be generated with
		randomly spaces width but they will be same as default)*/
		public const int BCO_GET_BARS_SPACES_SCHEME		= 0x00040000;

		//OCE printers
		public const string OPT_OceLED240dpi			= "OceLED240";
		public const string OPT_OceLED300dpi			= "OceLED300";
		public const string OPT_OceLED600dpi			= "OceLED600";
		public const string OPT_OceLaser240dpi			= "OceLaser240";

		// Statistic variables
		static public bool Win32 = (Marshal.SizeOf(typeof(IntPtr)) == 4);

		/// <summary>
		/// Every import below is declared twice, once against each of these libraries. Each wrapper
		/// method picks one by the static Win32 flag, which is true when IntPtr is 4 bytes, that
		/// is, in a 32-bit process. P/Invoke loads a library only at its first call, so a process
		/// only needs the build that matches its bitness.
		/// </summary>
		private const string _DLL_NAME_64 = "bce40x64.dll";
		private const string _DLL_NAME_32 = "bce40.dll";
        #region DLL Imports
        /// <summary>
        /// The _ctor/_dtor pair are plain cdecl exports: _ctor returns the pointer that is kept in
        /// _cpp, and _dtor is given that same pointer back to release it.
        /// </summary>
        [DllImport(_DLL_NAME_64, EntryPoint = "_ctor", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _ctor_64();
		[DllImport(_DLL_NAME_32, EntryPoint = "_ctor", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _ctor_32();
		
		[DllImport(_DLL_NAME_64, EntryPoint = "_dtor", CallingConvention = CallingConvention.Cdecl)]
		private static extern void _dtor_64(IntPtr pBarCodeEngine);
		[DllImport(_DLL_NAME_32, EntryPoint = "_dtor", CallingConvention = CallingConvention.Cdecl)]
		private static extern void _dtor_32(IntPtr pBarCodeEngine);

		[DllImport(_DLL_NAME_64, EntryPoint = "??0CBarCodeEngine@@QEAA@XZ", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_Constructor_64(IntPtr ths);
		[DllImport(_DLL_NAME_32, EntryPoint = "??0CBarCodeEngine@@QAE@XZ", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_Constructor_32(IntPtr ths);
		
		[DllImport(_DLL_NAME_64, EntryPoint = "??1CBarCodeEngine@@QEAA@XZ", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_Destructor_64(IntPtr ths);
		[DllImport(_DLL_NAME_32, EntryPoint = "??1CBarCodeEngine@@QAE@XZ", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_Destructor_32(IntPtr ths);
		
		
		/// <summary>
		/// From here on each import uses ThisCall, so the native object pointer held in _cpp is
		/// passed as ths. Parameters declared as bool with no MarshalAs use the default 4-byte
		/// Win32 BOOL marshalling, where any non-zero value reads as true.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?EnableValidation@CBarCodeEngine@@QEAAXH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_EnableValidation_64(IntPtr ths, [MarshalAs(UnmanagedType.Bool)] bool bValidateParameters = true);
		[DllImport(_DLL_NAME_32, EntryPoint = "?EnableValidation@CBarCodeEngine@@QAEXH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_EnableValidation_32(IntPtr ths, [MarshalAs(UnmanagedType.Bool)] bool bValidateParameters = true);

		[DllImport(_DLL_NAME_64, EntryPoint = "?SetFontsPath@CBarCodeEngine@@QEAAXPEBD@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_SetFontsPath_64(IntPtr ths, [MarshalAs(UnmanagedType.LPStr)] string szFontPath);
		[DllImport(_DLL_NAME_32, EntryPoint = "?SetFontsPath@CBarCodeEngine@@QAEXPBD@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_SetFontsPath_32(IntPtr ths, [MarshalAs(UnmanagedType.LPStr)] string szFontPath);
		
		[DllImport(_DLL_NAME_64, EntryPoint = "?SetPassword@CBarCodeEngine@@QEAAXPEBD@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_SetPassword_64(IntPtr ths, [MarshalAs(UnmanagedType.LPStr)] string szPassword);
		[DllImport(_DLL_NAME_32, EntryPoint = "?SetPassword@CBarCodeEngine@@QAEXPBD@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_SetPassword_32(IntPtr ths, [MarshalAs(UnmanagedType.LPStr)] string szPassword);

		
		[DllImport(_DLL_NAME_64, EntryPoint = "?LoadBarCodesInfo@CBarCodeEngine@@QEAAXAEAH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_LoadBarCodesInfo_64(IntPtr ths, out int nNumberOfBarCodes);
		[DllImport(_DLL_NAME_32, EntryPoint = "?LoadBarCodesInfo@CBarCodeEngine@@QAEXAAH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_LoadBarCodesInfo_32(IntPtr ths, out int nNumberOfBarCodes);

		
		/// <summary>
		/// The string is marshalled as an ANSI copy, and the length argument is passed separately
		/// by the caller; the two out enums receive the parsed ID and type.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?ReadTypeAndIDFromString@CBarCodeEngine@@QEAAHPEADHAEAW4eBarCodeIDs@@AEAW4eBarCodeTypes@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_ReadTypeAndIDFromString_64(IntPtr ths, [MarshalAs(UnmanagedType.LPStr)] string szBarCodeStringPar, int nLength, out eBarCodeIDs m_nBarCodeID, out eBarCodeTypes m_nBarCodeType);
		[DllImport(_DLL_NAME_32, EntryPoint = "?ReadTypeAndIDFromString@CBarCodeEngine@@QAEHPADHAAW4eBarCodeIDs@@AAW4eBarCodeTypes@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_ReadTypeAndIDFromString_32(IntPtr ths, [MarshalAs(UnmanagedType.LPStr)] string szBarCodeStringPar, int nLength, out eBarCodeIDs m_nBarCodeID, out eBarCodeTypes m_nBarCodeType);

		
		/// <summary>
		/// Each info lookup has two overloads, with and without the active flag. All of them return
		/// a pointer to a record in native memory rather than a managed copy.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?GetBarCodeInfo@CBarCodeEngine@@QEAAPEBUtagBARCODEINFO@@HAEAH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetBarCodeInfo_64(IntPtr ths, int nTableIndex, out bool bActiveBarCode);
		[DllImport(_DLL_NAME_32, EntryPoint = "?GetBarCodeInfo@CBarCodeEngine@@QAEPBUtagBARCODEINFO@@HAAH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetBarCodeInfo_32(IntPtr ths, int nTableIndex, out bool bActiveBarCode);
		
		
		[DllImport(_DLL_NAME_64, EntryPoint = "?GetBarCodeInfo@CBarCodeEngine@@QEAAPEBUtagBARCODEINFO@@H@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetBarCodeInfo_64(IntPtr ths, int nTableIndex);
		[DllImport(_DLL_NAME_32, EntryPoint = "?GetBarCodeInfo@CBarCodeEngine@@QAEPBUtagBARCODEINFO@@H@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetBarCodeInfo_32(IntPtr ths, int nTableIndex);

		
		[DllImport(_DLL_NAME_64, EntryPoint = "?GetBarCodeInfoFromID@CBarCodeEngine@@QEAAPEBUtagBARCODEINFO@@W4eBarCodeIDs@@AEAH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetBarCodeInfoFromID_64(IntPtr ths, eBarCodeIDs nBarCodeID, out bool bActiveBarCode);
		[DllImport(_DLL_NAME_32, EntryPoint = "?GetBarCodeInfoFromID@CBarCodeEngine@@QAEPBUtagBARCODEINFO@@W4eBarCodeIDs@@AAH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetBarCodeInfoFromID_32(IntPtr ths, eBarCodeIDs nBarCodeID, out bool bActiveBarCode);
		
		
		[DllImport(_DLL_NAME_64, EntryPoint = "?GetBarCodeInfoFromID@CBarCodeEngine@@QEAAPEBUtagBARCODEINFO@@W4eBarCodeIDs@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetBarCodeInfoFromID_64(IntPtr ths, eBarCodeIDs nBarCodeID);
		[DllImport(_DLL_NAME_32, EntryPoint = "?GetBarCodeInfoFromID@CBarCodeEngine@@QAEPBUtagBARCODEINFO@@W4eBarCodeIDs@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetBarCodeInfoFromID_32(IntPtr ths, eBarCodeIDs nBarCodeID);
		
		
		[DllImport(_DLL_NAME_64, EntryPoint = "?GetBarCodeTypeFromID@CBarCodeEngine@@QEAA?AW4eBarCodeTypes@@W4eBarCodeIDs@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern eBarCodeTypes _CBarCodeEngine_GetBarCodeTypeFromID_64(IntPtr ths, eBarCodeIDs nBarCodeID);
		[DllImport(_DLL_NAME_32, EntryPoint = "?GetBarCodeTypeFromID@CBarCodeEngine@@QAE?AW4eBarCodeTypes@@W4eBarCodeIDs@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern eBarCodeTypes _CBarCodeEngine_GetBarCodeTypeFromID_32(IntPtr ths, eBarCodeIDs nBarCodeID);

		
		/// <summary>
		/// Parameter blocks are passed as raw IntPtr instead of marshalled structs. The caller then
		/// owns a block it can read back after the native side has written into it.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?GetDefaultParameters@CBarCodeEngine@@QEAAHPEATunionBARCODEDATA@@W4eBarCodeTypes@@W4eBarCodeIDs@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_GetDefaultParameters_64(IntPtr ths, IntPtr bcd, eBarCodeTypes nBarCodeType, eBarCodeIDs nBarCodeID);
		[DllImport(_DLL_NAME_32, EntryPoint = "?GetDefaultParameters@CBarCodeEngine@@QAEHPATunionBARCODEDATA@@W4eBarCodeTypes@@W4eBarCodeIDs@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_GetDefaultParameters_32(IntPtr ths, IntPtr bcd, eBarCodeTypes nBarCodeType, eBarCodeIDs nBarCodeID);

		
		[DllImport(_DLL_NAME_64, EntryPoint = "?CreateBarCode@CBarCodeEngine@@QEAAPEBDPEATunionBARCODEDATA@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_CreateBarCode_64(IntPtr ths, IntPtr bcd);
		[DllImport(_DLL_NAME_32, EntryPoint = "?CreateBarCode@CBarCodeEngine@@QAEPBDPATunionBARCODEDATA@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_CreateBarCode_32(IntPtr ths, IntPtr bcd);

		
		[DllImport(_DLL_NAME_64, EntryPoint = "?IsStringValid@CBarCodeEngine@@QEAAHPEATunionBARCODEDATA@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_IsStringValid_64(IntPtr ths, IntPtr bcd);
		[DllImport(_DLL_NAME_32, EntryPoint = "?IsStringValid@CBarCodeEngine@@QAEHPATunionBARCODEDATA@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_IsStringValid_32(IntPtr ths, IntPtr bcd);

		[DllImport(_DLL_NAME_64, EntryPoint = "?CalculateSizes@CBarCodeEngine@@QEAAHPEATunionBARCODEDATA@@PEAJ1@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_CalculateSizes_64(IntPtr ths, IntPtr bcd, ref int nWidth, ref int nHeight);
		[DllImport(_DLL_NAME_32, EntryPoint = "?CalculateSizes@CBarCodeEngine@@QAEHPATunionBARCODEDATA@@PAJ1@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_CalculateSizes_32(IntPtr ths, IntPtr bcd, ref int nWidth, ref int nHeight);
		
		
		/// <summary>
		/// The text buffer is also a raw pointer with an explicit length, so the wrapper allocates
		/// it, reads the result and frees it itself.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?SaveBCParametersToString@CBarCodeEngine@@QEAAHPEATunionBARCODEDATA@@PEADH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_SaveBCParametersToString_64(IntPtr ths, IntPtr bcd, IntPtr pStrBuffer, int nBufferLen);
		[DllImport(_DLL_NAME_32, EntryPoint = "?SaveBCParametersToString@CBarCodeEngine@@QAEHPATunionBARCODEDATA@@PADH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_SaveBCParametersToString_32(IntPtr ths, IntPtr bcd, IntPtr pStrBuffer, int nBufferLen);
		
		
		[DllImport(_DLL_NAME_64, EntryPoint = "?ReadBCParametersFromString@CBarCodeEngine@@QEAAHPEATunionBARCODEDATA@@PEADH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_ReadBCParametersFromString_64(IntPtr ths, IntPtr bcd, IntPtr pStrBuffer, int nBufferLen);
		[DllImport(_DLL_NAME_32, EntryPoint = "?ReadBCParametersFromString@CBarCodeEngine@@QAEHPATunionBARCODEDATA@@PADH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_ReadBCParametersFromString_32(IntPtr ths, IntPtr bcd, IntPtr pStrBuffer, int nBufferLen);

		
		/// <summary>
		/// hBarcode is the handle returned by CreateBarCode; vExtraOptions points at an unmanaged
		/// block such as the OUTPUTFORMAT built in GetImage.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?SaveImage@CBarCodeEngine@@QEAAHPEBDJJW4eBCE_GraphicOutFormats@@PEAX0@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_SaveImage_64(IntPtr ths, IntPtr hBarcode, Int32 nWidth, Int32 nHeight, eBCE_GraphicOutFormats eOutputFormat, IntPtr vExtraOptions, [MarshalAs(UnmanagedType.LPStr)] string szFileName);
		[DllImport(_DLL_NAME_32, EntryPoint = "?SaveImage@CBarCodeEngine@@QAEHPBDJJW4eBCE_GraphicOutFormats@@PAX0@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_SaveImage_32(IntPtr ths, IntPtr hBarcode, Int32 nWidth, Int32 nHeight, eBCE_GraphicOutFormats eOutputFormat, IntPtr vExtraOptions, [MarshalAs(UnmanagedType.LPStr)] string szFileName);

		/// <summary>
		/// nBufferSize is passed by reference so that the native side can report how many bytes the
		/// returned image buffer holds.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?GetImage@CBarCodeEngine@@QEAAPEBDPEBDJJW4eBCE_GraphicOutFormats@@PEAXAEAJ@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetImage_64(IntPtr ths, IntPtr hBarcode, Int32 nWidth, Int32 nHeight, eBCE_GraphicOutFormats eOutputFormat, IntPtr  vExtraOptions, ref int nBufferSize);
		[DllImport(_DLL_NAME_32, EntryPoint = "?GetImage@CBarCodeEngine@@QAEPBDPBDJJW4eBCE_GraphicOutFormats@@PAXAAJ@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetImage_32(IntPtr ths, IntPtr hBarcode, Int32 nWidth, Int32 nHeight, eBCE_GraphicOutFormats eOutputFormat, IntPtr  vExtraOptions, ref int nBufferSize);

		
		[DllImport(_DLL_NAME_64, EntryPoint = "?GetVersion@CBarCodeEngine@@QEAAXAEAH000@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetVersion_64(IntPtr ths, ref int nMajor, ref int nMinor, ref int nPatch, ref int nBuild);
		[DllImport(_DLL_NAME_32, EntryPoint = "?GetVersion@CBarCodeEngine@@QAEXAAH000@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetVersion_32(IntPtr ths, ref int nMajor, ref int nMinor, ref int nPatch, ref int nBuild);

		
		[DllImport(_DLL_NAME_64, EntryPoint = "?GetLastError@CBarCodeEngine@@QEAA?AW4eBCE_ErrorCodes@@XZ", CallingConvention = CallingConvention.ThisCall)]
		private static extern eBCE_ErrorCodes _CBarCodeEngine_GetLastError_64(IntPtr ths);
		[DllImport(_DLL_NAME_32, EntryPoint = "?GetLastError@CBarCodeEngine@@QAE?AW4eBCE_ErrorCodes@@XZ", CallingConvention = CallingConvention.ThisCall)]
		private static extern eBCE_ErrorCodes _CBarCodeEngine_GetLastError_32(IntPtr ths);
		#endregion //DLL Imports
		// DLL Wrapper functions

		// Pointer to the C++ object
		private IntPtr _cpp = IntPtr.Zero;

		/// <summary>
		/// Calls only the import that matches the process bitness. The pointer it returns becomes
		/// the handle that every later method checks and passes on.
		/// </summary>
		public BarCodeEngineWrapper()
		{
			try
			{
				if (Win32)
				{
					_cpp = _ctor_32();
				}
				else
				{
					_cpp = _ctor_64();
				}
			}
			catch
			{
				// Any failure from the native call, including a missing DLL or entry point, is
				// replaced by a plain Exception whose message is the name of this enum member. The
				// original exception type and message are not kept.
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
		}

		/// <summary>
		/// Runs only if Dispose was never called, because Dispose(true) suppresses finalization; it
		/// releases the native object without touching other managed objects.
		/// </summary>
		~BarCodeEngineWrapper()
		{			
			Dispose(false);			
		}

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Shared by Dispose and the finalizer. The native object is released through the _dtor
		/// import for the current bitness, and only when _cpp is non-zero, so a second call does
		/// nothing.
		/// </summary>
		protected virtual void Dispose(bool bDisposing)
		{
			if(_cpp != IntPtr.Zero)
			{
				if(Win32)
				{
					_dtor_32(this._cpp);
				}
				else
				{
					_dtor_64(this._cpp);
				}
				// Zeroing the pointer makes every later call to a public method throw at its _cpp
				// check instead of passing a released pointer to the engine.
				_cpp = IntPtr.Zero;
			}

			// Only the explicit Dispose path suppresses the finalizer; a finalizer run never needs
			// it.
			if (bDisposing) System.GC.SuppressFinalize(this);
		}


		/// <summary>
		/// Like every wrapper method here, this first checks _cpp and throws once the engine has
		/// been disposed. It then forwards the flag to the import for the current bitness.
		/// </summary>
		public void EnableValidation(bool bValidateParameters = true){
			if(_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			
			if(Win32)
				_CBarCodeEngine_EnableValidation_32(this._cpp, bValidateParameters);
			else 
				_CBarCodeEngine_EnableValidation_64(this._cpp, bValidateParameters);
				
		}

		public void SetFontsPath(string szFontPath){
			if(_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			
			if(Win32)
				_CBarCodeEngine_SetFontsPath_32(this._cpp, szFontPath);
			else 
				_CBarCodeEngine_SetFontsPath_64(this._cpp, szFontPath);
		}

		/// <summary>
		/// The password is handed to the engine as an ANSI string; the wrapper keeps no copy of it.
		/// </summary>
		public void SetPassword(string szPassword){
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (Win32)
				_CBarCodeEngine_SetPassword_32(this._cpp, szPassword);
			else
				_CBarCodeEngine_SetPassword_64(this._cpp, szPassword);
		}

		/// <summary>
		/// The engine reports how many barcode entries it loaded through the out parameter.
		/// </summary>
		public void LoadBarCodesInfo(out int nNumberOfBarCodes){
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (Win32)
				_CBarCodeEngine_LoadBarCodesInfo_32(this._cpp, out nNumberOfBarCodes);
			else
				_CBarCodeEngine_LoadBarCodesInfo_64(this._cpp, out nNumberOfBarCodes);
		}

		/// <summary>
		/// Parses only the barcode ID and type out of a parameter string. The length passed is the
		/// string's character count. ReadBCParametersFromString calls this first to learn which
		/// structure it has to fill.
		/// </summary>
		public bool ReadTypeAndIDFromString(string szBarCodeStringPar, out eBarCodeIDs m_nBarCodeID, out eBarCodeTypes m_nBarCodeType){
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (Win32)
				return _CBarCodeEngine_ReadTypeAndIDFromString_32(this._cpp, szBarCodeStringPar, szBarCodeStringPar.Length, out m_nBarCodeID, out m_nBarCodeType);
			else
				return _CBarCodeEngine_ReadTypeAndIDFromString_64(this._cpp, szBarCodeStringPar, szBarCodeStringPar.Length, out m_nBarCodeID, out m_nBarCodeType);

		}

		/// <summary>
		/// Copies the native record at nTableIndex into a managed BARCODEINFO, so the caller gets a
		/// snapshot. The native pointer is not freed here, and bActiveBarCode receives the engine's
		/// active flag for that entry.
		/// </summary>
		public BARCODEINFO GetBarCodeInfo(int nTableIndex, out bool bActiveBarCode){
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			IntPtr mem_ptr = Win32 ?
				_CBarCodeEngine_GetBarCodeInfo_32(this._cpp, nTableIndex, out bActiveBarCode) :
				_CBarCodeEngine_GetBarCodeInfo_64(this._cpp, nTableIndex, out bActiveBarCode);

			BARCODEINFO bci = (BARCODEINFO)Marshal.PtrToStructure(mem_ptr, typeof(BARCODEINFO));

			return bci;
		}

		/// <summary>
		/// Same lookup as above, without asking for the active flag.
		/// </summary>
		public BARCODEINFO GetBarCodeInfo(int nTableIndex)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			IntPtr mem_ptr = Win32 ? 
				_CBarCodeEngine_GetBarCodeInfo_32(this._cpp, nTableIndex) :
				_CBarCodeEngine_GetBarCodeInfo_64(this._cpp, nTableIndex);

			BARCODEINFO bci = (BARCODEINFO)Marshal.PtrToStructure(mem_ptr, typeof(BARCODEINFO));

			return bci;
		}

		/// <summary>
		/// Looks the record up by barcode ID instead of table position, then copies it the same way
		/// as the index-based lookups.
		/// </summary>
		public BARCODEINFO GetBarCodeInfoFromID(eBarCodeIDs nBarCodeID, out bool bActiveBarCode)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			IntPtr mem_ptr = Win32 ?
				_CBarCodeEngine_GetBarCodeInfoFromID_32(this._cpp, nBarCodeID, out bActiveBarCode) :
				_CBarCodeEngine_GetBarCodeInfoFromID_64(this._cpp, nBarCodeID, out bActiveBarCode);

			BARCODEINFO bci = (BARCODEINFO)Marshal.PtrToStructure(mem_ptr, typeof(BARCODEINFO));

			return bci;
		}

		public BARCODEINFO GetBarCodeInfoFromID(eBarCodeIDs nBarCodeID)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			IntPtr mem_ptr = Win32 ? 
				_CBarCodeEngine_GetBarCodeInfoFromID_32(this._cpp, nBarCodeID) :
				_CBarCodeEngine_GetBarCodeInfoFromID_64(this._cpp, nBarCodeID);
			
			BARCODEINFO bci = (BARCODEINFO)Marshal.PtrToStructure(mem_ptr, typeof(BARCODEINFO));

			return bci;
		}

		/// <summary>
		/// Returns the engine's type for an ID. GetDefaultParameters treats bct_Unknown from this
		/// call as an unsupported ID and throws.
		/// </summary>
		public eBarCodeTypes GetBarCodeTypeFromID(eBarCodeIDs nBarCodeID)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			return Win32 ?
				_CBarCodeEngine_GetBarCodeTypeFromID_32(this._cpp, nBarCodeID) :
				_CBarCodeEngine_GetBarCodeTypeFromID_64(this._cpp, nBarCodeID);
		}

		/// <summary>
		/// Looks up the type for nBarCodeID, tells bcd which structure to use, marshals that
		/// structure, lets the engine fill in its defaults and copies them back. The unmanaged
		/// block is freed whether or not the call succeeds.
		/// </summary>
		public bool GetDefaultParameters(ref BARCODEDATA bcd, eBarCodeIDs nBarCodeID)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (bcd == null)
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());
			
			eBarCodeTypes nBarCodeType = GetBarCodeTypeFromID(nBarCodeID);

			if (nBarCodeType == eBarCodeTypes.bct_Unknown)
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());

			// This is set before bcd.Current is read on the next line, so that the marshalled
			// structure corresponds to the looked-up type. It stays changed even when the native
			// call returns false.
			bcd.CurrentBarcodeType = nBarCodeType;

			IntPtr mem_ptr = NewMemStruct(bcd.Current);

			bool res = Win32 ?
				_CBarCodeEngine_GetDefaultParameters_32(this._cpp, mem_ptr, nBarCodeType, nBarCodeID) :
				_CBarCodeEngine_GetDefaultParameters_64(this._cpp, mem_ptr, nBarCodeType, nBarCodeID);

			// On failure bcd.Current keeps its previous content, because only a successful call
			// copies the block back.
			if(res)
				bcd.Current = Marshal.PtrToStructure(mem_ptr, bcd.Current.GetType());
			
			DeleteMem(mem_ptr);

			return res;
		}

		/// <summary>
		/// Builds a barcode from bcd's current structure and returns the engine's handle, or
		/// IntPtr.Zero on failure. On success the structure, possibly updated by the engine, is
		/// copied back into bcd. GetImage later reads the dot sizes from it.
		/// </summary>
		public IntPtr CreateBarCode(ref BARCODEDATA bcd, bool DemoVersion = false)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (bcd == null)
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());

			if(bcd.CurrentBarcodeType == eBarCodeTypes.bct_Unknown)
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());

			// The parameters are read into a local, changed and assigned back, which updates bcd
			// whether mbcp is a field or a property returning a copy. The BC_SpecialBuild bit
			// stays set in bcd after the call.
			if (DemoVersion)
			{
                BC_PARAMETERS tmp = bcd.mbcp;
                tmp.m_nOptions |= BC_SpecialBuild;
				bcd.mbcp = tmp;
			}

			// Marshalled only after the demo flag is set, so the engine sees it.
			IntPtr mem_ptr = NewMemStruct(bcd.Current);

			IntPtr res = Win32 ?
				_CBarCodeEngine_CreateBarCode_32(this._cpp, mem_ptr) :
				_CBarCodeEngine_CreateBarCode_64(this._cpp, mem_ptr);

			if(res != IntPtr.Zero)
				bcd.Current = Marshal.PtrToStructure(mem_ptr, bcd.Current.GetType());
			
			DeleteMem(mem_ptr);

			return res;
		}

		/// <summary>
		/// Chains CreateBarCode and the managed GetImage. The same bcd, now refreshed by
		/// CreateBarCode, supplies the dot width, dot height and printer resolution; a failed
		/// creation gives null.
		/// </summary>
		public Image CreateBarCodeImage(ref BARCODEDATA bcd, eBCE_GraphicOutFormats eOutputFormat, bool DemoVersion = false)
		{
			IntPtr res = this.CreateBarCode(ref bcd, DemoVersion);
			if (res == IntPtr.Zero)
				return null;
			return this.GetImage(res, bcd, eOutputFormat);
		}

		/// <summary>
		/// Marshals the current structure for the engine to check, then frees it. Nothing is copied
		/// back, so bcd is left as it was.
		/// </summary>
		public bool IsStringValid(ref BARCODEDATA bcd)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (bcd == null)
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());

			if (bcd.CurrentBarcodeType == eBarCodeTypes.bct_Unknown)
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());

			IntPtr mem_ptr = NewMemStruct(bcd.Current);

			bool res = Win32 ?
				_CBarCodeEngine_IsStringValid_32(this._cpp, mem_ptr) :
				_CBarCodeEngine_IsStringValid_64(this._cpp, mem_ptr);

			DeleteMem(mem_ptr);

			return res;
		}

		/// <summary>
		/// Only nWidth and nHeight carry results back. The marshalled structure is freed without
		/// being copied back into bcd.
		/// </summary>
		public bool CalculateSizes(ref BARCODEDATA bcd, ref int nWidth, ref int nHeight)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (bcd == null)
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());

			if (bcd.CurrentBarcodeType == eBarCodeTypes.bct_Unknown)
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());

			IntPtr mem_ptr = NewMemStruct(bcd.Current);

			bool res = Win32 ?
				_CBarCodeEngine_CalculateSizes_32(this._cpp, mem_ptr, ref nWidth, ref nHeight) :
				_CBarCodeEngine_CalculateSizes_64(this._cpp, mem_ptr, ref nWidth, ref nHeight);

			DeleteMem(mem_ptr);

			return res;		
		}

		/// <summary>
		/// Serialises bcd's current structure into an ANSI string. pStrBuffer is reset to "" first,
		/// so it stays empty when the engine reports failure.
		/// </summary>
		public bool SaveBCParametersToString(ref BARCODEDATA bcd, ref string pStrBuffer)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (bcd == null)
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());

			if (bcd.CurrentBarcodeType == eBarCodeTypes.bct_Unknown)
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());

			pStrBuffer = "";

			// The output buffer is twice the marshalled size of the structure; for example, a
			// structure that marshals to 15000 bytes gets a 30000-byte buffer.
			int nBufferLen = 2 * Marshal.SizeOf(bcd.Current);

			IntPtr mem_ptr_buff = Marshal.AllocHGlobal(nBufferLen);
			IntPtr mem_ptr = NewMemStruct(bcd.Current);


			bool res = Win32 ?
				_CBarCodeEngine_SaveBCParametersToString_32(this._cpp, mem_ptr, mem_ptr_buff, nBufferLen) :
				_CBarCodeEngine_SaveBCParametersToString_64(this._cpp, mem_ptr, mem_ptr_buff, nBufferLen);


			DeleteMem(mem_ptr);

			// PtrToStringAnsi copies up to the first zero byte into a managed string, which is why
			// the buffer can be freed right after.
			if (res)
				pStrBuffer = Marshal.PtrToStringAnsi(mem_ptr_buff);

			DeleteMem(mem_ptr_buff);

			return res;
		}

		/// <summary>
		/// Reverse of SaveBCParametersToString: the ID and type are parsed from the string first,
		/// and if that fails false is returned with bcd untouched. Otherwise bcd is switched to
		/// that type and the engine fills the matching structure.
		/// </summary>
		public bool ReadBCParametersFromString(ref BARCODEDATA bcd, string pStrBuffer)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (bcd == null)
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());

            eBarCodeIDs m_nBarCodeID;
            eBarCodeTypes m_nBarCodeType;
            bool res = ReadTypeAndIDFromString(pStrBuffer, out m_nBarCodeID, out m_nBarCodeType);
            if (!res)
                return res;

            // Setting the type before reading bcd.Current makes the structure marshalled below the
            // one that matches the string's content.
            bcd.CurrentBarcodeType = m_nBarCodeType;

            // StringToHGlobalAnsi allocates with the same allocator that FreeHGlobal releases, so
            // DeleteMem can free this buffer.
            IntPtr mem_ptr_buff = Marshal.StringToHGlobalAnsi(pStrBuffer);
			IntPtr mem_ptr = NewMemStruct(bcd.Current);

			res = Win32 ?
				_CBarCodeEngine_ReadBCParametersFromString_32(this._cpp, mem_ptr, mem_ptr_buff, pStrBuffer.Length) :
				_CBarCodeEngine_ReadBCParametersFromString_64(this._cpp, mem_ptr, mem_ptr_buff, pStrBuffer.Length);

			if (res)
				bcd.Current = Marshal.PtrToStructure(mem_ptr, bcd.Current.GetType());

			DeleteMem(mem_ptr);
			DeleteMem(mem_ptr_buff);


			return res;
		}

		/// <summary>
		/// Forwards to the engine's file writer; the file name is passed as an ANSI string.
		/// </summary>
		public bool SaveImage(IntPtr hBarcode, Int32 nWidth, Int32 nHeight, eBCE_GraphicOutFormats eOutputFormat, IntPtr vExtraOptions, string szFileName)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			return Win32 ?
				_CBarCodeEngine_SaveImage_32(_cpp, hBarcode, nWidth, nHeight, eOutputFormat, vExtraOptions, szFileName) :
				_CBarCodeEngine_SaveImage_64(_cpp, hBarcode, nWidth, nHeight, eOutputFormat, vExtraOptions, szFileName);
		}

		/// <summary>
		/// Low-level form: returns the engine's pointer to the image bytes and their count in
		/// nBufferSize. The managed overload below turns this into an Image.
		/// </summary>
		public IntPtr GetImage(IntPtr hBarcode, Int32 nWidth, Int32 nHeight, eBCE_GraphicOutFormats eOutputFormat, IntPtr vExtraOptions, ref int nBufferSize)
		{ 
			
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			return Win32 ? 
				_CBarCodeEngine_GetImage_32(_cpp, hBarcode, nWidth, nHeight, eOutputFormat, vExtraOptions, ref nBufferSize) :
				_CBarCodeEngine_GetImage_64(_cpp, hBarcode, nWidth, nHeight, eOutputFormat, vExtraOptions, ref nBufferSize);
		}

		/// <summary>
		/// Renders the barcode handle at the dot size stored in bcd.mbcp. It passes the printer
		/// resolution through an unmanaged OUTPUTFORMAT block, copies the returned bytes into a
		/// managed array and decodes them with GDI+. It returns null when the engine gives no
		/// buffer.
		/// </summary>
		public Image GetImage(IntPtr hBarcode, BARCODEDATA bcd, eBCE_GraphicOutFormats eOutputFormat)
		{
			int b = 0;
			// of_DEFAULT is replaced with PNG; any other format is passed through unchanged.
			eBCE_GraphicOutFormats eFormat = (eOutputFormat != eBCE_GraphicOutFormats.of_DEFAULT) ? eOutputFormat : eBCE_GraphicOutFormats.of_PNG;
            
			// Only the printer resolution is set; every other OUTPUTFORMAT field keeps its default
			// value.
			OUTPUTFORMAT paramsbuf = new OUTPUTFORMAT();
			paramsbuf.m_nPrinterResolution = bcd.mbcp.m_nPrinterResolution;
			IntPtr paramsmem = NewMemStruct(paramsbuf);

			//get image data
			IntPtr hBitmap = GetImage(hBarcode, bcd.mbcp.m_nWidthInDots, bcd.mbcp.m_nHeightInDots, eFormat, paramsmem, ref b);
			
			DeleteMem(paramsmem);

			if (hBitmap == IntPtr.Zero)
				return null;

			// b was filled by the native call with the byte count, so the managed copy is exactly
			// the size of the image data.
			Byte[] sBitmap = new Byte[b];
			Marshal.Copy(hBitmap, sBitmap, 0, b);

			//translate the external type to general outputtype
			MemoryStream m = new MemoryStream(sBitmap);
			// The stream is left open because Image.FromStream needs its source stream to stay
			// open for the lifetime of the Image.
			m.Seek(0, SeekOrigin.Begin);
			return Image.FromStream(m);
		}

		/// <summary>
		/// Stores the secondary message for the three ID types that carry one: Aztec Mesas, RSS and
		/// EAN_UCC. It writes UTF-8 bytes into the primary-message array and sets the length. Any
		/// other ID is silently ignored.
		/// </summary>
		public void SetEncodingTextHybrid(ref BARCODEDATA bcd, string textHybrid)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (bcd == null)
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());

			if (bcd.mbcp.m_nBarCodeType == eBarCodeTypes.bct_Unknown)
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());

			Byte[] b;
			b = System.Text.Encoding.UTF8.GetBytes(textHybrid);
			// The message is cut to 75 bytes; a 100-byte UTF-8 input keeps its first 75 bytes and
			// gets length 75.
			int length = Math.Min(b.Length, 75);

			switch (bcd.mbcp.m_nBarCodeID)
			{
				case eBarCodeIDs.bid_AztecMesas:
					BARCODEDATA_AZM bcd1;
					bcd1 = bcd.m_azm;
					// Bytes past the new length keep their old values; readers rely only on
					// m_nPrimaryMessageLength.
					for (int i = 0; i < length; i++)
						bcd1.m_szPrimaryMessage[i] = b[i];
					bcd1.m_nPrimaryMessageLength = length;
					// The modified copy is assigned back so that the new length reaches bcd.
					bcd.m_azm = bcd1;
					break;

				case eBarCodeIDs.bid_RSS:
					BARCODEDATA_RSS bcd2;
					bcd2 = bcd.m_rss;
					for (int i = 0; i < length; i++)
						bcd2.m_szPrimaryMessage[i] = b[i];
					bcd2.m_nPrimaryMessageLength = length;
					bcd.m_rss = bcd2;
					break;

				case eBarCodeIDs.bid_EAN_UCC:
					BARCODEDATA_EAN_UCC bcd4;
					bcd4 = bcd.m_ean_ucc;
					for (int i = 0; i < length; i++)
						bcd4.m_szPrimaryMessage[i] = b[i];
					bcd4.m_nPrimaryMessageLength = length;
					bcd.m_ean_ucc = bcd4;
					break;
			}		
		}

		/// <summary>
		/// Decodes exactly m_nPrimaryMessageLength bytes as UTF-8 for the three hybrid IDs; every
		/// other ID returns an empty string.
		/// </summary>
		public string GetEncodingTextHybrid(BARCODEDATA bcd)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (bcd == null)
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());

			if (bcd.mbcp.m_nBarCodeType == eBarCodeTypes.bct_Unknown)
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());

			switch (bcd.mbcp.m_nBarCodeID)
			{
				case eBarCodeIDs.bid_AztecMesas:
					return System.Text.Encoding.UTF8.GetString(bcd.m_azm.m_szPrimaryMessage, 0, bcd.m_azm.m_nPrimaryMessageLength);
				case eBarCodeIDs.bid_RSS:
					return System.Text.Encoding.UTF8.GetString(bcd.m_rss.m_szPrimaryMessage, 0, bcd.m_rss.m_nPrimaryMessageLength);
				case eBarCodeIDs.bid_EAN_UCC:
					return System.Text.Encoding.UTF8.GetString(bcd.m_ean_ucc.m_szPrimaryMessage, 0, bcd.m_ean_ucc.m_nPrimaryMessageLength);
				default:
					return "";
			}
		}

		/// <summary>
		/// Encodes text into mbcp.m_szText in one of three ways chosen by the barcode ID, and
		/// records the byte count in m_nTextLength. GetEncodingText reverses each branch with the
		/// matching decoder. The length is kept at or below 14180.
		/// </summary>
		public void SetEncodingText(ref BARCODEDATA bcd, string text)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (bcd == null)
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());

			if (bcd.mbcp.m_nBarCodeType == eBarCodeTypes.bct_Unknown)
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());

			// Works on a local copy of the parameters that is assigned back to bcd at the end.
			BC_PARAMETERS bcp = bcd.mbcp;
			int length;
			int index = 0;
            
			switch (bcd.mbcp.m_nBarCodeID)
			{
				case eBarCodeIDs.bid_PDF:
				case eBarCodeIDs.bid_PDF_HPM:
				case eBarCodeIDs.bid_MPDF:
				case eBarCodeIDs.bid_DM:
				case eBarCodeIDs.bid_DMOL:
				case eBarCodeIDs.bid_MX:
				case eBarCodeIDs.bid_MX_HPM:
				case eBarCodeIDs.bid_Aztec:
				case eBarCodeIDs.bid_AztecMesas:
				case eBarCodeIDs.bid_SuperCode:
					{
						index = 0;

						// Each character is encoded to UTF-8 on its own and its bytes appended;
						// for example "Ab" gives 41 62 and "é" gives C3 A9, each with length 2.
						for(int i = 0; i < text.Length; i++)
						{
							byte[] pByte = System.Text.Encoding.UTF8.GetBytes(String.Format("{0}",text[i]));
							for(int j = 0; j < pByte.Length; j++){
								bcp.m_szText[index] = pByte[j];
								index++;
								// Caps the recorded length at 14180 bytes.
								if(index > 14180)
								{
									index = 14180;
									break;
								}
							}						
						}
						
						bcp.m_nTextLength = index;
					}
					break;

				case eBarCodeIDs.bid_QRCode:
				case eBarCodeIDs.bid_SwissQRCode:
				case eBarCodeIDs.bid_GridMatrix:
					{
						index = 0;

						// Each UTF-8 byte is stored as a zero byte followed by that byte, so "AB"
						// becomes 00 41 00 42 with length 4, which GetEncodingText decodes as
						// UTF-16 big-endian back to "AB".
						for(int i = 0; i < text.Length; i++)
						{
							byte[] pByte = System.Text.Encoding.UTF8.GetBytes(String.Format("{0}",text[i]));							
							for(int j = 0; j < pByte.Length; j++){
								bcp.m_szText[index] = 0;
								bcp.m_szText[index + 1] = pByte[j];
								index += 2;
								if(index > 14180)
								{
									index = 14180;
									break;
								}								
							}						
						}
						
						bcp.m_nTextLength = index;
					}
					break;
				default:
					{
						// All other IDs encode the whole string at once with Encoding.Default and
						// keep at most the first 14180 bytes.
						byte[] pByte = System.Text.Encoding.Default.GetBytes(text); ; 
						length = Math.Min(pByte.Length, 14180);
							
						for(int j = 0; j < length; j++){
							bcp.m_szText[j] = pByte[j];						
						}

						bcp.m_nTextLength = length; 
					}
					break;
			}
			// Writes the modified copy back; without this the new text and length would not reach
			// bcd.
			bcd.mbcp = bcp;
		}

		/// <summary>
		/// Decodes m_nTextLength bytes of m_szText with the encoding that SetEncodingText used for
		/// the same ID.
		/// </summary>
		public string GetEncodingText(BARCODEDATA bcd)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (bcd == null)
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());

			if (bcd.mbcp.m_nBarCodeType == eBarCodeTypes.bct_Unknown)
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());

			// bid_OCE, like every ID that SetEncodingText writes in the ANSI code page, is read
			// with that code page. The QR family reads back the 16-bit units, and the IDs written
			// as UTF-8 are read as UTF-8.
			switch (bcd.mbcp.m_nBarCodeID)
			{
				case eBarCodeIDs.bid_OCE:
					return System.Text.Encoding.Default.GetString(bcd.mbcp.m_szText, 0, bcd.mbcp.m_nTextLength);
					

				case eBarCodeIDs.bid_QRCode:
				case eBarCodeIDs.bid_SwissQRCode:
				case eBarCodeIDs.bid_GridMatrix:
					return System.Text.Encoding.GetEncoding("utf-16BE").GetString(bcd.mbcp.m_szText, 0, bcd.mbcp.m_nTextLength);
                    
					
				case eBarCodeIDs.bid_PDF:
				case eBarCodeIDs.bid_PDF_HPM:
				case eBarCodeIDs.bid_MPDF:
				case eBarCodeIDs.bid_DM:
				case eBarCodeIDs.bid_DMOL:
				case eBarCodeIDs.bid_MX:
				case eBarCodeIDs.bid_MX_HPM:
				case eBarCodeIDs.bid_Aztec:
				case eBarCodeIDs.bid_AztecMesas:
				case eBarCodeIDs.bid_SuperCode:
					return System.Text.Encoding.UTF8.GetString(bcd.mbcp.m_szText, 0, bcd.mbcp.m_nTextLength);

				default:
					return System.Text.Encoding.Default.GetString(bcd.mbcp.m_szText, 0, bcd.mbcp.m_nTextLength);

			}
		}

		/// <summary>
		/// Replaces only the text fields of bcd with the engine's defaults for its ID. It fetches a
		/// complete default parameter set into a temporary holder and copies over the main text
		/// and, for the three hybrid IDs, the primary message. It returns false and leaves bcd
		/// unchanged if the defaults cannot be fetched.
		/// </summary>
		public bool SetDefaultTexts(ref BARCODEDATA bcd)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			if (bcd == null)
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());

			if (bcd.mbcp.m_nBarCodeType == eBarCodeTypes.bct_Unknown)
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());

			// The temporary holder starts as unknown; GetDefaultParameters sets its type from the
			// ID.
			BARCODEDATA bcdTemp = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
			BC_PARAMETERS bcp = bcd.mbcp;
			
			if (!this.GetDefaultParameters(ref bcdTemp, bcp.m_nBarCodeID))
				return false;

			// Arrays are reference types, so bcd ends up sharing the temporary holder's array; the
			// holder is discarded afterwards.
			bcp.m_szText = bcdTemp.mbcp.m_szText;
			bcp.m_nTextLength = bcdTemp.mbcp.m_nTextLength;

			switch (bcp.m_nBarCodeID)
			{
				case eBarCodeIDs.bid_AztecMesas:
					BARCODEDATA_AZM bcd1;
					bcd1 = bcd.m_azm;
					bcd1.m_szPrimaryMessage = bcdTemp.m_azm.m_szPrimaryMessage;
					bcd1.m_nPrimaryMessageLength = bcdTemp.m_azm.m_nPrimaryMessageLength;
					bcd.m_azm = bcd1;
					break;

				case eBarCodeIDs.bid_RSS:
					BARCODEDATA_RSS bcd2;
					bcd2 = bcd.m_rss;
					bcd2.m_szPrimaryMessage = bcdTemp.m_rss.m_szPrimaryMessage;
					bcd2.m_nPrimaryMessageLength = bcdTemp.m_rss.m_nPrimaryMessageLength;
					bcd.m_rss = bcd2;
					break;

				case eBarCodeIDs.bid_EAN_UCC:
					BARCODEDATA_EAN_UCC bcd4;
					bcd4 = bcd.m_ean_ucc;
					bcd4.m_szPrimaryMessage = bcdTemp.m_ean_ucc.m_szPrimaryMessage;
					bcd4.m_nPrimaryMessageLength = bcdTemp.m_ean_ucc.m_nPrimaryMessageLength;
					bcd.m_ean_ucc = bcd4;
					break;
			}

			bcd.mbcp = bcp;
			return true;
		}

		/// <summary>
		/// The four version parts are written into the caller's variables by the native call.
		/// </summary>
		public void GetVersion(ref int nMajor, ref int nMinor, ref int nPatch, ref int nBuild)
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			
			if(Win32)
				_CBarCodeEngine_GetVersion_32(this._cpp, ref nMajor, ref nMinor, ref nPatch, ref nBuild);
			else 
				_CBarCodeEngine_GetVersion_64(this._cpp, ref nMajor, ref nMinor, ref nPatch, ref nBuild);
				
		}

		/// <summary>
		/// Returns the engine's own last error code, which is separate from the exceptions this
		/// wrapper throws for a disposed engine or bad input.
		/// </summary>
		public eBCE_ErrorCodes GetLastError()
		{
			if (_cpp == IntPtr.Zero)
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			return Win32 ?
				_CBarCodeEngine_GetLastError_32(this._cpp) :
				_CBarCodeEngine_GetLastError_64(this._cpp);
		}

		/// <summary>
		/// Allocates an unmanaged block of the struct's marshalled size and copies the struct into
		/// it. Every caller frees the block with DeleteMem once the native call is done.
		/// </summary>
		static public IntPtr NewMemStruct(object bcd)
		{
			IntPtr mem_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(bcd));
			// fDeleteOld is false because a freshly allocated block holds no earlier structure
			// whose contents could be released.
			Marshal.StructureToPtr(bcd, mem_ptr, false);
			return mem_ptr;
		}

		/// <summary>
		/// Frees a block from NewMemStruct, AllocHGlobal or StringToHGlobalAnsi; all three use the
		/// allocator that FreeHGlobal releases.
		/// </summary>
		static public void DeleteMem(IntPtr mem_ptr)
		{
			Marshal.FreeHGlobal(mem_ptr);
		}
	}
}
