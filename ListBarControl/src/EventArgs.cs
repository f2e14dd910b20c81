/*
 * Declares the event delegates and argument classes used by list rows and cells. Each argument
 * class takes its values in its constructor and exposes them through properties with private
 * setters, so a handler can read them but not change them. ItemClickEventArgs and
 * ItemButtonClickEventArgs are created when a row or button cell handles a click. The selection,
 * add, remove and replace arguments only carry the objects and positions they are built with.
 */
using System;

namespace ListBarControl
{
    /// <summary>
    /// Each delegate pairs the standard sender argument with its own argument class.
    /// </summary>
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public delegate void ItemButtonClickEventHandler(object sender, ItemButtonClickEventArgs e);
    public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedArgs e);

    /// <summary>行点击</summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(ListBarItem item)
        {
            // ListBarItem.OnMouseClick passes the row itself here.
            SelectedItem = item;
        }

        public ListBarItem SelectedItem { get; private set; }
    }

    /// <summary>行中按钮单元格点击</summary>
    public class ItemButtonClickEventArgs : EventArgs
    {
        /// <summary>
        /// ObjBase.OnItemButtonClick passes the button cell itself, so ClickItem is the same object
        /// as the sender.
        /// </summary>
        public ItemButtonClickEventArgs(ObjBase item)
        {
            ClickItem = item;
        }

        public ObjBase ClickItem { get; private set; }
    }

    /// <summary>行双击</summary>
    public class ItemDoubleClickArgs : EventArgs
    {
        public ItemDoubleClickArgs(ListBarItem item)
        {
            Item = item;
        }

        public ListBarItem Item { get; private set; }
    }

    /// <summary>选中行改变</summary>
    public class SelectionChangedArgs : EventArgs
    {
        /// <summary>
        /// The parameters run new then old, for both the items and the indexes, so callers must
        /// keep that order.
        /// </summary>
        public SelectionChangedArgs(ListBarItem newItem, ListBarItem oldItem, int newIndex, int oldIndex)
        {
            NewItem = newItem;
            OldItem = oldItem;
            NewIndex = newIndex;
            OldIndex = oldIndex;
        }

        public ListBarItem NewItem { get; private set; }
        public ListBarItem OldItem { get; private set; }
        public int NewIndex { get; private set; }
        public int OldIndex { get; private set; }
    }

    /// <summary>行已加入</summary>
    public class ItemAddedArgs : EventArgs
    {
        public ItemAddedArgs(ListBarItem item)
        {
            Item = item;
        }

        public ListBarItem Item { get; private set; }
    }

    /// <summary>行已移除</summary>
    public class ItemRemovedArgs : EventArgs
    {
        public ItemRemovedArgs(ListBarItem item)
        {
            Item = item;
        }

        public ListBarItem Item { get; private set; }
    }

    /// <summary>行已替换</summary>
    public class ItemChangedArgs : EventArgs
    {
    }

    /// <summary>字段已加入</summary>
    public class ObjAddedArgs : EventArgs
    {
        public ObjAddedArgs(ObjBase item)
        {
            Item = item;
        }

        public ObjBase Item { get; private set; }
    }

    /// <summary>字段已移除</summary>
    public class ObjRemovedArgs : EventArgs
    {
        public ObjRemovedArgs(ObjBase item)
        {
            Item = item;
        }

        public ObjBase Item { get; private set; }
    }

    /// <summary>字段已替换</summary>
    public class ObjChangedArgs : EventArgs
    {
        /// <summary>
        /// The parameters run old then new, the reverse of SelectionChangedArgs.
        /// </summary>
        public ObjChangedArgs(ObjBase oldItem, ObjBase newItem)
        {
            OldItem = oldItem;
            NewItem = newItem;
        }

        public ObjBase OldItem { get; private set; }
        public ObjBase NewItem { get; private set; }
    }
}
