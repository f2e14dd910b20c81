using Fitness.IDevice;
using Fitness.Model;
using Fitness.Utility;
using Framework.Core;
using System;

namespace Fitness.Module.Measure
{
    public class MeasureModule
    {
        public event EventHandler<MeasureErrorArgs> MeasureErrorEvent;
        /// <summary>
        /// The handler is removed before it is added, so where the device service returns the
        /// same object each error is raised once.
        /// </summary>
        public MeasureResult GetMeasureResult(MeasureArgs args)
        {
            var fatDevice = FrameworkServices.ObjectService.GetService<IFatDevice>();
            fatDevice.MeasureErrorEvent -= fatDevice_MeasureErrorEvent;
            fatDevice.MeasureErrorEvent += fatDevice_MeasureErrorEvent;
            var fat = fatDevice.BeginMeasure(args);
            return fat;
        }

        private void fatDevice_MeasureErrorEvent(object sender, MeasureErrorArgs e)
        {
            // Raised only when someone is subscribed; the sender is the device, not this module.
            if (MeasureErrorEvent != null)
            {
                MeasureErrorEvent(sender, e);
            }
        }
    }
}
