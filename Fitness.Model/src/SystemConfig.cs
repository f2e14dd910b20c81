/*
 * Holds one key/value setting with an enabled flag; ToString returns the value, not the key.
 */
namespace Fitness.Model
{
    public class SystemConfig
    {
        public int id { get; set; }
        public string keyname { get; set; }
        public string value { get; set; }
        public bool enabled { get; set; }

        public override string ToString()
        {
            return this.value;
        }
    }
}
