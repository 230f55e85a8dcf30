/*
 * Wraps a native barcode engine object in a disposable .NET class and forwards each call to a
 * 32-bit or a 64-bit native library, chosen by the process pointer size. The constructor obtains a
 * native instance pointer, every later call passes it as the object pointer, and Dispose releases
 * it, after which all methods throw. Barcode settings travel in a BARCODEDATA value: each call
 * copies bcd.Current into freshly allocated unmanaged memory, lets the engine read or fill it,
 * copies it back on success and frees the block. CreateBarCode, IsStringValid, CalculateSizes and
 * SaveBCParametersToString need a known CurrentBarcodeType. GetDefaultParameters and
 * ReadBCParametersFromString set it, so one of them, or a direct assignment, must come first.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Drawing;

namespace BarCodeEngine.Wrapper
{
	public class BarCodeEngineWrapper : IDisposable
	{
		/// <summary>
		/// Option flags each occupy their own bit and combine with bitwise OR into the m_nOptions
		/// field. For example, BC_FixedHeight | BC_FixedBarsSpaces gives 0x00000003, and (options
		/// &amp; BC_FixedHRTMask) != 0 tests a single flag.
		/// </summary>
		public const int BC_FixedHeight = 0x00000001; //Used only with 1D BarCodeEngine
		public const int BC_FixedBarsSpaces = 0x00000002; //Used only with 1D BarCodeEngine
		public const int BC_SpecialOptionIsDefault = 0x00000004; //used only with PDF417
		public const int BC_UseOnlyDefaults = 0x00000008;


		//Used only with BarCodeEngine not with CRC
		public const int BC_FixedHRTMask = 0x00000010;
		public const int BC_FixedHRTPosition = 0x00000020;
		//end of used only with BarCodeEngine


		public const int BC_IgnoreAddCheckSum = 0x00004000;
		public const int BC_IgnoreStartStopCodabar = 0x00008000;
		/// <summary>
		/// CreateBarCode sets this bit itself when its DemoVersion argument is true.
		/// </summary>
		public const int BC_SpecialBuild = 0x00080000;
		public const int BC_DataMatrixForceBase37 = 0x00100000;
		public const int BC_DataMatrixForceStartC40 = 0x00200000;


		//Used only with BarCodeEngine not with CRC
		public const int BCO_AddStartAndStopToHRT = 0x00000040;
		public const int BCO_FormatHRT = 0x00000080;
		public const int BCO_UPCACHKInTheMiddle = 0x00000100;
		public const int BCO_UPCEHRTUseHalfFont = 0x00000200;
		public const int BCO_ScanPlesseyFromLeftToRight = 0x00000400;
		public const int BCO_ITF14PrintOpenRectangle = 0x00000800;
		public const int BCO_DoNotUseFreeType = 0x00001000;
		public const int BCO_CheckSumInText = 0x00002000;
		public const int BCO_UCC128Add2Checksum = 0x00010000;
		public const int BCO_DM_SET_FNC1 = 0x00020000;
		public const int BCO_GET_BARS_SPACES_SCHEME = 0x00040000;
		//end of used only with BarCodeEngine

		// OCE Optimized Scaling Strategies
		public const string OPT_OceLED240dpi = "OceLED240";
		public const string OPT_OceLED300dpi = "OceLED300";
		public const string OPT_OceLED600dpi = "OceLED600";
		public const string OPT_OceLaser240dpi = "OceLaser240";

		#region ExternalDLLCalls
		// 64-bit DLL
		private const string _DLL_NAME_64 = "bce50x64.dll";
		/// <summary>
		/// Both library names stay declared because a DllImport library is loaded only when one of
		/// its functions is first called. A process therefore loads just the one that Win32
		/// selects.
		/// </summary>
		private const string _DLL_NAME_32 = "bce50.dll";


		#region members

		/// <summary>
		/// _ctor and _dtor are plain Cdecl exports that create and destroy the native engine. The
		/// pointer _ctor returns is what every ThisCall import below receives as its first
		/// argument.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "_ctor", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _ctor_64();

		[DllImport(_DLL_NAME_32, EntryPoint = "_ctor", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _ctor_32();



		[DllImport(_DLL_NAME_64, EntryPoint = "_dtor", CallingConvention = CallingConvention.Cdecl)]
		private static extern void _dtor_64(IntPtr pBarCodeEngine);

		[DllImport(_DLL_NAME_32, EntryPoint = "_dtor", CallingConvention = CallingConvention.Cdecl)]
		private static extern void _dtor_32(IntPtr pBarCodeEngine);



		/// <summary>
		/// With ThisCall the first argument is passed as the C++ this pointer, so ths must be a
		/// live instance from _ctor. The mangled entry names differ between the two libraries,
		/// which is why each member is imported twice.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "??0CBarCodeEngine@@QEAA@XZ", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_Constructor_64(IntPtr ths);

		[DllImport(_DLL_NAME_32, EntryPoint = "??0CBarCodeEngine@@QAE@XZ", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_Constructor_32(IntPtr ths);




		[DllImport(_DLL_NAME_64, EntryPoint = "??1CBarCodeEngine@@QEAA@XZ", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_Destructor_64(IntPtr ths);

		[DllImport(_DLL_NAME_32, EntryPoint = "??1CBarCodeEngine@@QAE@XZ", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_Destructor_32(IntPtr ths);



		/// <summary>
		/// By default a C# bool is marshalled as a 4-byte Win32 BOOL, so true arrives as 1 and
		/// false as 0. The same rule applies to the bool results and out flags of the imports
		/// below.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?EnableValidation@CBarCodeEngine@@QEAAXH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_EnableValidation_64(IntPtr ths, bool bValidateParameters = true);

		[DllImport(_DLL_NAME_32, EntryPoint = "?EnableValidation@CBarCodeEngine@@QAEXH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_EnableValidation_32(IntPtr ths, bool bValidateParameters = true);



		/// <summary>
		/// CharSet.Ansi converts the path into a null-terminated string in the system ANSI code
		/// page for the duration of the call.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?SetFontsPath@CBarCodeEngine@@QEAAXPEBD@Z", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.Ansi)]
		private static extern void _CBarCodeEngine_SetFontsPath_64(IntPtr ths, string szFontPath);

		[DllImport(_DLL_NAME_32, EntryPoint = "?SetFontsPath@CBarCodeEngine@@QAEXPBD@Z", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.Ansi)]
		private static extern void _CBarCodeEngine_SetFontsPath_32(IntPtr ths, string szFontPath);



		[DllImport(_DLL_NAME_64, EntryPoint = "?SetPassword@CBarCodeEngine@@QEAAXPEBD@Z", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.Ansi)]
		private static extern void _CBarCodeEngine_SetPassword_64(IntPtr ths, string szPassword);

		[DllImport(_DLL_NAME_32, EntryPoint = "?SetPassword@CBarCodeEngine@@QAEXPBD@Z", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.Ansi)]
		private static extern void _CBarCodeEngine_SetPassword_32(IntPtr ths, string szPassword);



		[DllImport(_DLL_NAME_64, EntryPoint = "?SetPasswordV2@CBarCodeEngine@@QEAAXPEBD0@Z", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.Ansi)]
		private static extern void _CBarCodeEngine_SetPasswordV2_64(IntPtr ths, string szAppId, string szPassword);

		[DllImport(_DLL_NAME_32, EntryPoint = "?SetPasswordV2@CBarCodeEngine@@QAEXPBD0@Z", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.Ansi)]
		private static extern void _CBarCodeEngine_SetPasswordV2_32(IntPtr ths, string szAppId, string szPassword);



		[DllImport(_DLL_NAME_64, EntryPoint = "?LoadBarCodesInfo@CBarCodeEngine@@QEAAXAEAH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_LoadBarCodesInfo_64(IntPtr ths, out int nNumberOfBarCodes);

		[DllImport(_DLL_NAME_32, EntryPoint = "?LoadBarCodesInfo@CBarCodeEngine@@QAEXAAH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern void _CBarCodeEngine_LoadBarCodesInfo_32(IntPtr ths, out int nNumberOfBarCodes);



		/// <summary>
		/// nLength receives the managed string's character count, which the wrapper reads from
		/// Length.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?ReadTypeAndIDFromString@CBarCodeEngine@@QEAAHPEADHAEAW4eBarCodeIDs@@AEAW4eBarCodeTypes@@@Z", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.Ansi)]
		private static extern bool _CBarCodeEngine_ReadTypeAndIDFromString_64(IntPtr ths, string szBarCodeStringPar, int nLength, out eBarCodeIDs m_nBarCodeID, out eBarCodeTypes m_nBarCodeType);

		[DllImport(_DLL_NAME_32, EntryPoint = "?ReadTypeAndIDFromString@CBarCodeEngine@@QAEHPADHAAW4eBarCodeIDs@@AAW4eBarCodeTypes@@@Z", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.Ansi)]
		private static extern bool _CBarCodeEngine_ReadTypeAndIDFromString_32(IntPtr ths, string szBarCodeStringPar, int nLength, out eBarCodeIDs m_nBarCodeID, out eBarCodeTypes m_nBarCodeType);



		/// <summary>
		/// These return a pointer to native BARCODEINFO data, which the wrappers turn into a
		/// managed value with Marshal.PtrToStructure. The two overloads differ only in the extra
		/// out flag.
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
		/// bcd is an unmanaged block made by NewMemStruct. The engine fills it in place and the
		/// wrapper copies it back afterwards.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?GetDefaultParameters@CBarCodeEngine@@QEAAHPEATunionBARCODEDATA@@W4eBarCodeTypes@@W4eBarCodeIDs@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_GetDefaultParameters_64(IntPtr ths, IntPtr bcd, eBarCodeTypes nBarCodeType, eBarCodeIDs nBarCodeID);

		[DllImport(_DLL_NAME_32, EntryPoint = "?GetDefaultParameters@CBarCodeEngine@@QAEHPATunionBARCODEDATA@@W4eBarCodeTypes@@W4eBarCodeIDs@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_GetDefaultParameters_32(IntPtr ths, IntPtr bcd, eBarCodeTypes nBarCodeType, eBarCodeIDs nBarCodeID);



		/// <summary>
		/// The returned handle is the hBarcode value that SaveImage and GetImage take.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?CreateBarCode@CBarCodeEngine@@QEAAPEBDPEATunionBARCODEDATA@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_CreateBarCode_64(IntPtr ths, IntPtr bcd);

		[DllImport(_DLL_NAME_32, EntryPoint = "?CreateBarCode@CBarCodeEngine@@QAEPBDPATunionBARCODEDATA@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_CreateBarCode_32(IntPtr ths, IntPtr bcd);



		[DllImport(_DLL_NAME_64, EntryPoint = "?IsStringValid@CBarCodeEngine@@QEAAHPEATunionBARCODEDATA@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_IsStringValid_64(IntPtr ths, IntPtr bcd);

		[DllImport(_DLL_NAME_32, EntryPoint = "?IsStringValid@CBarCodeEngine@@QAEHPATunionBARCODEDATA@@@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_IsStringValid_32(IntPtr ths, IntPtr bcd);



		/// <summary>
		/// nWidth and nHeight are passed by reference, so the engine writes the computed sizes
		/// straight into the caller's variables.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?CalculateSizes@CBarCodeEngine@@QEAAHPEATunionBARCODEDATA@@PEAJ1@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_CalculateSizes_64(IntPtr ths, IntPtr bcd, ref int nWidth, ref int nHeight);

		[DllImport(_DLL_NAME_32, EntryPoint = "?CalculateSizes@CBarCodeEngine@@QAEHPATunionBARCODEDATA@@PAJ1@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_CalculateSizes_32(IntPtr ths, IntPtr bcd, ref int nWidth, ref int nHeight);



		/// <summary>
		/// The output buffer is raw unmanaged memory sized by the caller, and nBufferLen gives its
		/// capacity in bytes.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?SaveBCParametersToString@CBarCodeEngine@@QEAAHPEATunionBARCODEDATA@@PEADH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_SaveBCParametersToString_64(IntPtr ths, IntPtr bcd, IntPtr pStrBuffer, int nBufferLen);

		[DllImport(_DLL_NAME_32, EntryPoint = "?SaveBCParametersToString@CBarCodeEngine@@QAEHPATunionBARCODEDATA@@PADH@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern bool _CBarCodeEngine_SaveBCParametersToString_32(IntPtr ths, IntPtr bcd, IntPtr pStrBuffer, int nBufferLen);



		[DllImport(_DLL_NAME_64, EntryPoint = "?ReadBCParametersFromString@CBarCodeEngine@@QEAAHPEATunionBARCODEDATA@@PEADH@Z", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.Ansi)]
		private static extern bool _CBarCodeEngine_ReadBCParametersFromString_64(IntPtr ths, IntPtr bcd, IntPtr pStrBuffer, int nBufferLen);

		[DllImport(_DLL_NAME_32, EntryPoint = "?ReadBCParametersFromString@CBarCodeEngine@@QAEHPATunionBARCODEDATA@@PADH@Z", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.Ansi)]
		private static extern bool _CBarCodeEngine_ReadBCParametersFromString_32(IntPtr ths, IntPtr bcd, IntPtr pStrBuffer, int nBufferLen);



		/// <summary>
		/// vExtraOptions is an untyped pointer passed through unchanged. The managed GetImage
		/// overload fills it with an OUTPUTFORMAT block.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?SaveImage@CBarCodeEngine@@QEAAHPEBDJJW4eBCE_GraphicOutFormats@@PEAX0@Z", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.Ansi)]
		private static extern bool _CBarCodeEngine_SaveImage_64(IntPtr ths, IntPtr hBarcode, int nWidth, int nHeight, eBCE_GraphicOutFormats eOutputFormat, IntPtr vExtraOptions, string szFileName);

		[DllImport(_DLL_NAME_32, EntryPoint = "?SaveImage@CBarCodeEngine@@QAEHPBDJJW4eBCE_GraphicOutFormats@@PAX0@Z", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.Ansi)]
		private static extern bool _CBarCodeEngine_SaveImage_32(IntPtr ths, IntPtr hBarcode, int nWidth, int nHeight, eBCE_GraphicOutFormats eOutputFormat, IntPtr vExtraOptions, string szFileName);



		/// <summary>
		/// Returns a pointer to the encoded image bytes and writes their count into nBufferSize.
		/// </summary>
		[DllImport(_DLL_NAME_64, EntryPoint = "?GetImage@CBarCodeEngine@@QEAAPEBDPEBDJJW4eBCE_GraphicOutFormats@@PEAXAEAJ@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetImage_64(IntPtr ths, IntPtr hBarcode, int nWidth, int nHeight, eBCE_GraphicOutFormats eOutputFormat, IntPtr vExtraOptions, ref int nBufferSize);

		[DllImport(_DLL_NAME_32, EntryPoint = "?GetImage@CBarCodeEngine@@QAEPBDPBDJJW4eBCE_GraphicOutFormats@@PAXAAJ@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetImage_32(IntPtr ths, IntPtr hBarcode, int nWidth, int nHeight, eBCE_GraphicOutFormats eOutputFormat, IntPtr vExtraOptions, ref int nBufferSize);



		[DllImport(_DLL_NAME_64, EntryPoint = "?GetVersion@CBarCodeEngine@@QEAAXAEAH000@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetVersion_64(IntPtr ths, ref int nMajor, ref int nMinor, ref int nPatch, ref int nBuild);

		[DllImport(_DLL_NAME_32, EntryPoint = "?GetVersion@CBarCodeEngine@@QAEXAAH000@Z", CallingConvention = CallingConvention.ThisCall)]
		private static extern IntPtr _CBarCodeEngine_GetVersion_32(IntPtr ths, ref int nMajor, ref int nMinor, ref int nPatch, ref int nBuild);



		[DllImport(_DLL_NAME_64, EntryPoint = "?GetLastError@CBarCodeEngine@@QEAA?AW4eBCE_ErrorCodes@@XZ", CallingConvention = CallingConvention.ThisCall)]
		private static extern eBCE_ErrorCodes _CBarCodeEngine_GetLastError_64(IntPtr ths);

		[DllImport(_DLL_NAME_32, EntryPoint = "?GetLastError@CBarCodeEngine@@QAE?AW4eBCE_ErrorCodes@@XZ", CallingConvention = CallingConvention.ThisCall)]
		private static extern eBCE_ErrorCodes _CBarCodeEngine_GetLastError_32(IntPtr ths);
		#endregion

		#endregion

		/// <summary>
		/// Native engine instance. IntPtr.Zero means none was created or it has been released, and
		/// every public instance method tests it before calling native code.
		/// </summary>
		private IntPtr _cpp = IntPtr.Zero;
		/// <summary>
		/// True in a 32-bit process, where IntPtr is 4 bytes. It is computed once when the type
		/// initialises, and every method uses it to pick the _32 or _64 import.
		/// </summary>
		public static bool Win32 = (Marshal.SizeOf(typeof(IntPtr)) == 4);

		public BarCodeEngineWrapper()
		{
			// Any failure here, such as a missing library or entry point, is replaced by a plain
			// Exception. Its message comes from
			// BarCodeEngineExceptions.BarCodeEngineNativeException, so the original exception type
			// and text are not carried over.
			try
			{
				if (Win32) _cpp = _ctor_32();
				else _cpp = _ctor_64();
			}
			catch
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
		}
		/// <summary>
		/// Finalizer path: it releases the native instance when Dispose was never called.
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
		/// Zeroing _cpp after the destructor call makes a second Dispose, or a finalizer run after
		/// an explicit Dispose, a no-op on the native side. SuppressFinalize runs only on the
		/// explicit path, because on the other path the finalizer is already running.
		/// </summary>
		protected virtual void Dispose(Boolean bDisposing)
		{
			if (_cpp != IntPtr.Zero)
			{
				if (Win32) _dtor_32(_cpp);
				else _dtor_64(_cpp);
				_cpp = IntPtr.Zero;
			}
			if (bDisposing)
				GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Like every forwarding method below, this throws when _cpp is zero instead of handing a
		/// null this pointer to native code.
		/// </summary>
		public void EnableValidation(bool bValidateParameters = true)
		{
			if (_cpp != IntPtr.Zero)
			{
				if (Win32) _CBarCodeEngine_EnableValidation_32(_cpp, bValidateParameters);
				else _CBarCodeEngine_EnableValidation_64(_cpp, bValidateParameters);
			}
			else
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
		}
		public void SetFontsPath(String szFontPath)
		{
			if (_cpp != IntPtr.Zero)
			{
				if (Win32) _CBarCodeEngine_SetFontsPath_32(_cpp, szFontPath);
				else _CBarCodeEngine_SetFontsPath_64(_cpp, szFontPath);
			}
			else
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
		}
		public void SetPassword(string szPassword)
		{
			if (_cpp != IntPtr.Zero)
			{
				if (Win32) _CBarCodeEngine_SetPassword_32(_cpp, szPassword);
				else _CBarCodeEngine_SetPassword_64(_cpp, szPassword);
			}
			else
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
		}
		/// <summary>
		/// Both strings are marshalled as ANSI. The native call returns nothing, so this method
		/// reports no outcome.
		/// </summary>
		public void SetPasswordV2(string szAppId, string szPassword)
		{
			if (_cpp != IntPtr.Zero)
			{
				if (Win32) _CBarCodeEngine_SetPasswordV2_32(_cpp, szAppId, szPassword);
				else _CBarCodeEngine_SetPasswordV2_64(_cpp, szAppId, szPassword);
			}
			else
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());

			}
		}
		public void LoadBarCodesInfo(out int nNumberOfBarCodes)
		{
			if (_cpp != IntPtr.Zero)
			{
				if (Win32) _CBarCodeEngine_LoadBarCodesInfo_32(_cpp, out nNumberOfBarCodes);
				else _CBarCodeEngine_LoadBarCodesInfo_64(_cpp, out nNumberOfBarCodes);
			}
			else
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
		}
		/// <summary>
		/// The string's Length is passed as nLength. A null string throws NullReferenceException at
		/// that read, before any native call.
		/// </summary>
		public bool ReadTypeAndIDFromString(string szBarCodeStringPar, out eBarCodeIDs m_nBarCodeID, out eBarCodeTypes m_nBarCodeType)
		{
			if (_cpp != IntPtr.Zero)
			{
				if (Win32) return _CBarCodeEngine_ReadTypeAndIDFromString_32(_cpp, szBarCodeStringPar, szBarCodeStringPar.Length, out m_nBarCodeID, out m_nBarCodeType);
				else return _CBarCodeEngine_ReadTypeAndIDFromString_64(_cpp, szBarCodeStringPar, szBarCodeStringPar.Length, out m_nBarCodeID, out m_nBarCodeType);
			}
			else
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
		}
		/// <summary>
		/// PtrToStructure builds a new managed BARCODEINFO from the native data. Changing the
		/// returned value does not affect the engine.
		/// </summary>
		public BARCODEINFO GetBarCodeInfo(int nTableIndex, out bool bActiveBarCode)
		{
			if (_cpp != IntPtr.Zero)
			{
				if (Win32) return (BARCODEINFO)Marshal.PtrToStructure(_CBarCodeEngine_GetBarCodeInfo_32(_cpp, nTableIndex, out bActiveBarCode), typeof(BARCODEINFO));
				else return (BARCODEINFO)Marshal.PtrToStructure(_CBarCodeEngine_GetBarCodeInfo_64(_cpp, nTableIndex, out bActiveBarCode), typeof(BARCODEINFO));
			}
			else
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
		}
		public BARCODEINFO GetBarCodeInfo(int nTableIndex)
		{
			if (_cpp != IntPtr.Zero)
			{
				if (Win32) return (BARCODEINFO)Marshal.PtrToStructure(_CBarCodeEngine_GetBarCodeInfo_32(_cpp, nTableIndex), typeof(BARCODEINFO));
				else return (BARCODEINFO)Marshal.PtrToStructure(_CBarCodeEngine_GetBarCodeInfo_64(_cpp, nTableIndex), typeof(BARCODEINFO));
			}
			else
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
		}
		/// <summary>
		/// Looks up an entry by barcode ID instead of table position. bActiveBarCode receives the
		/// flag the engine reports for that entry.
		/// </summary>
		public BARCODEINFO GetBarCodeInfoFromID(eBarCodeIDs nBarCodeID, out bool bActiveBarCode)
		{
			if (_cpp != IntPtr.Zero)
			{
				if (Win32) return (BARCODEINFO)Marshal.PtrToStructure(_CBarCodeEngine_GetBarCodeInfoFromID_32(_cpp, nBarCodeID, out bActiveBarCode), typeof(BARCODEINFO));
				else return (BARCODEINFO)Marshal.PtrToStructure(_CBarCodeEngine_GetBarCodeInfoFromID_64(_cpp, nBarCodeID, out bActiveBarCode), typeof(BARCODEINFO));
			}
			else
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
		}
		public BARCODEINFO GetBarCodeInfoFromID(eBarCodeIDs nBarCodeID)
		{
			if (_cpp != IntPtr.Zero)
			{
				if (Win32) return (BARCODEINFO)Marshal.PtrToStructure(_CBarCodeEngine_GetBarCodeInfoFromID_32(_cpp, nBarCodeID), typeof(BARCODEINFO));
				else return (BARCODEINFO)Marshal.PtrToStructure(_CBarCodeEngine_GetBarCodeInfoFromID_64(_cpp, nBarCodeID), typeof(BARCODEINFO));
			}
			else
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
		}
		/// <summary>
		/// GetDefaultParameters treats a bct_Unknown result from this lookup as an error.
		/// </summary>
		public eBarCodeTypes GetBarCodeTypeFromID(eBarCodeIDs nBarCodeID)
		{
			if (_cpp != IntPtr.Zero)
			{
				if (Win32) return _CBarCodeEngine_GetBarCodeTypeFromID_32(_cpp, nBarCodeID);
				else return _CBarCodeEngine_GetBarCodeTypeFromID_64(_cpp, nBarCodeID);
			}
			else
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
		}
		/// <summary>
		/// Used to set default parameters
		/// </summary>
		public bool GetDefaultParameters(ref BARCODEDATA bcd, eBarCodeIDs nBarCodeID)
		{
			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (bcd == null)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());
			}
			// The type is derived from the ID, so the caller supplies only the ID. An unknown type
			// throws before any unmanaged memory is allocated.
			eBarCodeTypes m_nBarCodeType = GetBarCodeTypeFromID(nBarCodeID);
			if (m_nBarCodeType == eBarCodeTypes.bct_Unknown)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
			}
			// CurrentBarcodeType is set before bcd.Current is read, so the structure sent out and
			// read back is the one for this type. The new type stays set even when the native call
			// fails.
			bcd.CurrentBarcodeType = m_nBarCodeType;
			bool bret;
			// Round trip: copy to unmanaged memory, let the engine fill it, read it back only when
			// it reports success, then free the block whatever the outcome.
			IntPtr ptrBCD = NewMemStruct(bcd.Current);
			if (Win32) bret = _CBarCodeEngine_GetDefaultParameters_32(_cpp, ptrBCD, m_nBarCodeType, nBarCodeID);
			else bret = _CBarCodeEngine_GetDefaultParameters_64(_cpp, ptrBCD, m_nBarCodeType, nBarCodeID);
			if (bret) bcd.Current = Marshal.PtrToStructure(ptrBCD, bcd.Current.GetType());
			DeleteMem(ptrBCD);
			return bret;
		}
		/// <summary>
		/// Used to Create a barcode returns the HBARCODE or IntPtr.Zero if fail
		/// Give the bcd by reference so you can check the m_nCRCCheckSum
		/// </summary>
		public IntPtr CreateBarCode(ref BARCODEDATA bcd, bool DemoVersion = false)
		{
			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (bcd == null)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());
			}
			if (bcd.CurrentBarcodeType == eBarCodeTypes.bct_Unknown)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
			}
			// The demo flag is ORed into a copy of the options and written back into bcd, so it
			// stays on bcd. A later call with DemoVersion false does not remove it.
			if (DemoVersion)
			{
				BC_PARAMETERS mbcp = bcd.mbcp;
				mbcp.m_nOptions |= BC_SpecialBuild;
				bcd.mbcp = mbcp;
			}
			// With a zero handle, whatever the engine wrote to the unmanaged copy is discarded and
			// bcd keeps its input values.
			IntPtr hb, ptrBCD = NewMemStruct(bcd.Current);
			if (Win32) hb = _CBarCodeEngine_CreateBarCode_32(_cpp, ptrBCD);
			else hb = _CBarCodeEngine_CreateBarCode_64(_cpp, ptrBCD);
			if (hb != IntPtr.Zero) bcd.Current = Marshal.PtrToStructure(ptrBCD, bcd.Current.GetType());
			DeleteMem(ptrBCD);
			return hb;
		}
		/// <summary>
		/// Returns null when creation fails. Otherwise the image is rendered at the m_nWidthInDots
		/// and m_nHeightInDots held in bcd, values that CreateBarCode may just have updated.
		/// </summary>
		public Image CreateBarCodeImage(ref BARCODEDATA bcd, eBCE_GraphicOutFormats eOutputFormat, bool DemoVersion = false)
		{
			IntPtr hBarcode = CreateBarCode(ref bcd, DemoVersion);
			if (hBarcode == IntPtr.Zero)
				return null;

			return GetImage(hBarcode, bcd, eOutputFormat);

		}
		/// <summary>
		/// Only the boolean result comes back. The unmanaged copy is freed without being read, so
		/// bcd itself is not changed despite the ref.
		/// </summary>
		public bool IsStringValid(ref BARCODEDATA bcd)
		{
			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (bcd == null)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());
			}
			if (bcd.CurrentBarcodeType == eBarCodeTypes.bct_Unknown)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
			}
			IntPtr ptrBCD = NewMemStruct(bcd.Current);
			bool _bRet;
			if (Win32) _bRet = _CBarCodeEngine_IsStringValid_32(_cpp, ptrBCD);
			else _bRet = _CBarCodeEngine_IsStringValid_64(_cpp, ptrBCD);
			DeleteMem(ptrBCD);
			return _bRet;
		}
		/// <summary>
		/// The sizes come back through nWidth and nHeight. As in IsStringValid, the parameter block
		/// is freed without being copied back into bcd.
		/// </summary>
		public bool CalculateSizes(ref BARCODEDATA bcd, ref int nWidth, ref int nHeight)
		{
			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (bcd == null)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());
			}
			if (bcd.CurrentBarcodeType == eBarCodeTypes.bct_Unknown)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
			}
			IntPtr ptrBCD = NewMemStruct(bcd.Current);
			bool _bRet;
			if (Win32) _bRet = _CBarCodeEngine_CalculateSizes_32(_cpp, ptrBCD, ref nWidth, ref nHeight);
			else _bRet = _CBarCodeEngine_CalculateSizes_64(_cpp, ptrBCD, ref nWidth, ref nHeight);
			DeleteMem(ptrBCD);
			return _bRet;
		}
		public bool SaveBCParametersToString(ref BARCODEDATA bcd, ref string pStrBuffer)
		{
			int nStrBuffSize;
			bool _bRet;
			IntPtr ptrStr, ptrBCD;
			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (bcd == null)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());
			}
			if (bcd.CurrentBarcodeType == eBarCodeTypes.bct_Unknown)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
			}
			// pStrBuffer is cleared first, so a failed save leaves the caller with an empty string
			// instead of its old content.
			pStrBuffer = "";
			// The text buffer is twice the marshalled size of the parameter structure: a
			// 16000-byte structure, for example, gets a 32000-byte buffer. PtrToStringAnsi then
			// reads up to the first zero byte.
			nStrBuffSize = 2 * Marshal.SizeOf(bcd.Current);
			ptrStr = Marshal.AllocHGlobal(nStrBuffSize);
			ptrBCD = NewMemStruct(bcd.Current);
			if (Win32) _bRet = _CBarCodeEngine_SaveBCParametersToString_32(_cpp, ptrBCD, ptrStr, nStrBuffSize);
			else _bRet = _CBarCodeEngine_SaveBCParametersToString_64(_cpp, ptrBCD, ptrStr, nStrBuffSize);
			DeleteMem(ptrBCD);
			if (_bRet)
			{
				pStrBuffer = Marshal.PtrToStringAnsi(ptrStr);
			}
			DeleteMem(ptrStr);
			return _bRet;
		}
		public bool ReadBCParametersFromString(ref BARCODEDATA bcd, string pStrBuffer)
		{
			eBarCodeIDs m_nBarCodeID;
			eBarCodeTypes m_nBarCodeType;
			bool _bRet;
			IntPtr ptrStr, ptrBCD;
			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (bcd == null)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());
			}
			// The type and ID are parsed from the string first, and if that fails the method
			// returns false before bcd is touched. Otherwise CurrentBarcodeType is switched, so
			// bcd.Current is the structure for the parsed type.
			_bRet = ReadTypeAndIDFromString(pStrBuffer, out m_nBarCodeID, out m_nBarCodeType);

			if (_bRet == false)
				return _bRet;
			bcd.CurrentBarcodeType = m_nBarCodeType;
			// StringToHGlobalAnsi makes a null-terminated ANSI copy. It and the parameter block
			// both come from the HGlobal heap, so DeleteMem releases each.
			ptrStr = Marshal.StringToHGlobalAnsi(pStrBuffer);
			ptrBCD = NewMemStruct(bcd.Current);

			if (Win32) _bRet = _CBarCodeEngine_ReadBCParametersFromString_32(_cpp, ptrBCD, ptrStr, pStrBuffer.Length);
			else _bRet = _CBarCodeEngine_ReadBCParametersFromString_64(_cpp, ptrBCD, ptrStr, pStrBuffer.Length);
			if (_bRet)
			{
				bcd.Current = Marshal.PtrToStructure(ptrBCD, bcd.Current.GetType());
			}
			DeleteMem(ptrBCD);
			DeleteMem(ptrStr);
			return _bRet;
		}
		/// <summary>
		/// Every argument goes straight to the engine, and szFileName is marshalled as ANSI. The
		/// bool result is the engine's report of success.
		/// </summary>
		public bool SaveImage(IntPtr hBarcode, int nWidth, int nHeight, eBCE_GraphicOutFormats eOutputFormat, IntPtr vExtraOptions, String szFileName)
		{
			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}

			if (Win32) return _CBarCodeEngine_SaveImage_32(_cpp, hBarcode, nWidth, nHeight, eOutputFormat, vExtraOptions, szFileName);
			else return _CBarCodeEngine_SaveImage_64(_cpp, hBarcode, nWidth, nHeight, eOutputFormat, vExtraOptions, szFileName);
		}


		/// <summary>
		/// Low-level form: the caller supplies the dimensions and the options block and receives
		/// the raw native buffer, with its length in nBufferSize.
		/// </summary>
		public IntPtr GetImage(IntPtr hBarcode, int nWidth, int nHeight, eBCE_GraphicOutFormats eOutputFormat, IntPtr vExtraOptions, ref int nBufferSize)
		{
			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (Win32) return _CBarCodeEngine_GetImage_32(_cpp, hBarcode, nWidth, nHeight, eOutputFormat, vExtraOptions, ref nBufferSize);
			else return _CBarCodeEngine_GetImage_64(_cpp, hBarcode, nWidth, nHeight, eOutputFormat, vExtraOptions, ref nBufferSize);
		}
		public Image GetImage(IntPtr hBarcode, BARCODEDATA bcd, eBCE_GraphicOutFormats eOutputFormat)
		{

			int size = 0;
			eBCE_GraphicOutFormats newOutputFormat;
			// of_AutoDetect is replaced by of_PNG, so this overload never passes the auto-detect
			// value to the engine.
			if (eOutputFormat == eBCE_GraphicOutFormats.of_AutoDetect)
				newOutputFormat = eBCE_GraphicOutFormats.of_PNG;
			else newOutputFormat = eOutputFormat;

			// Only the printer resolution is copied from bcd into the options, and every other
			// OUTPUTFORMAT field keeps its default. The unmanaged copy is freed as soon as the
			// native call returns.
			OUTPUTFORMAT outputFormat = new OUTPUTFORMAT();
			outputFormat.m_nPrinterResolution = bcd.mbcp.m_nPrinterResolution;

			IntPtr ptrOutputFormat = NewMemStruct(outputFormat);
			IntPtr buffImage = GetImage(hBarcode, bcd.mbcp.m_nWidthInDots, bcd.mbcp.m_nHeightInDots, newOutputFormat, ptrOutputFormat, ref size);
			DeleteMem(ptrOutputFormat);

			if (buffImage != IntPtr.Zero)
			{
				// size bytes are copied from the native buffer into a managed array, so the
				// decoded image depends only on managed memory.
				byte[] imageBytes = new byte[size];
				Marshal.Copy(buffImage, imageBytes, 0, size);

				// The stream is handed to the Image without being closed, because GDI+ may read
				// from the stream for as long as the image lives.
				MemoryStream ms = new MemoryStream(imageBytes);
				ms.Seek(0, SeekOrigin.Begin);
				return Image.FromStream(ms);
			}


			return null;
		}
		/// <summary>
		/// Only bid_AztecMesas, bid_EAN_UCC and bid_RSS have a primary message here. Any other ID
		/// leaves bcd unchanged and raises no error.
		/// </summary>
		public void SetEncodingTextHybrid(ref BARCODEDATA bcd, String textHybrid)
		{

			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (bcd == null)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());
			}
			if (bcd.mbcp.m_nBarCodeType == eBarCodeTypes.bct_Unknown)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
			}

			// The cut is made by bytes, not characters. A 100-byte UTF-8 string keeps bytes 0 to
			// 74 with length 75, and the cut may fall inside a multi-byte character.
			Byte[] smallText = System.Text.UTF8Encoding.UTF8.GetBytes(textHybrid);
			int textLength = Math.Min(smallText.Length, 75); //max for each hybrid field (2+75+2 = 79 see documentation) but in the destination string we have to reserve two characters for the ]1
			switch (bcd.mbcp.m_nBarCodeID)
			{

				case eBarCodeIDs.bid_AztecMesas:
					{
						// Bytes past textLength keep whatever the array held before, and only the
						// length field marks where the message ends. The changed copy is assigned
						// back to bcd.m_azm so the change is kept.
						BARCODEDATA_AZM dataAzm = bcd.m_azm;
						for (int i = 0; i < textLength; i++)
						{
							dataAzm.m_szPrimaryMessage[i] = smallText[i];
						}
						dataAzm.m_nPrimaryMessageLength = textLength;
						bcd.m_azm = dataAzm;
					}
					break;
				case eBarCodeIDs.bid_EAN_UCC:
					{
						BARCODEDATA_EAN_UCC dataEanUcc = bcd.m_ean_ucc;
						for (int i = 0; i < textLength; i++)
						{
							dataEanUcc.m_szPrimaryMessage[i] = smallText[i];
						}
						dataEanUcc.m_nPrimaryMessageLength = textLength;
						bcd.m_ean_ucc = dataEanUcc;
					}
					break;
				case eBarCodeIDs.bid_RSS:
					{
						BARCODEDATA_RSS dataRss = bcd.m_rss;
						for (int i = 0; i < textLength; i++)
						{
							dataRss.m_szPrimaryMessage[i] = smallText[i];
						}
						dataRss.m_nPrimaryMessageLength = textLength;
						bcd.m_rss = dataRss;
					}
					break;
				default:
					//we don't do anything
					break;
			}

		}
		/// <summary>
		/// Decodes exactly the stored length as UTF-8, the reverse of SetEncodingTextHybrid. An ID
		/// without a primary message gives an empty string.
		/// </summary>
		public String GetEncodingTextHybrid(BARCODEDATA bcd)
		{

			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (bcd == null)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());
			}
			if (bcd.mbcp.m_nBarCodeType == eBarCodeTypes.bct_Unknown)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
			}

			switch (bcd.mbcp.m_nBarCodeID)
			{
				case eBarCodeIDs.bid_AztecMesas:
					return System.Text.UTF8Encoding.UTF8.GetString(bcd.m_azm.m_szPrimaryMessage, 0, bcd.m_azm.m_nPrimaryMessageLength);
				case eBarCodeIDs.bid_EAN_UCC:
					return System.Text.UTF8Encoding.UTF8.GetString(bcd.m_ean_ucc.m_szPrimaryMessage, 0, bcd.m_ean_ucc.m_nPrimaryMessageLength);
				case eBarCodeIDs.bid_RSS:
					return System.Text.UTF8Encoding.UTF8.GetString(bcd.m_rss.m_szPrimaryMessage, 0, bcd.m_rss.m_nPrimaryMessageLength);

			}
			return "";
		}
		public void SetEncodingText(ref BARCODEDATA bcd, string text)
		{
			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (bcd == null)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());
			}
			if (bcd.mbcp.m_nBarCodeType == eBarCodeTypes.bct_Unknown)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
			}

			// mbcp is changed as a local copy and written back into bcd only after the switch.
			BC_PARAMETERS mbcp = bcd.mbcp;
			int len = 0;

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
					// Each character is encoded to UTF-8 on its own and its bytes are appended
					// until 14180 bytes are stored. For example, "aé" stores 61 C3 A9 with
					// m_nTextLength 3.
					len = 0;
					for (int i = 0; i < text.Length; i++)
					{
						Byte[] arr = System.Text.UTF8Encoding.UTF8.GetBytes(string.Format("{0}", text[i]));
						for (int j = 0; j < arr.Length && len < 14180; j++)
						{
							mbcp.m_szText[len] = arr[j];
							len++;
						}
					}
					mbcp.m_nTextLength = len;
					break;
				case eBarCodeIDs.bid_QRCode:
				case eBarCodeIDs.bid_SwissQRCode:
				case eBarCodeIDs.bid_GridMatrix:
					len = 0;
					for (int i = 0; i < text.Length; i++)
					{
						Byte[] arr = System.Text.UTF8Encoding.UTF8.GetBytes(string.Format("{0}", text[i]));
						for (int j = 0; j < arr.Length && len < 14180; j++)
						{
							// QR Code, Swiss QR Code and Grid Matrix store every UTF-8 byte as a
							// 16-bit big-endian unit, a 0x00 byte then the value, so the length
							// counts two bytes per input byte. Example: "AB" becomes 00 41 00 42
							// with m_nTextLength 4, which GetEncodingText decodes back to "AB"
							// from the low bytes.
							mbcp.m_szText[len] = 0x00;
							mbcp.m_szText[len + 1] = arr[j];
							len += 2;
						}
					}
					mbcp.m_nTextLength = len;
					break;
				default:
					// All other IDs encode the whole string at once with Encoding.Default and keep
					// at most 14180 bytes. A 20000-byte result keeps only its first 14180 bytes.
					byte[] smallText = System.Text.Encoding.Default.GetBytes(text);
					len = Math.Min(smallText.Length, 14180);

					for (int i = 0; i < len; i++)
					{
						mbcp.m_szText[i] = smallText[i];
					}
					mbcp.m_nTextLength = len;
					break;
			}

			bcd.mbcp = mbcp;
		}
		public String GetEncodingText(BARCODEDATA bcd)
		{

			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (bcd == null)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());
			}
			if (bcd.mbcp.m_nBarCodeType == eBarCodeTypes.bct_Unknown)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
			}
			// The decoding per ID follows the byte layout written into m_szText, and m_nTextLength
			// bounds how many bytes are read. QR Code, Swiss QR Code and Grid Matrix read the
			// UTF-8 byte in each 16-bit unit, the two-dimensional types that SetEncodingText
			// writes as UTF-8 read UTF-8, and every other type, OCE among them, reads the ANSI
			// code page.
			switch (bcd.mbcp.m_nBarCodeID)
			{
				case eBarCodeIDs.bid_OCE:
					return System.Text.Encoding.Default.GetString(bcd.mbcp.m_szText, 0, bcd.mbcp.m_nTextLength);
				case eBarCodeIDs.bid_QRCode:
				case eBarCodeIDs.bid_SwissQRCode:
				case eBarCodeIDs.bid_GridMatrix:
					// Example: m_nTextLength 6 yields 3 UTF-8 bytes taken from indexes 1, 3 and 5.
					// With an odd length the last byte is not read.
					byte[] units = bcd.mbcp.m_szText, utf8 = new byte[bcd.mbcp.m_nTextLength / 2];
					for (int i = 0; i < utf8.Length; i++) utf8[i] = units[2 * i + 1];
					return System.Text.UTF8Encoding.UTF8.GetString(utf8);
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
					return System.Text.UTF8Encoding.UTF8.GetString(bcd.mbcp.m_szText, 0, bcd.mbcp.m_nTextLength);
				default:
					return System.Text.Encoding.Default.GetString(bcd.mbcp.m_szText, 0, bcd.mbcp.m_nTextLength);
			}

		}
		/// <summary>
		/// Used to set texts to default parameters
		/// </summary>
		public bool SetDefaultTexts(ref BARCODEDATA bcd)
		{
			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (bcd == null)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeDataException.ToString());
			}
			if (bcd.mbcp.m_nBarCodeType == eBarCodeTypes.bct_Unknown)
			{
				throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
			}
			// Defaults are fetched into a separate BARCODEDATA, whose type GetDefaultParameters
			// sets from the ID. Only the text fields below are taken over, so bcd's other settings
			// stay as they were. A failed lookup returns false and leaves bcd unchanged.
			BARCODEDATA defbcd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
			BC_PARAMETERS mbcp = bcd.mbcp;
			if (GetDefaultParameters(ref defbcd, mbcp.m_nBarCodeID) == false)
				return false;
			mbcp.m_szText = defbcd.mbcp.m_szText;
			mbcp.m_nTextLength = defbcd.mbcp.m_nTextLength;


			// For the three IDs with a primary message, the default primary message and its length
			// are taken over too. Other IDs match no case and skip this step.
			switch (mbcp.m_nBarCodeID)
			{
				case eBarCodeIDs.bid_AztecMesas:
					{
						BARCODEDATA_AZM dataAzm = bcd.m_azm;
						dataAzm.m_szPrimaryMessage = defbcd.m_azm.m_szPrimaryMessage;
						dataAzm.m_nPrimaryMessageLength = defbcd.m_azm.m_nPrimaryMessageLength;
						bcd.m_azm = dataAzm;
						break;
					}
				case eBarCodeIDs.bid_EAN_UCC:
					{
						BARCODEDATA_EAN_UCC dataEanUcc = bcd.m_ean_ucc;
						dataEanUcc.m_szPrimaryMessage = defbcd.m_ean_ucc.m_szPrimaryMessage;
						dataEanUcc.m_nPrimaryMessageLength = defbcd.m_ean_ucc.m_nPrimaryMessageLength;
						bcd.m_ean_ucc = dataEanUcc;
						break;
					}
				case eBarCodeIDs.bid_RSS:
					{
						BARCODEDATA_RSS dataRSS = bcd.m_rss;
						dataRSS.m_szPrimaryMessage = defbcd.m_rss.m_szPrimaryMessage;
						dataRSS.m_nPrimaryMessageLength = defbcd.m_rss.m_nPrimaryMessageLength;
						bcd.m_rss = dataRSS;
						break;
					}
			}
			// mbcp is assigned last, so bcd receives the default text and its length together.
			bcd.mbcp = mbcp;
			return true;
		}
		/// <summary>
		/// The four values are written into the caller's variables. The IntPtr the import returns
		/// is not used.
		/// </summary>
		public void GetVersion(ref int nMajor, ref int nMinor, ref int nPatch, ref int nBuild)
		{
			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (Win32) _CBarCodeEngine_GetVersion_32(_cpp, ref nMajor, ref nMinor, ref nPatch, ref nBuild);
			else _CBarCodeEngine_GetVersion_64(_cpp, ref nMajor, ref nMinor, ref nPatch, ref nBuild);
		}
		/// <summary>
		/// Reads the error code from the same native instance that every other method here uses.
		/// </summary>
		public eBCE_ErrorCodes GetLastError()
		{
			if (_cpp == IntPtr.Zero)
			{
				throw new Exception(BarCodeEngineExceptions.BarCodeEngineNativeException.ToString());
			}
			if (Win32) return _CBarCodeEngine_GetLastError_32(_cpp);
			else return _CBarCodeEngine_GetLastError_64(_cpp);
		}
		/// <summary>
		/// Allocates exactly Marshal.SizeOf bytes and copies the managed value in. fDeleteOld is
		/// false because the block is new and holds no earlier structure whose references could be
		/// freed. Every pointer returned here must be released with DeleteMem.
		/// </summary>
		public static IntPtr NewMemStruct(Object bcd)
		{
			int nSize = Marshal.SizeOf(bcd);
			IntPtr ptr = Marshal.AllocHGlobal(nSize);
			Marshal.StructureToPtr(bcd, ptr, false);
			return ptr;
		}
		/// <summary>
		/// FreeHGlobal matches both allocators this class uses, AllocHGlobal and
		/// StringToHGlobalAnsi. It frees only the block itself, not memory that fields inside it
		/// point to.
		/// </summary>
		public static void DeleteMem(IntPtr mem_ptr)
		{
			Marshal.FreeHGlobal(mem_ptr);
		}
	}
}
