/*
 * Holds a labeled value with a display color and a begin and end value; its text form shows only
 * the label and the end value.
 */
namespace Fitness.Module.Report
{
    /// <summary>
    /// 说明与数值
    /// </summary>
    public class InfoValue
    {
        public string Label
        {
            get;
            set;
        }

        public System.Drawing.Color Color
        {
            get;
            set;
        }

        public double BeginValue
        {
            get;
            set;
        }

        public double EndValue
        {
            get;
            set;
        }

        /// <summary>
        /// For Label "Run" and EndValue 3.5 this yields "Run:3.5" under the current culture's
        /// number format; BeginValue and Color are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}:{1}", this.Label, this.EndValue);
        }
    }
}
