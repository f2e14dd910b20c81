using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Fitness.IDesign
{
    /// <summary>
    /// 所有容器的基类，是IPluginsContainer的父类
    /// </summary>
    public interface IContainerBase : ICollection, IEnumerable
    {

        /// <summary>
        /// 获取和设置IPlugins的容器类
        /// </summary>
        /// <param name="type">容器类</param>
        /// <returns>返回IPlugins的容器类</returns>
        IPluginsContainer this[ContainerStyle type] { get; set; }

        /// <summary>
        /// 获取和设置容器的背景图片
        /// </summary>
        Image BackImage { get; set; }

        /// <summary>
        /// 获取容器中正在显示的IPlugins
        /// </summary>
        IPlugins Current { get; }

        /// <summary>
        /// 获取容器中指定索引位置的IPlugins
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>返回IPlugins</returns>
        IPlugins this[Int32 index] { get; }

        /// <summary>
        /// 获取容器中指定名称的IPlugins
        /// </summary>
        /// <param name="index">名称</param>
        /// <returns>返回IPlugins</returns>
        IPlugins this[String index] { get; }

        /// <summary>
        /// 将显示内容切换到指定IPlugins
        /// </summary>
        /// <param name="plug">IPlugins</param>
        void Switch(IPlugins plug);

        /// <summary>
        /// 向容器中添加IPlugins
        /// </summary>
        /// <param name="plug">IPlugins</param>
        IPlugins Add(IPlugins plug);

        /// <summary>
        /// 移除容器中的IPlugins
        /// </summary>
        /// <param name="plug">IPlugins</param>
        void Remove(IPlugins plug);

        /// <summary>
        /// 移除容器中指定的索引位置的IPlugins
        /// </summary>
        /// <param name="index">指定的索引</param>
        void RemoveAt(Int32 index);

        /// <summary>
        /// Interface members for a container that hosts IPlugins, indexed by position, by name, or
        /// by ContainerStyle to reach a nested IPluginsContainer. Clear is declared here beside the
        /// typed Add, Remove and Contains, because ICollection itself has no Clear; CopyTo and
        /// IndexOf take IPlugins, whereas ICollection.CopyTo takes an untyped Array, so
        /// implementers must supply both versions.
        /// </summary>
        void Clear();

        /// <summary>
        /// 容器是否你已包含该对象
        /// </summary>
        /// <param name="plug">IPlugins</param>
        /// <returns>存在返回TRUE,否则返回FALSE</returns>
        Boolean Contains(IPlugins plug);

        /// <summary>
        /// 将对象复制到指定的数组中
        /// </summary>
        /// <param name="array">复制出后返回到的数组</param>
        /// <param name="index">复制出来后返回到数组中的起始位置</param>
        void CopyTo(IPlugins[] array, Int32 index);

        /// <summary>
        /// 获取指定IPlugins在数组中的索引
        /// </summary>
        /// <param name="plug">IPlugins</param>
        /// <returns>返回容器中该IPlugins的索引位置</returns>
        Int32 IndexOf(IPlugins plug);

        /// <summary>
        /// 容器重绘事件
        /// </summary>
        event ContainerInvalidateEventHandler ContainerInvalidate;

        /// <summary>
        /// 获取容器KeyUp事件 发生
        /// </summary>
        event KeyEventHandler KeyUp;

        /// <summary>
        /// 刷新UI样式
        /// </summary>
        void RefreshStyle();
    }
}
