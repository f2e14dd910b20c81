using System;

namespace Fitness.IDesign
{
    /// <summary>
    /// 插件接口
    /// </summary>
    public interface IPlugins
    {

        /// <summary>
        /// 获取、设置是否显示
        /// </summary>
        Boolean Visible { get; set; }

        /// <summary>
        /// 获取要要载入到的父级容器类型
        /// </summary>
        ContainerStyle ParentType { get; }

        /// <summary>
        /// 获取、设置关联的插件实例
        /// </summary>
        IPlugins Associate { get; set; }

        /// <summary>
        /// 获取插件名称
        /// </summary>
        String Name { get; }

        /// <summary>
        /// 获取、设置是否自动载入到父级容器
        /// </summary>
        Boolean AutoLoad { get; set; }

        /// <summary>
        /// 获取、设置是否自动创建容器载入插件
        /// </summary>
        Boolean AddContainer { get; set; }

        /// <summary>
        /// 显示插件
        /// </summary>
        void Show();

        /// <summary>
        /// 隐藏插件
        /// </summary>
        void Hide();

        /// <summary>
        /// 初始插件
        /// </summary>
        void Initialize();

        /// <summary>
        /// 初始插件
        /// </summary>
        /// <param name="sender">创建插件的上下文</param>
        void Initialize(Object sender);

        /// <summary>
        /// 插件销毁时的处理
        /// </summary>
        void Terminate();

        /// <summary>
        /// 刷新风格
        /// </summary>
        void RefreshStyle();

    }
}
