namespace Fitness.Design.Classic.Editor
{
    /// <summary>
    /// 当前配置在保存时的操作
    /// </summary>
    public enum DataState
    {
        /// <summary>不改变</summary>
        None = 0,
        /// <summary>新增</summary>
        Add,
        /// <summary>修改</summary>
        Update,
        /// <summary>删除</summary>
        Delete
    }
}
