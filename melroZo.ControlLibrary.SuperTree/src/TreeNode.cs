/*
 * Defines the tree's nodes, their child collections, and the mouse-event types raised by
 * TreeControl. Nodes are created only through TreeNodeCollection.Add, which sets the node's tree
 * and parent. Changing a node's Text or Expanded, or adding a node, makes the owning tree call
 * Relayout, so the visible rows stay in step with the node structure. Level is computed by walking
 * up the parent chain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace melroZo.ControlLibrary.SuperTree
{
    /// <summary>
    /// 树节点
    /// </summary>
    public class TreeNode
    {
        /// <summary>
        /// The constructor is internal, so nodes are created only through TreeNodeCollection.Add,
        /// which supplies the tree and the parent.
        /// </summary>
        internal TreeNode(TreeControl tree, TreeNode parent)
        {
            Tree = tree;
            Parent = parent;
            ChildNodes = new TreeNodeCollection(tree, this);
            // -1 means no icon; TreeControl.OnPaint skips indexes outside Icons.
            ExpandedImageIndex = -1;
            CollapsedImageIndex = -1;
        }

        public TreeControl Tree { get; private set; }
        public TreeNode Parent { get; private set; }
        public TreeNodeCollection ChildNodes { get; private set; }
        public object Tag { get; set; }
        public int ExpandedImageIndex { get; set; }
        public int CollapsedImageIndex { get; set; }

        private string _text;
        public string Text
        {
            get { return _text; }
            // Triggers a full relayout and repaint, or nothing while updates are suspended.
            set { _text = value; Tree.Relayout(); }
        }

        private bool _expanded;
        /// <summary>是否展开</summary>
        public bool Expanded
        {
            get { return _expanded; }
            // Expanding or collapsing rebuilds the visible list. The value is stored even when the
            // node has no children.
            set { _expanded = value; Tree.Relayout(); }
        }

        /// <summary>层级，根节点为 0</summary>
        public int Level
        {
            // Counts the ancestors by recursion. For example, a grandchild of a root node has
            // Level 2.
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }
    }

    /// <summary>
    /// 节点集合
    /// </summary>
    public class TreeNodeCollection : IEnumerable<TreeNode>
    {
        private readonly List<TreeNode> nodes = new List<TreeNode>();
        private readonly TreeControl tree;
        private readonly TreeNode owner;

        internal TreeNodeCollection(TreeControl tree, TreeNode owner)
        {
            this.tree = tree;
            this.owner = owner;
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public TreeNode this[int index]
        {
            get { return nodes[index]; }
        }

        /// <summary>添加一个新节点并返回它</summary>
        public TreeNode Add()
        {
            // The new node's parent is this collection's owner, which is null for the tree's
            // RootNodes, so root nodes get Level 0.
            TreeNode node = new TreeNode(tree, owner);
            nodes.Add(node);
            // Every Add calls Relayout, so adding many nodes inside SuspendUpdates avoids a
            // rebuild for each one.
            tree.Relayout();
            return node;
        }

        public IEnumerator<TreeNode> GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>节点鼠标事件委托</summary>
    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);

    /// <summary>
    /// 节点鼠标事件参数
    /// </summary>
    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(TreeNode node, MouseButtons buttons)
        {
            Node = node;
            Buttons = buttons;
        }

        public TreeNode Node { get; private set; }
        public MouseButtons Buttons { get; private set; }
    }
}
