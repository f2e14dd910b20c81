/*
 * Holds a titled article with keyword, body text, creation date, an isdelete flag and a Guid
 * category link; ToString returns the title.
 */
using System;

namespace Fitness.Model
{
    public class HealthKnowledge
    {
        public Guid guid { get; set; }
        public Guid categoryid { get; set; }
        public string title { get; set; }
        public string Keyword { get; set; }
        public string detail { get; set; }
        public DateTime createdate { get; set; }
        public bool isdelete { get; set; }

        public override string ToString()
        {
            return title;
        }
    }
}
