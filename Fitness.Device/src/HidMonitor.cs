/*
 * Watches for the fitness HID device being attached or removed, using a native monitor library,
 * and republishes each notification as a DeviceChanged event. The constructor wraps MonitorProc in
 * a delegate field, BeginMonitor hands that delegate to the native SetMonitorProc, and StopMonitor
 * cancels it. IsConnected separately asks a native HID driver how many devices with the 0x10c4 and
 * 0x82cd IDs are present.
 */
using System;
using System.Runtime.InteropServices;
using Fitness.IDevice;


namespace Fitness.Device
{
    public class HidMonitor : IDeviceMonitor
    {
        /// <summary>
        /// 监听设备变化事件
        /// </summary>
        public event EventHandler<DeviceChangedEventArgs> DeviceChanged;
 
        /// <summary>
        /// 监听
        /// </summary>
        public void BeginMonitor()
        {
            SetMonitorProc(_MonitorProc);
        }

        /// <summary>
        /// 停止监听
        /// </summary>
        public void StopMonitor()
        {
            CancelMonitorProc();
        }

        /// <summary>
        /// 设备是否已连接
        /// </summary>
        public bool IsConnected
        {
            get 
            {
                int iNumMDevice = 0;
                // The count starts at zero, so if the native call leaves it unchanged the property
                // reports false; the call's return value is not checked.
                HID_GetNumDevices(ref iNumMDevice, 0x10c4, 0x82cd);
                return iNumMDevice > 0;
            }
        }

        private const ushort uVid = 0x10c4;
        private const ushort uPid = 0x82cd;
        
        #region Implement Dll
        private delegate void MonitorProcDelegate(bool bAttach, ushort vid, ushort pid);
        /// <summary>
        /// Holding the delegate in a field keeps it reachable for as long as this monitor lives,
        /// which the native side needs while it keeps the callback.
        /// </summary>
        private MonitorProcDelegate _MonitorProc;

        /// <summary>
        /// HID硬件监控程序初始化函数
        /// </summary>
        /// <param name="OnCallBack"></param>
        [DllImport("HidMonitor.dll")]
        static extern void SetMonitorProc(MonitorProcDelegate OnCallBack);
        [DllImport("HidMonitor.dll")]
        static extern void CancelMonitorProc();

        #region Ping USB设备

        //Parameters: 
        //lpdwNumDevices --[out]，指向搜索结果的指针 
        //uVid --[in]，Vendor ID 
        //uPid --[in]，Product ID 
        [DllImport("HidDriver.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, ExactSpelling = false)]
        static extern int HID_GetNumDevices(ref int lpdwNumDevices, ushort uVid, ushort uPid);



        #endregion

        private void MonitorProc(bool bAttach, ushort vid, ushort pid)
        {
            if (DeviceChanged != null)
            {
                // Runs on whatever thread the native library calls back on, passing the attach
                // flag and both IDs straight through.
                DeviceChanged(this, new DeviceChangedEventArgs(bAttach, vid, pid));
            }
        }

        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public HidMonitor()
        {
            _MonitorProc = new MonitorProcDelegate(MonitorProc);
        }
    }
}
