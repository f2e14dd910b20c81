using System;

namespace Fitness.IDevice
{
    /// <summary>
    /// Raises DeviceChanged for plug and unplug events between BeginMonitor and StopMonitor.
    /// IsConnected reports the current state, so it can be polled without the event.
    /// </summary>
    public interface IDeviceMonitor
    {
        /// <summary>
        /// 当Usb设备连接或断开事件
        /// </summary>
        event EventHandler<DeviceChangedEventArgs> DeviceChanged;

        /// <summary>
        /// 开始监控Usb设备
        /// </summary>
        void BeginMonitor();

        /// <summary>
        /// 停止监控Usb设备
        /// </summary>
        void StopMonitor();

        /// <summary>
        /// 设备是否已连接
        /// </summary>
        bool IsConnected { get;}
    }
}
