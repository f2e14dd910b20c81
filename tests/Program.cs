using Framework.Core;

namespace Fitness.Tests
{
    /// <summary>
    /// The steps of Program.Main that the tests share.
    /// </summary>
    internal static class Program
    {
        private static bool registered;

        public static void RegisterModules()
        {
            if (!registered)
            {
                FrameworkServices.RegComponents();
                registered = true;
            }
        }
    }
}
