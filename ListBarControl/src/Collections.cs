using System;
using System.Collections;
using System.Collections.Generic;

namespace ListBarControl
{
    /// <summary>
    /// 列表行集合；增删时通知所属列表
    /// </summary>
    public class ListBarItemCollection : IEnumerable<ListBarItem>
    {
        private readonly List<ListBarItem> items = new List<ListBarItem>();
        private readonly ListBar owner;

        public ListBarItemCollection(ListBar owner)
        {
            this.owner = owner;
        }

        public event EventHandler ItemClear;
        public event EventHandler<ItemAddedArgs> ItemAdded;
        public event EventHandler<ItemRemovedArgs> ItemRemoved;
        public event EventHandler<ItemChangedArgs> ItemChanged;

        public int Count
        {
            get { return items.Count; }
        }

        public ListBarItem this[int index]
        {
            get { return items[index]; }
            set
            {
                value.Parent = owner;
                items[index] = value;
                if (ItemChanged != null) ItemChanged(this, new ItemChangedArgs());
            }
        }

        public void Add(ListBarItem item)
        {
            Insert(items.Count, item);
        }

        public void Insert(int index, ListBarItem item)
        {
            item.Parent = owner;
            items.Insert(index, item);
            if (ItemAdded != null) ItemAdded(this, new ItemAddedArgs(item));
        }

        public void Remove(ListBarItem item)
        {
            if (items.Remove(item) && ItemRemoved != null)
            {
                ItemRemoved(this, new ItemRemovedArgs(item));
            }
        }

        public void RemoveAt(int index)
        {
            Remove(items[index]);
        }

        public void Clear()
        {
            items.Clear();
            if (ItemClear != null) ItemClear(this, EventArgs.Empty);
        }

        public int IndexOf(ListBarItem item)
        {
            return item == null ? -1 : items.IndexOf(item);
        }

        public IEnumerator<ListBarItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 字段（列模板）集合；增删时通知所属列表
    /// </summary>
    public class ListBarFieldCollection : IEnumerable<ObjBase>
    {
        private readonly List<ObjBase> fields = new List<ObjBase>();

        public ListBarFieldCollection(ListBar owner)
        {
        }

        public event EventHandler ItemClear;
        public event EventHandler<ObjAddedArgs> ItemAdded;
        public event EventHandler<ObjRemovedArgs> ItemRemoved;
        public event EventHandler<ObjChangedArgs> ItemChanged;

        public int Count
        {
            get { return fields.Count; }
        }

        public ObjBase this[int index]
        {
            get { return fields[index]; }
            set
            {
                ObjBase old = fields[index];
                fields[index] = value;
                if (ItemChanged != null) ItemChanged(this, new ObjChangedArgs(old, value));
            }
        }

        public void Add(ObjBase field)
        {
            fields.Add(field);
            if (ItemAdded != null) ItemAdded(this, new ObjAddedArgs(field));
        }

        public void Remove(ObjBase field)
        {
            if (fields.Remove(field) && ItemRemoved != null)
            {
                ItemRemoved(this, new ObjRemovedArgs(field));
            }
        }

        public void Clear()
        {
            fields.Clear();
            if (ItemClear != null) ItemClear(this, EventArgs.Empty);
        }

        public IEnumerator<ObjBase> GetEnumerator()
        {
            return fields.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 一行中的单元格集合
    /// </summary>
    public class ObjCollection : IEnumerable<ObjBase>
    {
        private readonly List<ObjBase> cells = new List<ObjBase>();

        public int Count
        {
            get { return cells.Count; }
        }

        public ObjBase this[int index]
        {
            get { return cells[index]; }
        }

        public void Add(ObjBase cell)
        {
            cells.Add(cell);
        }

        public void Remove(ObjBase cell)
        {
            cells.Remove(cell);
        }

        public void Clear()
        {
            cells.Clear();
        }

        /// <summary>按键值查找单元格，找不到时返回 null</summary>
        public ObjBase Find(Guid key)
        {
            return cells.Find(c => c.Key == key);
        }

        public IEnumerator<ObjBase> GetEnumerator()
        {
            return cells.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
