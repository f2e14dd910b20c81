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
        private static bool registered;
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
                    mainForm.Show();
                    Application.DoEvents();
                }
                return mainForm;
            }
        }

        private static void Call(string method)
        {
            typeof(Fitness.DebugTracer).Assembly.GetType("Fitness.Program").GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
    }
}
