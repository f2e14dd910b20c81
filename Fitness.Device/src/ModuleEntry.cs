/*
 * Registers the HID device, the fat device and the HID monitor with the framework object service
 * under a singleton lifetime. FatDevice's constructor resolves IDeviceBase from this same service.
 */
using Framework.Core;
using Framework.Device;
using Fitness.IDevice;

namespace Fitness.Device
{
    public class ModuleEntry : IModuleEntry
    {
        #region IModuleEntry 成员

        public void InitComponents()
        {
            FrameworkServices.ObjectService.AddComponent<IDeviceBase, HidDevice>(LifetimeStyle.Singleton);
            FrameworkServices.ObjectService.AddComponent<IFatDevice, FatDevice>(LifetimeStyle.Singleton);
            FrameworkServices.ObjectService.AddComponent<IDeviceMonitor, HidMonitor>(LifetimeStyle.Singleton);
        }
        #endregion
    }
}
