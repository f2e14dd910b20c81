/*
 * Immutable pairing of a caption with a float factor. ToString returns the caption, so lists and
 * combo boxes that display items through ToString show the caption.
 */
namespace Fitness.Utility
{
    /// <summary>
    /// 活动系数
    /// </summary>
    public class ActivityFactor
    {
        public ActivityFactor(string caption, float value)
        {
            this.Caption = caption;
            this.Value = value;
        }

        /// <summary>说明</summary>
        public string Caption { get; private set; }

        /// <summary>系数</summary>
        public float Value { get; private set; }

        public override string ToString()
        {
            return Caption;
        }
    }
}
