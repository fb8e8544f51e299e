/*
 * Declares user32 and shell32 functions for synthetic keyboard and mouse input, finding, showing
 * and ordering windows, scroll bars, cursor and window queries, and file icons. The shared
 * Shfileinfo struct comes from SystemIconsHelper. HasWindow and CloseWindow look a window up by
 * its exact title with FindWindow, and CloseWindow then sends it WM_CLOSE. SetTopmost reads the
 * window's rectangle and passes the same bounds to SetWindowPos. IsVirtualEvent is one static flag
 * shared by every caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using static Braneza.DralaRaLab.BLL.Helper.SystemIconsHelper;

namespace Braneza.DralaRaLab.BLL.Helper
{
 public class WinApi
 {
  #region 模拟键鼠事件
  /// <summary>
  /// 移动鼠标
  /// </summary>
  /// <param name="x"></param>
  /// <param name="y"></param>
  [DllImport("user32.dll")]
  public static extern bool SetCursorPos(int x, int y);
  /// <summary>
  /// 按键
  /// </summary>
  /// <param name="bVk"></param>
  /// <param name="bScan"></param>
  /// <param name="dwFlags"></param>
  /// <param name="dwExtraInfo"></param>
  [DllImport("user32.dll")]
  public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

  /// <summary>
  /// F1键的虚拟键码 (for keybd_event)
  /// </summary>
  public const int VK_F1 = 0x70;

  /// <summary>
  /// The flags combine with bitwise OR, so LeftDown | LeftUp = 0x0006 is a full left click. With
  /// Absolute, dx and dy are screen positions normalized to 0 to 65535 rather than relative moves.
  /// </summary>
  [Flags]
  public enum MouseEventFlag : uint
  {
   /// <summary>
   /// 移动
   /// </summary>
   Move = 0x0001,
   /// <summary>
   /// 左键点下
   /// </summary>
   LeftDown = 0x0002,
   /// <summary>
   /// 左键弹起
   /// </summary>
   LeftUp = 0x0004,
   /// <summary>
   /// 右键点下
   /// </summary>
   RightDown = 0x0008,
   /// <summary>
   /// 右键弹起
   /// </summary>
   RightUp = 0x0010,
   /// <summary>
   /// 中键点下
   /// </summary>
   MiddleDown = 0x0020,
   /// <summary>
   /// 中键弹起
   /// </summary>
   MiddleUp = 0x0040,
   /// <summary>
   /// Which extra button is pressed or released is given in the data argument of mouse_event.
   /// </summary>
   XDown = 0x0080,
   XUp = 0x0100,
   /// <summary>
   /// 滚轮滚动
   /// </summary>
   Wheel = 0x0800,
   /// <summary>
   /// Used together with Absolute, this makes the normalized coordinates span the whole virtual
   /// desktop instead of the primary screen.
   /// </summary>
   VirtualDesk = 0x4000,
   /// <summary>
   /// 跳转到指定位置
   /// </summary>
   Absolute = 0x8000
  }

  /// <summary>
  /// When Wheel is set, data carries the wheel amount, one notch being 120; a turn toward the user
  /// needs a negative value cast to uint.
  /// </summary>
  [DllImport("user32.dll")]
  public static extern void mouse_event(MouseEventFlag flags, int dx, int dy, uint data, UIntPtr extraInfo);

  #endregion

  #region 隐藏鼠标
  /// <summary>
  /// 隐藏鼠标光标
  /// </summary>
  /// <param name="hWnd"></param>
  [DllImport("user32.dll", EntryPoint = "HideCaret")]
  public static extern void HideCaret(IntPtr hWnd);
  #endregion

  #region 徽标操作
  /// <summary>
  /// ShgfiIcon is combined with one size flag, so ShgfiIcon | ShgfiSmallicon = 0x101 asks
  /// SHGetFileInfo for a small icon handle in Shfileinfo. The caller must release that handle with
  /// DestroyIcon.
  /// </summary>
  public const uint ShgfiIcon = 0x100;          // get icon   
  public const uint ShgfiLargeicon = 0x0;       // get large icon   
  public const uint ShgfiSmallicon = 0x1;       // get small icon 

  /// <summary>
  /// 根据文件类型取得图标
  /// </summary>
  /// <param name="pszPath"></param>
  /// <param name="dwFileAttributes"></param>
  /// <param name="psfi"></param>
  /// <param name="cbSizeFileInfo"></param>
  /// <param name="uFlags"></param>
  [DllImport("shell32.dll")]
  public static extern IntPtr SHGetFileInfo(
  string pszPath, //路径
  uint dwFileAttributes, //文件属性,为0,则下一个参数无效
  ref Shfileinfo psfi, //SHFILEINFO结构
  uint cbSizeFileInfo, //SHFILEINFO结构大小
  uint uFlags //提取类型
  );

  /// <summary>
  /// 提取图标函数
  /// </summary>
  /// <param name="lpszFile">提取文件的名称</param>
  /// <param name="nIconIndex">指定提取图标的索引，-1为提取所有图标</param>
  /// <param name="phiconLarge">返回的大图标数组</param>
  /// <param name="phiconSmall">返回的小图标数组</param>
  /// <param name="nIcons">指定提取的图标个数</param>
  /// <returns>判断方法是否成功执行</returns>
  [DllImport("shell32.dll")]
  public static extern uint ExtractIconEx(
  string lpszFile, //图标所在文件
  int nIconIndex, //指定提取图标的索引，-1为提取所有图标
  int[] phiconLarge, //返回的大图标数组
  int[] phiconSmall, //返回的小图标数组
  uint nIcons //指定提取的图标个数
  );
  #endregion

  #region 显示窗体
  /// <summary>
  /// These values go in the show-command argument of ShowWindow, which takes a uint, or
  /// ShowWindowAsync, which takes an int.
  /// </summary>
  public const int SwHide = 0;
  public const int SwNormal = 1;
  public const int SwMaximize = 3;
  public const int SwShowActive = 4;
  public const int SwShow = 5;
  public const int SwMinmize = 6;
  public const int SwRestore = 9;
  public const int SwShowDefault = 10;

  /// <summary>
  /// The return value tells whether the window was visible before the call, not whether the call
  /// worked.
  /// </summary>
  [DllImport("user32.dll", SetLastError = true)]
  public static extern Boolean ShowWindow(IntPtr hWnd, uint cCmdShow);
  [DllImport("User32.dll")]
  public static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
  /// <summary>
  /// 查找窗体
  /// </summary>
  /// <param name="lpClassName"></param>
  /// <param name="lpWindowName"></param>
  [DllImport("user32.dll")]
  public static extern int FindWindow(string lpClassName, string lpWindowName);
  /// <summary>
  /// 如果已经运行，激活掉窗体的最小化
  /// </summary>
  /// <param name="hWnd"></param>
  [DllImport("User32.dll")]
  public static extern bool SetForegroundWindow(IntPtr hWnd);
  /// <summary>
  /// 向窗体发送消息
  /// </summary>
  /// <param name="hWnd"></param>
  /// <param name="wMsg"></param>
  /// <param name="wParam"></param>
  /// <param name="lParam"></param>
  [DllImport("user32.dll", EntryPoint = "SendMessageA")]
  public static extern int SendMessage(IntPtr hWnd, int wMsg, uint wParam, uint lParam);
  const int WmClose = 0x10;
  /// <summary>
  /// 是否存在指定的窗体
  /// </summary>
  /// <param name="winName"></param>
  public static bool HasWindow(string winName)
  {
   // A null class name matches a window of any class, and the title must match in full. A handle
   // of 0 means no such top-level window exists.
   int winHandle = FindWindow(null, winName);
   if (winHandle != 0)
   {
    return true;
   }
   return false;
  }
  /// <summary>
  /// 关闭指定名称的窗体
  /// </summary>
  /// <param name="winName"></param>
  public static void CloseWindow(string winName)
  {
   int winHandle = FindWindow(null, winName);
   if (winHandle != 0)
   {
    // SendMessage waits until the target window has handled WM_CLOSE, and only the first window
    // found with that title gets it.
    SendMessage(new IntPtr(winHandle), WmClose, 0, 0);
   }
  }
  #endregion

  #region 滚动条
  /// <summary>
  /// Before either call, iSize must hold the struct's size, 28 bytes for seven 4-byte fields. iMask
  /// selects which fields are filled in or applied.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct ScrollInfo
  {
   public uint iSize;
   public uint iMask;
   public int iMin;
   public int iMax;
   public uint iPage;
   public int iPos;
   public int iTrackPos;
  }

  /// <summary>
  /// SbCtl is for the case where hwnd is itself a scroll bar control rather than a window with
  /// standard bars.
  /// </summary>
  public enum FnBar
  {
   SbHorz = 0,
   SbVert = 1,
   SbCtl = 2
  }

  /// <summary>
  /// The command goes in the low word of wParam for WM_VSCROLL; for SB_THUMBPOSITION and
  /// SB_THUMBTRACK the high word carries the position.
  /// </summary>
  public enum VScrollBarCommands
  {
   SB_LINEUP = 0,
   SB_LINEDOWN = 1,
   SB_PAGEUP = 2,
   SB_PAGEDOWN = 3,
   SB_THUMBPOSITION = 4,
   SB_THUMBTRACK = 5,
   SB_TOP = 6,
   SB_BOTTOM = 7,
   SB_ENDSCROLL = 8
  }

  public enum HScrollBarCommands
  {
   SB_LINELEFT = 0,
   SB_LINERIGHT = 1,
   SB_PAGELEFT = 2,
   SB_PAGERIGHT = 3,
   SB_THUMBPOSITION = 4,
   SB_THUMBTRACK = 5,
   SB_LEFT = 6,
   SB_RIGHT = 7,
   SB_ENDSCROLL = 8
  }

  public enum ScrollInfoMask
  {
   Range = 0x1,
   Page = 0x2,
   Pos = 0x4,
   Disablenoscroll = 0x8,
   Trackpos = 0x10,
   /// <summary>
   /// 23 is 0x17, the sum of Range, Page, Pos and Trackpos (1 + 2 + 4 + 16), so it leaves out
   /// Disablenoscroll.
   /// </summary>
   All = 23
  }

  public enum ScrollBarMessage
  {
   WM_HSCROLL = 0x0114,
   WM_VSCROLL = 0x0115,
  }
  [DllImport("user32.dll")]
  public static extern bool GetScrollInfo(IntPtr hwnd, int fnBar, ref ScrollInfo lpsi);

  [DllImport("user32.dll")]
  public static extern Int32 SetScrollInfo(IntPtr hwnd, Int32 fnBar, [In] ref ScrollInfo lpsi, Boolean fRedraw);

  /// <summary>
  /// Unlike SendMessage, PostMessage queues the message and returns at once.
  /// </summary>
  [DllImport("user32.dll", SetLastError = true)]
  public static extern bool PostMessage(IntPtr hWnd, int msg, uint wParam, uint lParam);
  public static uint MakeUint(int lowPart, int highPart)
  {
   // Packs two 16-bit halves into one message parameter, so MakeUint(4, 120) = 120 × 65536 + 4 =
   // 0x00780004. A negative lowPart borrows from the high word: MakeUint(-1, 1) gives 0x0000FFFF.
   return (uint)(highPart * 0x10000 + lowPart);
  }
  #endregion

  #region 获取鼠标位置、所点击的窗口的信息
  public struct PointApi
  {
   public int X;
   public int Y;
  }

  /// <summary>
  /// The position is in screen coordinates, written into X and Y in that order.
  /// </summary>
  [DllImport("user32.dll")]
  public static extern int GetCursorPos(ref PointApi lpPoint);

  [DllImport("user32.dll")]
  public static extern int WindowFromPoint(int xPoint, int yPoint);

  /// <summary>
  /// The StringBuilder needs a capacity of at least nMaxCount. The result is the number of
  /// characters copied, 0 when there is no text.
  /// </summary>
  [DllImport("user32.dll")]
  public static extern int GetWindowText(int hWnd, StringBuilder lpString, int nMaxCount);

  [DllImport("user32.dll")]
  public static extern int GetClassName(int hWnd, StringBuilder lpString, int nMaxCont);

  [DllImport("user32.dll")]
  public static extern bool IsWindowVisible(int hWnd);

  #endregion

  #region 虚拟事件判断
  /// <summary>
  /// The flag is read once: after it is set to true, the next get returns true and clears it, so a
  /// second get returns false. It is static and has no lock, so every caller and thread shares it.
  /// </summary>
  public static bool IsVirtualEvent
  {
   get
   {
    if (_isVirtualEvent)
    {
     _isVirtualEvent = false;
     return true;
    }
    else
     return false;
   }
   set { _isVirtualEvent = value; }
  }
  static bool _isVirtualEvent = false;
  #endregion

  #region  窗口置顶
  public enum VisibleLevel
  {
   /// <summary>
   /// These values are cast to IntPtr and passed as hWndInsertAfter: -1 puts the window above all
   /// non-topmost windows, and -2 takes it out of that group.
   /// </summary>
   HwndTop = 0,
   HwndBottem = 1,
   HwndTopmost = -1,
   HwndNoTopmost = -2
  }

  public static IntPtr SetWindowPos(IntPtr hwd, IntPtr hWndInsetAfter, int x, int y, int width, int higth)
  {
   // Passing 0 as the flags applies the position, the size and the z-order together and activates
   // the window. The native result, nonzero on success, is returned wrapped in an IntPtr.
   return new IntPtr(SetWindowPos(hwd, hWndInsetAfter, x, y, width, higth, 0));
  }

  [DllImport("User32.dll")]
  public static extern int SetWindowPos(IntPtr hwnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

  public struct NativeRect
  {
   public int left;    //最左坐标
   public int top;  //最上坐标
   public int right;   //最右坐标
   public int bottom;  //最下坐标
  }

  [DllImport("user32.dll")]
  public static extern bool GetWindowRect(IntPtr hWnd, out NativeRect rect);


  public static void SetTopmost(IntPtr hWnd)
  {
   var r = new NativeRect();
   GetWindowRect(hWnd, out r);
   // The rectangle is turned into a size, so (100, 50) to (900, 650) becomes 800 by 600 at (100,
   // 50). The window therefore keeps its bounds and only moves in the z-order.
   SetWindowPos(hWnd, (IntPtr)VisibleLevel.HwndTopmost, r.left, r.top, r.right - r.left, r.bottom - r.top, 0);
  }

  /// <summary>
  /// 如果已经运行，激活掉窗体的最小化
  /// </summary>
  public static void SetForegroundWindow()
  {
   try
   {
    // MainWindowHandle is IntPtr.Zero when the process has no visible main window. Windows may
    // also refuse a foreground change, and any exception here is swallowed.
    var current = System.Diagnostics.Process.GetCurrentProcess();
    SetForegroundWindow(current.MainWindowHandle);
   }
   catch (Exception)
   {

   }
  }

  #endregion
 }
}
