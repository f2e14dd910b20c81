/*
 * Holds a titled text linked to two other records by Guid, with an integer shape and an optional
 * type; ToString prints the title and type, and an unset type prints as blank.
 */
using System;

namespace Fitness.Model
{
    public class Description
    {
        public Guid guid { get; set; }
        public Guid fpGuid { get; set; }
        public Guid bmiGuid { get; set; }

        public int shape { get; set; }
        public int? type { get; set; }
        public string title { get; set; }
        public string detail { get; set; }

        public override string ToString()
        {
            return string.Format("标题:{0} 类型{1}", title, type);
        }
    }
}
