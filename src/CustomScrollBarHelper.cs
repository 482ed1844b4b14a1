using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LanraTo
{
    public static class CustomScrollBarHelper
    {
        // Win32 constants
        private const int WM_VSCROLL = 0x0115;
        private const int SB_THUMBTRACK = 5;
        
        // Hide standard Windows scrollbar
        [DllImport("user32.dll")]
        private static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);

        // Sends vertical scroll message
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Sets up our custom scrollbar for a TreeView.
        /// </summary>
        /// <param name="treeView">The TreeView control</param>
        public static void SetupCustomScrollBar(TreeView treeView)
        {
            // The tree must already have a parent; the bar is added to treeView.Parent later.
            if (treeView == null) throw new ArgumentNullException(nameof(treeView));

            // Hide the standard scrollbar
            ShowScrollBar(treeView.Handle, 1 /* SB_VERT */, false);

            // Create our custom HTML5-style scrollbar
            var customScrollBar = new Html5ScrollBar
            {
                Width = 12,
                Height = treeView.ClientSize.Height,
                Location = new Point(treeView.Right - 12, treeView.Top),
                Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom
            };

            // Compute scrolling extents
            UpdateScrollBarMaximum(treeView, customScrollBar);

            // Reposition if parent's layout or size changes
            treeView.Resize += (s, e) =>
            {
                customScrollBar.Height = treeView.ClientSize.Height;
                // Re-anchors to the tree's right edge using the bar's own width, so both stay
                // aligned after a resize.
                customScrollBar.Location = new Point(treeView.Right - customScrollBar.Width, treeView.Top);
                UpdateScrollBarMaximum(treeView, customScrollBar);
            };

            // Update extents when nodes expand/collapse
            treeView.AfterExpand += (s, e) => UpdateScrollBarMaximum(treeView, customScrollBar);
            treeView.AfterCollapse += (s, e) => UpdateScrollBarMaximum(treeView, customScrollBar);

            // Send scroll messages to the TreeView when our bar moves
            customScrollBar.ValueChanged += (s, e) =>
            {
                // The bar's value is in pixels and a tree view scrolls in rows, so the position
                // sent is the row at that height.
                int pos = customScrollBar.Value / treeView.ItemHeight;
                // WM_VSCROLL carries the request code in the low word and the position in the high
                // word, so pos=300 gives 300<<16 | 5. The high word holds only 16 bits of
                // position.
                SendMessage(treeView.Handle, WM_VSCROLL, (IntPtr)(SB_THUMBTRACK | (pos << 16)), IntPtr.Zero);
            };

            // Make sure our custom scrollbar is on top
            treeView.Parent.Controls.Add(customScrollBar);
            // Index 0 is the top of the z-order, so the bar is drawn over the tree's right edge
            // rather than beneath it.
            treeView.Parent.Controls.SetChildIndex(customScrollBar, 0);
        }

        /// <summary>
        /// Computes the maximum scroll range based on the total node count and view area.
        /// </summary>
        private static void UpdateScrollBarMaximum(TreeView treeView, Html5ScrollBar customScrollBar)
        {
            // Counts the nodes that show (those under collapsed parents do not), times ItemHeight.
            // With 50 showing nodes at 20 pixels and a 400-pixel view, the maximum is 1000-400=600.
            int Visibles(TreeNodeCollection nodos) => nodos.Cast<TreeNode>().Sum(nodo => 1 + (nodo.IsExpanded ? Visibles(nodo.Nodes) : 0));
            int totalNodes = Visibles(treeView.Nodes) * treeView.ItemHeight;
            int clientHeight = treeView.ClientSize.Height;
            // Clamped so content shorter than the view yields a range of zero, never negative.
            int maxScroll = Math.Max(0, totalNodes - clientHeight);

            customScrollBar.Minimum = 0;
            customScrollBar.Maximum = maxScroll;
        }
    }
}
