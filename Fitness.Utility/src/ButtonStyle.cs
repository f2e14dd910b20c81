namespace Fitness.Utility
{
    /// <summary>
    /// 主菜单按钮样式
    /// </summary>
    public class ButtonStyle
    {
    }
}
