/*
 * Carries one USB attach or detach notification. The constructor sets the attach flag and the
 * vendor and product ids once, and the private setters keep them unchanged afterwards.
 */
using System;

namespace Fitness.IDevice
{
    /// <summary>
    /// usb设备状态更改事件参数
    /// </summary>
    public class DeviceChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 设备连接或断开
        /// </summary>
        public bool Attach { get; private set; }

        /// <summary>
        /// USB 供应商id
        /// </summary>
        public ushort Vid { get; private set; }

        /// <summary>
        /// 设备型号
        /// </summary>
        public ushort Pid { get; private set; }

        /// <summary>
        /// Private, so every instance must be given all three values.
        /// </summary>
        private DeviceChangedEventArgs() { }

        public DeviceChangedEventArgs(bool bAttach, ushort vid, ushort pid)
            : this()
        {
            this.Attach = bAttach;
            this.Vid = vid;
            this.Pid = pid;
        }

    }

}
