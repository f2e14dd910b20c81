/*
 * Implements a scrollable tree control that shows each visible node as one fixed-height row.
 * Relayout flattens the expanded part of the tree into the visible list. A row's index in that
 * list is its position for both painting and hit-testing, and the list's length sets the scroll
 * height. Changes to nodes and collections call Relayout. SuspendUpdates groups many changes into
 * one relayout, which runs when the last returned handle is disposed. A left click toggles a node
 * that has children and selects it. The NodeMouseClick event is raised for any mouse button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using melroZo.ControlLibrary.SuperTree.Drawing;

namespace melroZo.ControlLibrary.SuperTree
{
    /// <summary>
    /// 树控件：每行一个可见节点，按层级缩进，前面画节点图标；点击有子节点的节点时展开或收起
    /// </summary>
    public class TreeControl : ScrollableControl
    {
        private const int RowHeight = 22;
        private const int Indent = 16;
        /// <summary>
        /// Flattened pre-order list of every node whose ancestors are all expanded. It is rebuilt
        /// by Relayout, and index i is drawn at row i.
        /// </summary>
        private readonly List<TreeNode> visible = new List<TreeNode>();
        /// <summary>
        /// Nesting count of open SuspendUpdates handles. Relayout does nothing while it is above
        /// zero.
        /// </summary>
        private int suspended;
        private TreeNode _selectedNode;

        public TreeControl()
        {
            RootNodes = new TreeNodeCollection(this, null);
            Icons = new List<Icon>();
            ColorTable = new WindowsThemeColorTable();
            // Double-buffered user painting, with a full repaint on resize because rows span the
            // whole control width.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>节点鼠标点击</summary>
        public event TreeNodeMouseEventHandler NodeMouseClick;

        /// <summary>是否以动画展开（不使用）</summary>
        public bool Animate { get; set; }

        public WindowsThemeColorTable ColorTable { get; set; }

        /// <summary>节点图标，节点以序号引用</summary>
        public List<Icon> Icons { get; private set; }

        public TreeNodeCollection RootNodes { get; private set; }

        /// <summary>选中的节点；选中时展开其所有上级节点</summary>
        public TreeNode SelectedNode
        {
            get { return _selectedNode; }
            set
            {
                _selectedNode = value;
                // Expands every ancestor so the selected node is in the visible list. Each
                // Expanded assignment calls Relayout unless updates are suspended.
                for (TreeNode p = value == null ? null : value.Parent; p != null; p = p.Parent)
                {
                    p.Expanded = true;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// 暂停重新布局和绘制，直到返回的对象被释放
        /// </summary>
        public IDisposable SuspendUpdates()
        {
            suspended++;
            return new Resumer(this);
        }

        private sealed class Resumer : IDisposable
        {
            private TreeControl tree;

            public Resumer(TreeControl tree)
            {
                this.tree = tree;
            }

            public void Dispose()
            {
                // Clearing the reference makes a second Dispose do nothing, so the counter is
                // decremented only once for each handle.
                if (tree != null)
                {
                    tree.suspended--;
                    // The relayout only takes effect once every outstanding handle has been
                    // disposed.
                    tree.Relayout();
                    tree = null;
                }
            }
        }

        /// <summary>可见的节点（按显示顺序）</summary>
        internal void Relayout()
        {
            if (suspended > 0)
            {
                return;
            }
            visible.Clear();
            AddVisible(RootNodes);
            // Only the height is set, so no horizontal scrolling is ever needed. For example, 10
            // visible nodes give a scroll height of 220.
            AutoScrollMinSize = new Size(0, visible.Count * RowHeight);
            Invalidate();
        }

        private void AddVisible(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                visible.Add(node);
                if (node.Expanded)
                {
                    AddVisible(node.ChildNodes);
                }
            }
        }

        /// <summary>坐标处的节点，没有时为 null</summary>
        public TreeNode GetNodeAt(Point p)
        {
            // Adds back the scroll offset before dividing. For example, with AutoScrollPosition.Y
            // at -44 and p.Y at 30, the index is (30 + 44) / 22 = 3.
            int index = (p.Y - AutoScrollPosition.Y) / RowHeight;
            return p.Y >= 0 && index < visible.Count ? visible[index] : null;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            TreeNode node = GetNodeAt(e.Location);
            if (node == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // Leaf nodes are only selected, not toggled. Selecting also expands the node's
                // ancestors.
                if (node.ChildNodes.Count > 0)
                {
                    node.Expanded = !node.Expanded;
                }
                SelectedNode = node;
            }
            // Raised for every mouse button, after any toggle and selection for the left button.
            if (NodeMouseClick != null)
            {
                NodeMouseClick(this, new TreeNodeMouseEventArgs(node, e.Button));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < visible.Count; i++)
            {
                TreeNode node = visible[i];
                // Each row spans the control's width and is shifted by the scroll offset.
                Rectangle row = new Rectangle(0, i * RowHeight + AutoScrollPosition.Y, Width, RowHeight);
                // Indentation is 16 pixels per level after a 4-pixel margin, so a node at level 2
                // starts at X 36.
                int x = 4 + node.Level * Indent;
                bool selected = node == _selectedNode;
                if (selected)
                {
                    using (Brush back = new SolidBrush(ColorTable.SelectedBackColor))
                    {
                        e.Graphics.FillRectangle(back, row);
                    }
                }
                int iconIndex = node.Expanded ? node.ExpandedImageIndex : node.CollapsedImageIndex;
                // Leaf nodes always use icon 0 whenever any icons exist, whatever their own
                // indexes are.
                if (node.ChildNodes.Count == 0 && Icons.Count > 0)
                {
                    iconIndex = 0;
                }
                // An index of -1 or one past the end of Icons draws no icon, but the text is still
                // placed as if an icon were there.
                if (iconIndex >= 0 && iconIndex < Icons.Count)
                {
                    e.Graphics.DrawIcon(Icons[iconIndex], new Rectangle(x, row.Y + (RowHeight - 16) / 2, 16, 16));
                }
                // Text starts 20 pixels after the icon's position and is cut off with an ellipsis
                // at the control's right edge.
                TextRenderer.DrawText(e.Graphics, node.Text, Font, new Rectangle(x + 20, row.Y, Width - x - 20, RowHeight), selected ? ColorTable.SelectedForeColor : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
