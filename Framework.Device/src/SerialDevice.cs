/*
 * Gives a serial device the IDeviceBase shape with no transport behind it: Open always returns
 * false, Read and Write return 0 without touching their buffers, and both flush methods throw
 * NotImplementedException.
 */
using System;
using Framework.Core;

namespace Framework.Device
{
    public class SerialDevice : IDeviceBase
    {
        protected IntPtr Handle;

        public DeviceParameter Parameter
        {
            get;
            set;
        }

        public virtual bool Open()
        {
            return false;
        }

        public virtual void Close()
        {

        }

        public virtual byte ReadByte()
        {
            var data = new byte[1];
            // Read leaves the buffer untouched here, so this returns 0 unless a subclass overrides
            // Read.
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
            return 0;
        }

        public virtual int Write(byte[] data, int length)
        {
            return 0;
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
