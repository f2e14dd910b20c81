/*
 * Holds a plugin entry: Guid, assembly name, display name and a sequence number; ToString returns
 * the display name.
 */
using System;

namespace Fitness.Model
{
    public class PluginsConfig
    {
        public Guid PluginsID { get; set; }

        public string AssemblyName { get; set; }

        public string PluginsName { get; set; }
   
        public int SequenceID { get; set; }

        public override string ToString()
        {
            return PluginsName;
        }
    }
}
