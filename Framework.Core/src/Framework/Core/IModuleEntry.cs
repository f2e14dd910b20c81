namespace Framework.Core
{
    /// <summary>
    /// 模块注入点
    /// </summary>
    public interface IModuleEntry
    {
        /// <summary>
        /// 初始化组件
        /// </summary>
        void InitComponents();
    }
}
