namespace Fitness.IDesign
{
    /// <summary>
    /// 工具栏按钮插件接口
    /// </summary>
    public interface IToolButton : IPlugins
    {
    }
}
