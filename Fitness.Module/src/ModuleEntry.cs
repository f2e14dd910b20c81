/*
 * Module entry point; InitComponents does nothing, so loading the module has no initialization
 * side effects.
 */
using Fitness.IDesign;
using Framework.Core;

namespace Fitness.Module
{
    /// <summary>
    /// 模块的入口
    /// </summary>
    public class ModuleEntry : IModuleEntry
    {
        public void InitComponents()
        {
        }
    }
}
