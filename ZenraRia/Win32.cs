using System;
using System.Runtime.InteropServices;

namespace ZenraRia
{
  /// <summary>
  /// Some native boilerplate code
  /// </summary>
  class Win32
  {
    //scrollbar constants
    public static int SB_HORZ = 0;
    public static int SB_VERT = 1;

    //private constructor...
    private Win32() {}
	
    #region Structures

    //reflection message structure for receiving messae from child ctrl
    //we use reflection so that the notification will get sent to the child ctrl first
    [StructLayout(LayoutKind.Sequential)]
    public struct NMHDR
    {
      /// <summary>
      /// Field order and types follow the native NMHDR layout, so the fields must not be reordered.
      /// Sequential layout maps them field for field.
      /// </summary>
      public IntPtr hwndFrom;
      public IntPtr idFrom;
      public int    code;
    }
    
    //setting and getting column informaiton
    public static uint LVM_FIRST = 0x1000;
    /// <summary>
    /// Each list view message is an offset from LVM_FIRST (0x1000). For example, LVM_GETHEADER is
    /// 0x1000 + 31 = 0x101F.
    /// </summary>
    public static uint LVM_GETHEADER = LVM_FIRST + 31;
    public static uint LVM_GETCOLUMN = (LVM_FIRST + 95);
    public static uint LVM_SETCOLUMN = (LVM_FIRST + 96);

    //flag for ordering column informaiton
    public static uint LVCF_ORDER    =   0x00000020;

    /// <summary>
    /// CharSet.Auto marshals pszText in the platform's character width. It must match the
    /// SendMessage overload that takes ref LV_COLUMN.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct LV_COLUMN 
    {
      public uint  mask;
      public int   fmt;
      public int   cx;
      public string pszText;
      public int   cchTextMax;
      public int   iSubItem;
      public int iImage;
      /// <summary>
      /// iImage and iOrder sit at the end. Setting LVCF_ORDER in mask tells the list view that
      /// iOrder holds valid data.
      /// </summary>
      public int iOrder;
    };

    //some structure for owner drawn listview column
    [StructLayout(LayoutKind.Sequential)]
    public struct DRAWITEMSTRUCT
    {
      /// <summary>
      /// Layout mirrors the native draw-item record handed over in WM_DRAWITEM. The pointer-sized
      /// fields use IntPtr so the struct fits both 32-bit and 64-bit processes.
      /// </summary>
      public int    CtlType;
      public int    CtlID;
      public int    itemID;
      public int    itemAction;
      public int    itemState;
      public IntPtr hwndItem;
      public IntPtr hDC;
      public RECT   rcItem;
      public IntPtr itemData;
    }

    //some more structure for owner drawn listview column
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT 
    {
      public int left; 
      public int top; 
      public int right; 
      public int bottom; 

      /// <summary>
      /// Width and Height are right minus left and bottom minus top, so right and bottom are
      /// exclusive. For left=10 and right=30, Width is 20.
      /// </summary>
      public int Width {get {return right - left;} }
      public int Height {get {return bottom - top;} }
    }

    //structure used to get or set column information (image and sort order)
    [StructLayout(LayoutKind.Sequential)]
    public struct HDITEM
    {
      /// <summary>
      /// mask selects which fields the header reads. For example, HDI_FORMAT | HDI_IMAGE (4 | 32 =
      /// 36) applies fmt and iImage.
      /// </summary>
      public uint   mask;
      public int    cxy;
      public IntPtr pszText;
      public IntPtr hbm;
      public int    cchTextMax;
      public  int   fmt;
      public IntPtr lParam;
      public int    iImage;
      public int    iOrder;
      public uint   type;
      public IntPtr pvFilter;
    }

    #endregion Structures 



    #region Messages
    //header ctrl messagse
    public static uint HDM_FIRST = 0x1200;
    /// <summary>
    /// Header messages are offsets from HDM_FIRST (0x1200), so HDM_SETITEM is 0x1204 and
    /// HDM_SETIMAGELIST is 0x1208.
    /// </summary>
    public static uint HDM_SETITEM = HDM_FIRST + 4;
    public static uint HDM_SETIMAGELIST = HDM_FIRST + 8;

    //flags specifying which portion of the data has changed
    public static uint HDI_FORMAT = 4;
    public static uint HDI_IMAGE =  32;

    //flags specifying the header item's data type
    public static int HDF_IMAGE = 0x0800;
    public static int HDF_STRING = 0x4000;
    public static int HDF_BITMAP_ON_RIGHT = 0x1000;
    public static int HDF_BITMAP = 0x2000;
    public static int HDF_SORTUP = 0x0400;
    public static int HDF_SORTDOWN = 0x0200;

    //listview messages relayed to the header
    public enum WM_MESSAGES
    {
      WM_PAINT			= 0x000F,
      WM_DRAWITEM		= 0x002B,
      /// <summary>
      /// WM_REFLECT is added to a message number when the parent sends the notification back to the
      /// child control. For example, WM_NOTIFY becomes 0x2000 + 0x4E = 0x204E.
      /// </summary>
      WM_REFLECT			= 0x2000,
      WM_NOTIFY			= 0x004E,
    }

    //notification constants relayed from the header to the parent listview
    public enum LVHNotifications
    {
      /// <summary>
      /// Notification codes are negative and are compared against NMHDR.code.
      /// </summary>
      HDN_FIRST =            -300,
      HDN_ITEMCHANGING =     -320,
      HDN_ITEMCHANGED =      -321,
      HDN_ITEMCLICK =        -322,
      HDN_ITEMDBLCLICK =     -323,
      HDN_DIVIDERDBLCLICK =  -325,
      HDN_BEGINTRACK =       -326,
      HDN_ENDTRACK =         -327,
      HDN_TRACK =            -328,
      HDN_GETDISPINFO =      -329,
      HDN_BEGINDRAG =        -310,
      HDN_ENDDRAG =          -311,
    }
    #endregion


    #region Dll Imports

    /// <summary>
    /// This overload passes the column struct by reference, so the native side can fill it for
    /// LVM_GETCOLUMN.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern bool SendMessage(IntPtr hWnd, uint msg, int wParam,
      ref LV_COLUMN lParam);

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    public static extern int GetScrollPos(IntPtr hWnd, int nBar);

    [DllImport("user32.dll")]
    public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg,
      IntPtr wParam, IntPtr lParam);

    [DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, uint msg, IntPtr wParam,
      ref HDITEM hdi);
    #endregion
  }



}
