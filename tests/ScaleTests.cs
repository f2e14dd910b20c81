using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Fitness.IDevice;
using Fitness.Utility;
using Framework.Core;
using Xunit;

namespace Fitness.Tests
{
    /// <summary>
    /// The scale as the program reaches it: IFatDevice and IDeviceMonitor from FrameworkServices
    /// after RegComponents, over the stand-in libraries in stubs/scale.c.
    /// </summary>
    public class ScaleTests : IDisposable
    {
        // once the main window exists, its Measure page also reports the scale's errors
        private readonly Ui ui = new Ui();

        public ScaleTests()
        {
            Program.RegisterModules();
            Program.Plug(true);
        }

        public void Dispose()
        {
            Program.Plug(true);
            CloseMeasurePagesWaitingForm();
            ui.Dispose();
        }

        /// <summary>
        /// A measurement made straight on the scale also opens the Measure page's waiting form,
        /// which only the page's own measure thread closes.
        /// </summary>
        internal static void CloseMeasurePagesWaitingForm()
        {
            if (Common.Measureing)
            {
                object page = Fitness.Design.MainContainer.GetContainer(Fitness.IDesign.ContainerStyle.Content)["MeasurePanel"];
                page.GetType().GetMethod("CloseWaitingForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(page, new object[] { "" });
            }
        }

        private static IFatDevice Scale
        {
            get { return FrameworkServices.ObjectService.GetService<IFatDevice>(); }
        }

        [Fact]
        public void ARefusedMeasurementReachesTheErrorEventAsAnArgumentError()
        {
            var codes = new List<MeasureErrorCode>();
            EventHandler<MeasureErrorArgs> handler = (s, e) => codes.Add(e.ErrorCode);
            Scale.MeasureErrorEvent += handler;
            try
            {
                Assert.Null(Scale.BeginMeasure(new MeasureArgs { Height = 170, Weight = 60, Age = 0, Gender = 1 }));
            }
            finally
            {
                Scale.MeasureErrorEvent -= handler;
            }
            Assert.Equal(MeasureErrorCode.InvalidArg, Assert.Single(codes));
        }
    }
}
