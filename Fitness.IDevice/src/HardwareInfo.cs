/*
 * Holds hardware and software version strings, both null until assigned.
 */
namespace Fitness.IDevice
{
    public class HardwareInfo
    {
        public string HardwareVersion { get; set; }

        public string SoftwareVersion { get; set; }
    }
}
