using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fitness.Design;
using Framework.Core;

namespace Fitness.Tests
{
    /// <summary>
    /// The steps of Program.Main that the tests share, run once per test run in the same order.
    /// </summary>
    internal static class Program
    {
        private static readonly string StateFile = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "scale.test.state");
        private static readonly string StepFile = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "scale.test.step");
        private static bool registered;

        static Program()
        {
            // the stand-in scale reads whether it is plugged in from this file
            System.Environment.SetEnvironmentVariable("FITNESS_SCALE", StateFile);
            System.Environment.SetEnvironmentVariable("FITNESS_SCALE_STEP", StepFile);
            Plug(true);
        }

        /// <summary>People step on the stand-in scale, a line each: "member height weight age gender".</summary>
        public static void Step(params string[] people)
        {
            System.IO.File.WriteAllLines(StepFile, people);
        }

        /// <summary>Plugs the stand-in scale in or out.</summary>
        public static void Plug(bool plugged)
        {
            System.IO.File.WriteAllText(StateFile, plugged ? "1" : "0");
            // the monitor reports the change to the window's thread, which must take it before the
            // domain unloads (StopMonitor waits for the monitor's thread)
            if (mainForm != null)
            {
                Ui.Wait(() => Fitness.Utility.Common.IsConnected == plugged);
            }
        }
        private static Form mainForm;

        public static void RegisterModules()
        {
            if (!registered)
            {
                FrameworkServices.RegComponents();
                registered = true;
            }
        }

        /// <summary>
        /// RegComponents, the styles, the system config and FitnessPlugins.MainForm, as Program.Main
        /// composes them; the form is shown as Application.Run would show it.
        /// </summary>
        public static Form MainForm
        {
            get
            {
                if (mainForm == null)
                {
                    TestDatabase.Fresh();
                    StandIns.StartWeatherServer();
                    RegisterModules();
                    Call("LoadStyles");
                    Call("LoadSysConfig");
                    mainForm = FitnessPlugins.MainForm;
                    // the stand-in monitor's thread has called into the runtime once a plug event
                    // was reported; it is stopped before the test domain unloads
                    System.AppDomain.CurrentDomain.DomainUnload += delegate { FrameworkServices.ObjectService.GetService<Fitness.IDevice.IDeviceMonitor>().StopMonitor(); };
                    mainForm.Show();
                    Application.DoEvents();
                }
                return mainForm;
            }
        }

        /// <summary>Calls a private static method of Fitness.Program.</summary>
        public static object Call(string method, params object[] arguments)
        {
            return typeof(Fitness.DebugTracer).Assembly.GetType("Fitness.Program").GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);
        }

        /// <summary>The page of that name in the main window's content container.</summary>
        public static Control Page(string name)
        {
            return (Control)MainContainer.GetContainer(Fitness.IDesign.ContainerStyle.Content)[name];
        }

        /// <summary>The button of that type name on the title bar's menu or tool bar.</summary>
        public static Control TitleBarButton(Fitness.IDesign.ContainerStyle bar, string name)
        {
            return MainContainer.GetContainer(Fitness.IDesign.ContainerStyle.TitleBar)[bar].Cast<Fitness.IDesign.IPlugins>().OfType<Control>().First(c => c.GetType().Name == name);
        }
    }
}
