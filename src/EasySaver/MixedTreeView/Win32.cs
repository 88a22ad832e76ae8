/*
 * Native common-control structures that tree-view custom drawing and item queries exchange with
 * Windows, declared with sequential layout so the marshaler reads and writes fields in declaration
 * order. NMTVCUSTOMDRAW embeds NMCUSTOMDRAW, which embeds NMHDR, mirroring how the native structs
 * nest.
 */
using System;
using System.Runtime.InteropServices;

namespace EasySaver.MixedTreeView
{
    /// <summary>
    /// Структуры Windows для пользовательской отрисовки TreeView (commctrl.h).
    /// Программа собирается как 32-битная (Prefer32Bit), поэтому DWORD_PTR - int
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// Header at the start of every WM_NOTIFY payload; code tells which notification arrived
        /// and decides how the rest of the block is read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct NMHDR
        {
            public IntPtr hwndFrom;
            public IntPtr idFrom;
            public int code;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Field order and sizes must match the native struct exactly, because every later field is
        /// found by offset; inserting, reordering or widening one shifts all that follow.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct NMCUSTOMDRAW
        {
            public NMHDR hdr;
            public int dwDrawStage;
            public IntPtr hdc;
            public RECT rc;
            public int dwItemSpec;
            public uint uItemState;
            public IntPtr lItemlParam;
        }

        /// <summary>
        /// Starts with NMCUSTOMDRAW so the same pointer can be read as either struct; the colour
        /// fields are COLORREF values held as int.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct NMTVCUSTOMDRAW
        {
            public NMCUSTOMDRAW nmcd;
            public int clrText;
            public int clrTextBk;
            public int iLevel;
        }

        /// <summary>
        /// mask tells Windows which of the following fields to fill or read; fields outside the
        /// mask are left untouched.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct TVITEM
        {
            public uint mask;
            public IntPtr hItem;
            public uint state;
            public uint stateMask;
            public IntPtr pszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }
    }
}
