using System;
using System.Collections;
using System.Collections.Generic;

namespace Fitness.IDesign
{
    /// <summary>
    /// 集合插件的容器
    /// </summary>
    public interface IPluginsContainer : IContainerBase, ICollection, IEnumerable
    {

        /// <summary>
        /// 获取容器样式
        /// </summary>
        ContainerStyle Style { get; }

        /// <summary>
        /// 获取、设置是否将其它容器内容全部隐藏
        /// </summary>
        Boolean HideOther { get; set; }

        /// <summary>
        /// 获取、设置父级容器类型
        /// </summary>
        ParentContainerType ParentType { get; set; }

        /// <summary>
        /// 获取、设置父级容器
        /// </summary>
        IContainerBase ParentContainer { get; set; }

        /// <summary>
        /// 获取、设置按钮布局方向
        /// </summary>
        DirectionType DirectionLayout { get; set; }

        /// <summary>
        /// 获取、设置容器门面图片
        /// </summary>
        LayoutImage NearImage { get; set; }

        /// <summary>
        ///  获取、设置容器中间图片
        /// </summary>
        LayoutImage CenterImage { get; set; }

        /// <summary>
        /// 获取、设置容器底面图片
        /// </summary>
        LayoutImage FarImage { get; set; }
    }
}
