/*
 * Wraps one MeasureErrorCode for a device error event; only the public constructor sets it, and it
 * cannot change afterwards.
 */
using System;

namespace Fitness.IDevice
{
    /// <summary>
    /// 测量出现错误
    /// </summary>
    public class MeasureErrorArgs : EventArgs
    {
        public MeasureErrorCode ErrorCode { get; private set; }

        private MeasureErrorArgs() { }

        public MeasureErrorArgs(MeasureErrorCode errCode)
            : this()
        {
            this.ErrorCode = errCode;
        }
    }
}
