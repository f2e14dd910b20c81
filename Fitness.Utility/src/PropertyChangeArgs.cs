/*
 * Delegate and argument pair for announcing that a named global property has a new value. The
 * value travels as object, so a handler chooses its type by Name.
 */
using System;

namespace Fitness.Utility
{
    /// <summary>
    /// 全局属性变更事件委托
    /// </summary>
    public delegate void PropertyChangeHandler(object sender, PropertyChangeArgs e);

    /// <summary>
    /// 全局属性变更事件参数
    /// </summary>
    public class PropertyChangeArgs : EventArgs
    {
        public PropertyChangeArgs(string name, object value)
        {
            this.Name = name;
            this.Value = value;
        }

        /// <summary>属性名称</summary>
        public string Name { get; private set; }

        /// <summary>属性的新值</summary>
        public object Value { get; private set; }
    }
}
