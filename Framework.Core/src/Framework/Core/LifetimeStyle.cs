namespace Framework.Core
{
    /// <summary>
    /// 生命周期管理风格
    /// </summary>
    public enum LifetimeStyle
    {
        /// <summary>
        /// The transient lifetime manager. (Not Persistant -> Transient)
        /// </summary>
        Transient,
        /// <summary>
        /// Defines a <see cref="LifetimeManager"/> that provide values locally per thread. (Not Persistant -> PerThread)
        /// </summary>
        PerThread,
        /// <summary>
        /// Defines a <see cref="LifetimeManager"/> that want to control the lifetime of values themselves (Not Persistant -> External)
        /// </summary>
        ExternallyControlled,
        /// <summary>
        /// Defines a <see cref="LifetimeManager"/> that want to control the lifetime of values via containers (Persistant - Container)
        /// </summary>
        ContainerControlled,
        /// <summary>
        /// 每线程一个实例 (PerThread)
        /// </summary>
        Thread = PerThread,
        /// <summary>
        /// 单例 (ContainerControlled)
        /// </summary>
        Singleton = ContainerControlled
    }
}
