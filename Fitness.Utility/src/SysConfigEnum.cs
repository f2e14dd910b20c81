namespace Fitness.Utility
{
    /// <summary>
    /// 系统配置项，名称即 SystemConfig 表的 keyname
    /// </summary>
    public enum SysConfigEnum
    {
        /// <summary>最后登录的用户</summary>
        LastLoginUser
    }
}
