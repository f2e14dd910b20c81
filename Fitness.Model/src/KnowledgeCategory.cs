/*
 * Holds a named category keyed by Guid with an IsLocal flag; ToString returns the name.
 */
using System;

namespace Fitness.Model
{
    public class KnowledgeCategory
    {
        public Guid guid { get; set; }
        public string name { get; set; }
        public bool IsLocal { get; set; }

        public override string ToString()
        {
            return name;
        }
    }
}
