/*
 * Holds the Win32 message constant and WINDOWPOS struct. Sequential layout keeps the fields in
 * declared order, matching the native struct read from a WM_WINDOWPOSCHANGING message's lParam.
 */
namespace IPAddressControlLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 窗口消息常量和结构
    /// </summary>
    internal static class NativeMethods
    {
        public const int WM_WINDOWPOSCHANGING = 0x0046;

        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public uint flags;
        }
    }
}
