/*
 * A TreeView that takes over reflected custom-draw notifications and strips the state image from
 * top-level nodes, so root nodes show no checkbox while their children keep one. WndProc picks out
 * the item pre-paint stage, TreeViewCustomDraw resolves the node, and DrawWithoutCheckbox sends
 * TVM_SETITEM directly to the native control.
 */
using System;
using System.Windows.Forms;

namespace EasySaver.MixedTreeView
{
    /// <summary>
    /// Без нативного канваса для корневых узлов - у них убираются чекбоксы 
    ///  https://stackoverflow.com/questions/549202/treeview-partial-checkboxes-in-windows-forms
    /// </summary>
    public class TreeViewEx : TreeView
    {
        /// <summary>
        /// Перехватывает пользовательскую отрисовку узлов
        /// </summary>
        /// <param name="msg"></param>
        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg == 0x204E) // WM_REFLECT | WM_NOTIFY
            {
                Win32.NMHDR nmhdr = (Win32.NMHDR)msg.GetLParam(typeof(Win32.NMHDR));
                if (-12 == nmhdr.code) // NM_CUSTOMDRAW
                {
                    Win32.NMTVCUSTOMDRAW tvDraw = (Win32.NMTVCUSTOMDRAW)msg.GetLParam(typeof(Win32.NMTVCUSTOMDRAW));
                    if (0x00000001 == tvDraw.nmcd.dwDrawStage) // CDDS_PREPAINT
                    { //стадия предрисовки
                        // At the pre-paint stage a non-zero result is returned so later per-item
                        // stages arrive here too.
                        msg.Result = (IntPtr)0x00000020;
                    }
                    else if (0x00010001 == tvDraw.nmcd.dwDrawStage) // CDDS_ITEMPREPAINT
                    {
                        TreeViewCustomDraw(ref msg, tvDraw);
                    }
                }
            }
            // The message is always passed on to the base TreeView after inspection.
            base.WndProc(ref msg);
        }
        /// <summary>
        /// Обрабатываем
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="tvDraw"></param>
        private void TreeViewCustomDraw(ref Message msg, Win32.NMTVCUSTOMDRAW tvDraw)
        {
            try
            {
                // The item handle sits in dwItemSpec, and zero means there is no tree item.
                int itemHandle = tvDraw.nmcd.dwItemSpec;
                if (0 == itemHandle)
                {
                    msg.Result = IntPtr.Zero;
                    return;
                }
                TreeNode node = TreeNode.FromHandle(this, (IntPtr)itemHandle);
                if (null == node)
                {
                    msg.Result = IntPtr.Zero;
                    return;
                }
                // Level 0 marks a root node, and only roots lose their checkbox.
                if (null != node.TreeView && 0 == node.Level)
                { //корневой
                    DrawWithoutCheckbox(node.Handle.ToInt32());
                }
            }
            finally
            {
                // Runs on every path, including the early returns and exceptions, so the result is
                // always zero.
                msg.Result = IntPtr.Zero;
            }
        }

        private void DrawWithoutCheckbox(int hItem)
        {
            if (hItem > 0)
            {
                Win32.TVITEM tvItem = new Win32.TVITEM();
                // With stateMask covering only the state image bits and state set to 0, the node's
                // state image, which holds the checkbox, is cleared.
                tvItem.mask = 0x18; // TVIF_STATE | TVIF_HANDLE
                tvItem.hItem = (IntPtr)hItem;
                tvItem.stateMask = 0xF000; // TVIS_STATEIMAGEMASK
                tvItem.state = 0;
                // The message carries a pointer, so the struct is copied into unmanaged memory,
                // and the finally block frees it even if sending throws.
                var pTvItem = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(tvItem));
                try
                {
                    System.Runtime.InteropServices.Marshal.StructureToPtr(tvItem, pTvItem, false);
                    Message msgTv = Message.Create(this.Handle, 0x110D, IntPtr.Zero, pTvItem); // TVM_SETITEMA
                    // DefWndProc sends straight to the native control and does not run this
                    // class's WndProc override.
                    this.DefWndProc(ref msgTv);
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pTvItem);
                }
            }
        }
    }
}
