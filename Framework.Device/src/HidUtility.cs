/*
 * Declares the status codes, size limits and native entry points of HidDriver.dll that HidDevice
 * uses to enumerate, open, read, write and close HID devices. Each API method is a static P/Invoke
 * stub returning an int status, with results passed back through ref parameters or caller-supplied
 * buffers.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Framework.Device
{
    public class HidUtility
    {
        public class Const
        {
            /// <summary>
            /// HidDevice compares results against the literal 0, which matches HID_DEVICE_SUCCESS.
            /// </summary>
            public const int HID_DEVICE_SUCCESS = 0x00;
            public const int HID_DEVICE_NOT_FOUND = 0x01;
            public const int HID_DEVICE_NOT_OPENED = 0x02;
            public const int HID_DEVICE_ALREADY_OPENED = 0x03;
            public const int HID_DEVICE_TRANSFER_TIMEOUT = 0x04;
            public const int HID_DEVICE_TRANSFER_FAILED = 0x05;
            public const int HID_DEVICE_CANNOT_GET_HID_INFO = 0x06;
            public const int HID_DEVICE_HANDLE_ERROR = 0x07;
            public const int HID_DEVICE_INVALID_BUFFER_SIZE = 0x08;
            public const int HID_DEVICE_SYSTEM_CODE = 0x09;
            public const int HID_DEVICE_UNKNOWN_ERROR = 0xFF;

            public const int MAX_USB_DEVICES = 64;
            public const int MAX_REPORT_REQUEST_XP = 512;
            public const int MAX_REPORT_REQUEST_2K = 200;
            public const int DEFAULT_REPORT_INPUT_BUFFERS = 0;
            public const int MAX_SERIAL_STRING_LENGTH = 256;
        }

        public class API
        {
            [DllImport("HidDriver.dll", EntryPoint = "HID_GetNumDevices")]
            public static extern int HID_GetNumDevices(ref int lpdwNumDevices, UInt16 uVid, UInt16 uPid);

            /// <summary>
            /// CharSet.Unicode marshals the StringBuilder as UTF-16 text; HidDevice passes 1024,
            /// the builder's capacity, as dwLength.
            /// </summary>
            [DllImport("HidDriver.dll", EntryPoint = "HID_GetDevicePath", CharSet = CharSet.Unicode)]
            public static extern int HID_GetDevicePath(int dwDevice, StringBuilder lpBuffer, int dwLength);

            [DllImport("HidDriver.dll", EntryPoint = "HID_GetProductString", CharSet = CharSet.Unicode)]
            public static extern int HID_GetProductString(int dwDeviceNum, StringBuilder lpBuffer, int dwLength);

            [DllImport("HidDriver.dll", EntryPoint = "HID_Open")]
            public static extern int HID_Open(int dwDevice, ref IntPtr cyHandle);

            [DllImport("HidDriver.dll", EntryPoint = "HID_Close")]
            public static extern int HID_Close(IntPtr cyHandle);

            /// <summary>
            /// [In][Out] marshals the array both ways, so the bytes the driver fills in are visible
            /// to the caller; dwReturn receives the count, and dwTimeOut is the per-call wait,
            /// which HidDevice sets to 50.
            /// </summary>
            [DllImport("HidDriver.dll", EntryPoint = "HID_Read", CharSet = CharSet.Ansi)]
            public static extern int HID_Read(IntPtr cyHandle, [Out][In] Byte[] lpBuffer, int dwLength, ref int dwReturn, int dwTimeOut);

            /// <summary>
            /// HidDevice always passes a 65-byte buffer with a 1000 timeout and compares dwWritten
            /// against that full length.
            /// </summary>
            [DllImport("HidDriver.dll", EntryPoint = "HID_Write")]
            public static extern int HID_Write(IntPtr cyHandle, [Out][In] Byte[] lpBuffer, int dwLength, ref int dwWritten, int dwTimeOut);

            [DllImport("HidDriver.dll", EntryPoint = "HID_FlushBuffers")]
            public static extern int HID_FlushBuffers(IntPtr cyHandle, Byte FlushTransmit, Byte FlushReceive);

            /// <summary>
            /// Unlike the handle-based calls, the timeout setter and getter take no device handle.
            /// </summary>
            [DllImport("HidDriver.dll", EntryPoint = "HID_SetTimeouts")]
            public static extern int HID_SetTimeouts(int dwReadTimeout, int dwWriteTimeout);

            [DllImport("HidDriver.dll", EntryPoint = "HID_GetTimeouts")]
            public static extern int HID_GetTimeouts(ref int lpdwReadTimeout, ref int lpdwWriteTimeout);

            [DllImport("HidDriver.dll", EntryPoint = "HID_SetBaudRate")]
            public static extern int HID_SetBaudRate(IntPtr cyHandle, int dwBaudRate);

            [DllImport("HidDriver.dll", EntryPoint = "HID_GetPartNumber")]
            public static extern int HID_GetPartNumber(IntPtr cyHandle, ref int lpbPartNum);

            /// <summary>
            /// HidDevice reads only lpdwNumBytesInQueue and ignores both the queue status and the
            /// return code.
            /// </summary>
            [DllImport("HidDriver.dll", EntryPoint = "HID_CheckRXQueue")]
            public static extern int HID_CheckRXQueue(IntPtr cyHandle, ref int lpdwNumBytesInQueue, ref int lpdwQueueStatus);

            [DllImport("HidDriver.dll", EntryPoint = "HID_GetDeviceInfo")]
            public static extern int HID_GetDeviceInfo(StringBuilder lpDevicePath, ref DeviceInfo lpDeviceInfo, int cbSize);
        }

        /// <summary>
        /// As a C# struct it has sequential layout by default, so the six ushorts marshal in
        /// declared order as 12 bytes, the size Marshal.SizeOf reports for cbSize.
        /// </summary>
        public struct DeviceInfo
        {
            public ushort VendorID;
            public ushort ProductID;
            public ushort VersionNumber;
            public ushort InputReportByteLength;
            public ushort OutputReportByteLength;
            public ushort FeatureReportByteLength;
        }

    }
}
