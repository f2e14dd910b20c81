using System;

namespace Fitness.Design.Classic.Controls
{
    /// <summary>
    /// 项添加参数
    /// </summary>
    public class ItemAddedArgs : EventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ItemAddedArgs() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ItemAddedArgs(ComboBoxExItem current)
            : this()
        {
            // Both the add and the remove events use this type to carry the item involved.
            Current = current;

        }

        /// <summary>
        /// 获取或设置添加的ComboBoxExItem
        /// </summary>
        public ComboBoxExItem Current { get; set; }
    }
}
