/*
 * Opens and drives a USB device through UsbExpress.API as an IDeviceBase. Open picks the device by
 * product string, sets its baud rate and clears both buffers, then stores the handle that Read,
 * Write and Close reuse. Read blocks until the receive queue holds the requested count, and Write
 * flushes the transmit side after each write.
 */
using System;
using System.Text;
using Framework.Core;

namespace Framework.Device
{
    public class UsbDevice : IDeviceBase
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
            UsbExpress.API.SI_GetNumDevices(ref numDevices);
            if (numDevices == 0)
                return false;
            var temp = new StringBuilder(1024);
            for (int i = 0; i < numDevices; i++)
            {
                // Flag 0 is SI_RETURN_SERIAL_NUMBER, so the returned serial number, compared
                // case-insensitively, must equal DeviceID.
                UsbExpress.API.SI_GetProductString(i, temp, 0);
                if (temp.ToString().ToLower().Equals(Parameter.DeviceID.ToLower()))
                    if (UsbExpress.API.SI_Open(i, ref Handle) == 0)
                    {
                        UsbExpress.API.SI_SetBaudRate(Handle, Parameter.BaudRate);
                        // Arguments 1,1 flush both transmit and receive right after opening.
                        UsbExpress.API.SI_FlushBuffers(Handle, 1, 1);
                        Parameter.PortNumber = i; return true;
                    }

            }
            return false;

        }

        public virtual void Close()
        {
            UsbExpress.API.SI_Close(Handle);
            Handle = IntPtr.Zero;
        }
        private int BytesToRead
        {
            get
            {
                int queueNum = 0;
                int status = 0;
                UsbExpress.API.SI_CheckRXQueue(Handle, ref queueNum, ref status);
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


        public virtual int Read(byte[] data, int length)
        {
            int timeOutCount = 0;
            // Polls every 50 ms, and after 500 polls, about 25 s, throws TimeoutException; for
            // example, asking for 8 bytes while only 5 ever arrive ends this way.
            while (BytesToRead < length)
            {
                System.Threading.Thread.Sleep(50);
                timeOutCount++;
                if (timeOutCount == 500)
                {
                    throw new TimeoutException("Read device time out!");
                }

            }
            int byteReceived = 0;
            System.Threading.Thread.Sleep(50);
            // IntPtr.Zero passes no overlapped structure, so the call is made without one.
            UsbExpress.API.SI_Read(Handle, data, length, ref byteReceived, IntPtr.Zero);
            return byteReceived;
        }

        public virtual int Write(byte[] data, int length)
        {
            int bytesWritten = 0;
            System.Threading.Thread.Sleep(50);
            UsbExpress.API.SI_Write(Handle, data, length, ref bytesWritten, IntPtr.Zero);
            System.Threading.Thread.Sleep(50);
            // Flags 1,0 flush only the transmit buffer and leave received bytes for the next Read.
            UsbExpress.API.SI_FlushBuffers(Handle, 1, 0);
            return bytesWritten;
        }

        public void FlushInput()
        {
            throw new NotImplementedException();
        }
        public void FlushOutput()
        {
            throw new NotImplementedException();
        }
    }
}
