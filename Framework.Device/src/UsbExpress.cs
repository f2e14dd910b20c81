/*
 * Holds the status codes, option values and native entry points of Driver.dll that UsbDevice
 * calls. Const groups values by the native function that uses them. API declares each export as a
 * static P/Invoke stub that returns an int status, with outputs passed through ref parameters or
 * caller buffers.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Framework.Device
{
    public class UsbExpress
    {
        public class Const
        {
            public const int SI_SUCCESS = 0x00;
            /// <summary>
            /// SI_DEVICE_NOT_FOUND sits at 0xFF, apart from the run 0x00 to 0x0F, and UsbDevice
            /// treats only 0 from SI_Open as success.
            /// </summary>
            public const int SI_DEVICE_NOT_FOUND = 0xFF;
            public const int SI_INVALID_HANDLE = 0x01;
            public const int SI_READ_ERROR = 0x02;
            public const int SI_RX_QUEUE_NOT_READY = 0x03;
            public const int SI_WRITE_ERROR = 0x04;
            public const int SI_RESET_ERROR = 0x05;
            public const int SI_INVALID_PARAMETER = 0x06;
            public const int SI_INVALID_REQUEST_LENGTH = 0x07;
            public const int SI_DEVICE_IO_FAILED = 0x08;
            public const int SI_INVALID_BAUDRATE = 0x09;
            public const int SI_FUNCTION_NOT_SUPPORTED = 0x0A;
            public const int SI_GLOBAL_DATA_ERROR = 0x0B;
            public const int SI_SYSTEM_ERROR_CODE = 0x0C;
            public const int SI_READ_TIMED_OUT = 0x0D;
            public const int SI_WRITE_TIMED_OUT = 0x0E;
            public const int SI_IO_PENDING = 0x0F;

            // SI_GetProductString() function types

            public const int SI_RETURN_SERIAL_NUMBER = 0x00;
            /// <summary>
            /// UsbDevice passes the value 0 above, so it matches devices by serial number rather
            /// than by description.
            /// </summary>
            public const int SI_RETURN_DESCRIPTION = 0x01;
            public const int SI_RETURN_LINK_NAME = 0x02;
            public const int SI_RETURN_VID = 0x03;
            public const int SI_RETURN_PID = 0x04;

            // SI_CheckRXQueue() Extended Values.
            public const int SI_RX_NO_OVERRUN = 0x00;
            /// <summary>
            /// SI_RX_EMPTY shares 0 with SI_RX_NO_OVERRUN, so a zero status fits both names.
            /// </summary>
            public const int SI_RX_EMPTY = 0x00;
            public const int SI_RX_OVERRUN = 0x01;
            public const int SI_RX_READY = 0x02;

            public const int SI_MAX_DEVICE_STRLEN = 256;
            /// <summary>
            /// Upper byte-count limits for one SI_Read or SI_Write request.
            /// </summary>
            public const int SI_MAX_READ_SIZE = 4096;
            public const int SI_MAX_WRITE_SIZE = 4096;

            // Enumeration for RTS Control
            public const int SI_HELD_INACTIVE = 0x00;
            public const int SI_HELD_ACTIVE = 0x01;
            public const int SI_FIRMWARE_CONTROLLED = 0x02;

            // Enumeration for CTS/DTR Control
            public const int SI_RECEIVE_FLOW_CONTROL = 0x02;
            public const int SI_TRANSMIT_ACTIVE_SIGNAL = 0x03;

            // Enumeration for read methods
            public const int SI_STATUS_INPUT = 0x00;
            public const int SI_HANDSHAKE_LINE = 0x01;

            // Enumeration for GPIO Mode.
            public const int SI_GPIO_0 = 0x01;
            /// <summary>
            /// Each GPIO value is a distinct bit, so several pins can be combined with bitwise OR
            /// into one mask.
            /// </summary>
            public const int SI_GPIO_1 = 0x02;
            public const int SI_GPIO_2 = 0x04;
            public const int SI_GPIO_3 = 0x08;

            // Enumeration for SI_GetDeviceVersion.
            public const int SI_CP2101_VERSION = 0x01;
            public const int SI_CP2102_VERSION = 0x02;
            public const int SI_CP2103_VERSION = 0x03;
        }

        public class API
        {
            [DllImport("Driver.dll", EntryPoint = "SI_GetNumDevices")]
            public static extern int SI_GetNumDevices(ref int lpdwNumDevices);

            [DllImport("Driver.dll", EntryPoint = "SI_GetProductString")]
            public static extern int SI_GetProductString(int dwDeviceNum, StringBuilder lpvDeviceString, int dwFlags);

            [DllImport("Driver.dll", EntryPoint = "SI_Open")]
            public static extern int SI_Open(int dwDevice, ref IntPtr cyHandle);

            [DllImport("Driver.dll", EntryPoint = "SI_Close")]
            public static extern int SI_Close(IntPtr cyHandle);

            /// <summary>
            /// bytesToRead is the requested count and bytesReturn receives how many bytes arrived;
            /// UsbDevice calls this only once SI_CheckRXQueue reports that many bytes queued.
            /// </summary>
            [DllImport("Driver.dll", EntryPoint = "SI_Read")]
            public static extern int SI_Read(IntPtr cyHandle, [Out][In]Byte[] lpBuffer, int bytesToRead, ref int bytesReturn, IntPtr overlap);

            [DllImport("Driver.dll", EntryPoint = "SI_Write")]
            public static extern int SI_Write(IntPtr cyHandle, [Out][In]Byte[] lpBuffer, int bytesToWrite, ref int bytesWritten, IntPtr overlap);

            /// <summary>
            /// FlushTransmit comes before FlushReceive, which is why UsbDevice's 1,0 clears only
            /// the transmit side.
            /// </summary>
            [DllImport("Driver.dll", EntryPoint = "SI_FlushBuffers")]
            public static extern int SI_FlushBuffers(IntPtr cyHandle, byte FlushTransmit, byte FlushReceive);

            [DllImport("Driver.dll", EntryPoint = "SI_SetTimeouts")]
            public static extern int SI_SetTimeouts(int dwReadTimeout, int dwWriteTimeout);

            [DllImport("Driver.dll", EntryPoint = "SI_GetTimeouts")]
            public static extern int SI_GetTimeouts(ref int lpdwReadTimeout, ref int lpdwWriteTimeout);

            /// <summary>
            /// Called by UsbDevice right after SI_Open, with Parameter.BaudRate.
            /// </summary>
            [DllImport("Driver.dll", EntryPoint = "SI_SetBaudRate")]
            public static extern int SI_SetBaudRate(IntPtr cyHandle, int dwBaudRate);

            [DllImport("Driver.dll", EntryPoint = "SI_GetPartNumber")]
            public static extern int SI_GetPartNumber(IntPtr cyHandle, ref int lpbPartNum);

            /// <summary>
            /// lpdwNumBytesInQueue receives the queued byte count that UsbDevice's BytesToRead
            /// polls, and the SI_RX_* values above are the ones listed for lpdwQueueStatus.
            /// </summary>
            [DllImport("Driver.dll", EntryPoint = "SI_CheckRXQueue")]
            public static extern int SI_CheckRXQueue(IntPtr cyHandle, ref int lpdwNumBytesInQueue, ref int lpdwQueueStatus);
        }
    }
}
