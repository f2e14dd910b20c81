/*
 * Finds and drives a HID device through HidUtility.API as an IDeviceBase. Open must succeed first:
 * it scans device paths for the VID and PID in Parameter and keeps the native handle that Read,
 * Write, the flushes and Close pass back. Writes go out as one 65-byte buffer, and reads retry
 * until the driver returns 0 or ReadExit is raised.
 */
using System;
using System.Threading;
using Framework.Core;

namespace Framework.Device
{
    public class HidDevice :IDeviceBase
    {
        protected IntPtr Handle;

        public DeviceParameter Parameter
        {
            get;
            set;
        }

        public virtual bool Open()
        {
            int numDevices = 0;
            HidUtility.API.HID_GetNumDevices(ref numDevices, 0, 0);
            if (numDevices == 0)
                return false;
            var temp = new System.Text.StringBuilder(1024);

            for (int i = 0; i < numDevices; i++)
            {
                HidUtility.API.HID_GetDevicePath(i, temp, 1024);
                string devicepath = temp.ToString();
                // IndexOf must be above 0, so an ID found at the very start of the path does not
                // count; the first device whose path holds both IDs and opens with status 0 wins,
                // and its index becomes PortNumber.
                if (devicepath.IndexOf(Parameter.PID) > 0 && devicepath.IndexOf(Parameter.VID) > 0)
                    if (HidUtility.API.HID_Open(i, ref Handle) == 0)
                    {
                        Parameter.PortNumber = i;
                        return true;
                    }

            }
            return false;

        }

        public virtual void Close()
        {
            HidUtility.API.HID_Close(Handle);
            Handle = IntPtr.Zero;
        }
        private int BytesToRead
        {
            get
            {
                int queueNum = 0;
                int status = 0;
                HidUtility.API.HID_CheckRXQueue(Handle, ref queueNum, ref status);
                return queueNum;
            }
        }

        public virtual byte ReadByte()
        {
            var data = new byte[1];
            Read(data, 1);
            return data[0];
        }

        public virtual int WriteByte(byte data)
        {
            var temp = new byte[1];
            temp[0] = data;
            return Write(temp, 1);
        }

        /// <summary>
        /// Static, so setting it stops the read loop in every instance at once.
        /// </summary>
        public static bool ReadExit
        {
            get;
            set;
        }

        public virtual int Read(byte[] data, int length)
        {
            int bytesReceived = 0;
            Thread.Sleep(50);
            // 600 tries with a 50 ms driver timeout each give the 30 s bound; status 0 ends the
            // loop early, and bytesReceived keeps the count from the last attempt.
            for (int timeOutCount = 0;timeOutCount<600 && !ReadExit;timeOutCount++) //30s
            {
                if (HidUtility.API.HID_Read(Handle, data, length, ref bytesReceived, 50) == 0)
                {
                    break;
                }

            }
            

            return bytesReceived;

        }

        public virtual int Write(byte[] data, int length)
        {            
            int bytesWritten = 0;
            byte[] tempData = new byte[65];
            // Byte 0 stays zero and data fills bytes 1 to 64, so length must be at most 64 for the
            // copy to stay in range.
            for (int i = 0; i < length; i++) { tempData[i + 1] = data[i]; }
            Thread.Sleep(50);
            HidUtility.API.HID_Write(Handle, tempData, tempData.Length, ref bytesWritten, 1000);
            // A full 65-byte transfer reports the caller's length, so length 3 returns 3; a short
            // transfer returns the raw driver count instead.
            if (bytesWritten == tempData.Length)
                return length;
            return bytesWritten;
        }

        public void FlushInput()
        {
            var bytesInQueue = BytesToRead;
            byte[] tempData = new byte[bytesInQueue];
            Read(tempData, bytesInQueue);
        }
        public void FlushOutput()
        {
            var bytesInQueue = BytesToRead;
            byte[] tempData = new byte[bytesInQueue];
            Read(tempData, bytesInQueue);
        }
    }
}
