/*
 * Declares user32 and shell32 functions, plus a SendMessage wrapper that, under Mono, handles
 * WM_PAINT by repainting the managed control itself instead of calling the native function.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalraBex.Utility {
    /// <summary>
    /// Windows API の宣言
    /// </summary>
    public static class WindowsAPI {
        public const int WM_PAINT = 0x000F;

        /// <summary>
        /// The layout must match the native structure, with inline strings of 260 and 80
        /// characters; CharSet.Auto picks the same character width as SHGetFileInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam) {
            // Mono の user32 の SendMessage は何もしないので、WM_PAINT はコントロールを描き直して届ける
            if (msg == WM_PAINT && Type.GetType("Mono.Runtime") != null) {
                // FromHandle finds only controls created in this process; for any other handle
                // nothing is drawn, and zero is still returned.
                Control control = Control.FromHandle(hWnd);
                if (control != null) {
                    // Invalidate followed by Update paints at once, as a sent WM_PAINT would.
                    control.Invalidate();
                    control.Update();
                }
                return IntPtr.Zero;
            }
            return NativeSendMessage(hWnd, msg, wParam, lParam);
        }

        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("shell32.dll")]
        public static extern void SHChangeNotify(int wEventId, int uFlags, IntPtr dwItem1, IntPtr dwItem2);
    }
}
