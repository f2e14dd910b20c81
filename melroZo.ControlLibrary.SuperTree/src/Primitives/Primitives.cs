/*
 * Models styled visual items that nest through their Children lists, held by a Container. A
 * Container walks the whole item tree in depth-first pre-order and hands each item to a Visitor.
 * Visitor subclasses override PreVisitVisualItem to act on each item, and the base method does
 * nothing. Style only holds a list of class names for an item.
 */
using System.Collections.Generic;

namespace melroZo.ControlLibrary.SuperTree.Primitives
{
    /// <summary>
    /// 样式：一个可视项所属的样式类
    /// </summary>
    public class Style
    {
        public Style()
        {
            Classes = new List<string>();
        }

        public List<string> Classes { get; private set; }
    }

    /// <summary>
    /// 可视项，带样式与子项
    /// </summary>
    public class VisualItem
    {
        public VisualItem()
        {
            Style = new Style();
            Children = new List<VisualItem>();
        }

        public Style Style { get; private set; }

        public List<VisualItem> Children { get; private set; }
    }

    /// <summary>
    /// 可视项的容器
    /// </summary>
    public class Container
    {
        public Container()
        {
            Items = new List<VisualItem>();
        }

        public List<VisualItem> Items { get; private set; }

        /// <summary>
        /// 深度优先访问所有可视项，先访问项本身再访问其子项
        /// </summary>
        public void Visit(Visitor visitor)
        {
            // Top-level items are walked in list order, each with its whole subtree before the
            // next one.
            foreach (VisualItem item in Items)
            {
                Visit(visitor, item);
            }
        }

        /// <summary>
        /// Visits the parent before its children. For example, A with children B and C, followed by
        /// D, is visited in the order A, B, C, D.
        /// </summary>
        private static void Visit(Visitor visitor, VisualItem item)
        {
            visitor.PreVisitVisualItem(item);
            foreach (VisualItem child in item.Children)
            {
                Visit(visitor, child);
            }
        }
    }

    /// <summary>
    /// 可视项访问者
    /// </summary>
    public abstract class Visitor
    {
        /// <summary>
        /// The base method does nothing, so a subclass handles only the items it needs.
        /// </summary>
        public virtual void PreVisitVisualItem(VisualItem visualItem)
        {
        }
    }
}
