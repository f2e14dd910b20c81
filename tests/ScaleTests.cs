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
        public void TwoPeopleGetResultsFromTheirOwnFigures()
        {
            bool waited = false;
            PropertyChangeHandler handler = (s, e) => waited |= e.Name == "BeforeMeasure";
            Common.PropertyChangeEvent += handler;
            MeasureResult man, woman;
            try
            {
                man = Scale.BeginMeasure(new MeasureArgs { Height = 180, Weight = 81, Age = 40, Gender = 1 });
                woman = Scale.BeginMeasure(new MeasureArgs { Height = 160, Weight = 64, Age = 30, Gender = 0 });
            }
            finally
            {
                Common.PropertyChangeEvent -= handler;
            }
            Assert.True(waited);
            // BMI 25.0; fat 1.2*25 + 0.23*40 - 10.8 - 5.4 = 23.0
            Assert.Equal(25.0, man.BMI);
            Assert.Equal(23.0, man.FP);
            Assert.Equal(2, man.Build);
            // BMI 25.0; fat 1.2*25 + 0.23*30 - 5.4 = 31.5
            Assert.Equal(31.5, woman.FP);
        }

        [Fact]
        public void TheClockAndAUserSlotKeepWhatIsWritten()
        {
            DateTime time = new DateTime(2030, 2, 3, 4, 5, 6);
            Assert.True(Scale.WriteTime(time));
            Assert.InRange((Scale.ReadTime() - time).TotalSeconds, 0, 5);

            Assert.True(Scale.WriteUserInfor(3, 172, 66.6, 33, 0));
            DeviceUserInfo user = Scale.ReadUserInfo(3);
            Assert.Equal(new object[] { 3, 172, 66.6, 33, 0 }, new object[] { user.UserID, user.UserStature, user.UserWeight, user.UserAge, user.UserGender });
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

        [Fact]
        public void WithoutTheScaleMeasuringReportsThatTheDeviceCannotOpen()
        {
            Program.Plug(false);
            var codes = new List<MeasureErrorCode>();
            EventHandler<MeasureErrorArgs> handler = (s, e) => codes.Add(e.ErrorCode);
            Scale.MeasureErrorEvent += handler;
            try
            {
                Assert.Null(Scale.BeginMeasure(new MeasureArgs { Height = 170, Weight = 60, Age = 30, Gender = 1 }));
            }
            finally
            {
                Scale.MeasureErrorEvent -= handler;
            }
            Assert.Equal(MeasureErrorCode.DeviceOpenFail, Assert.Single(codes));
            Assert.False(FrameworkServices.ObjectService.GetService<IDeviceMonitor>().IsConnected);
        }
    }
}
