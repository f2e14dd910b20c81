/*
 * Holds one diary entry and derives display data from packed strings. Setting weather, in the form
 * 'from|to|description', loads weather images from images\weather under the startup path and fills
 * Description; setting createdate fills week with the Chinese weekday. MoodFace loads the face
 * image named before the separator in mood, and moodCaption returns the text after it. Clone
 * assigns through the setters, so the copy rebuilds its images, Description and week.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Fitness.Model
{
    public class HealthDiary
    {
        private string _weather;
        /// <summary>
        /// Cached face image; its Tag holds the relative file name it came from, which MoodFace
        /// compares to skip reloading.
        /// </summary>
        private Image _moodFace;
        private string _mood;
        private string _moodCaption;
        private DateTime _createdate;

        public Guid guid { get; set; }
        public string weather
        {
            get
            {
                return _weather;
            }
            set
            {
                _weather = value;
                SetImage();
            }
        }
        public Image ImageFrom { get; set; }
        public Image ImageTo { get; set; }
        public Image MoodFace
        {
            get
            {
                // A null mood is read as empty, so no file is found.
                string[] arr = (mood ?? string.Empty).Split('|');
                try
                {
                    // 图片名
                    string fileName = Path.Combine(Application.StartupPath, arr[0]);
                    // Reloads only when the file exists and differs from the cached name; a
                    // missing file returns the earlier image, or null.
                    if (File.Exists(fileName) && !(_moodFace != null && arr[0].Equals(_moodFace.Tag)))
                    {
                        _moodFace = Image.FromFile(fileName);
                        _moodFace.Tag = arr[0];
                    }
                }
                catch
                {
                    // Any failure above, such as an unreadable image, falls back to the default
                    // face; if that too fails, the cached image is kept.
                    try
                    {
                        _moodFace = Image.FromFile(Path.Combine(Application.StartupPath, @"Images\Face\Face_0.gif"));
                        _moodFace.Tag = @"Images\Face\Face_0.gif";
                    }
                    catch { }
                }
                return _moodFace;
            }
        }
        public string Description { get; set; }
        public string week { get; set; }
        private void SetWeek()
        {
            // DayOfWeek counts Sunday as 0, so 0 maps to 日 and 1 to 6 map to Monday through
            // Saturday.
            string week_eng = ((int)this.createdate.DayOfWeek).ToString("D");
            string week_chn = "一";

            switch (week_eng)
            {
                case "1":
                    week_chn = "一";
                    break;
                case "2":
                    week_chn = "二";
                    break;
                case "3":
                    week_chn = "三";
                    break;
                case "4":
                    week_chn = "四";
                    break;
                case "5":
                    week_chn = "五";
                    break;
                case "6":
                    week_chn = "六";
                    break;
                case "0":
                    week_chn = "日";
                    break;
                default:
                    break;
            }
            this.week = string.Format("星期{0}", week_chn);
        }

        private void SetImage()
        {
            if (string.IsNullOrEmpty(weather))
            { return; }
            // Example: 'a.gif|a.gif|Sunny' sets Description to Sunny, loads ImageFrom and leaves
            // ImageTo null because the names match; any other part count changes nothing.
            string[] arr = weather.Split('|');
            if (arr.Length != 3)
            { return; }

            string fromFile = arr[0];
            string toFile = arr[1];
            this.Description = arr[2];

            // Both images are cleared before loading, so a missing file leaves null rather than
            // the image from an earlier value.
            ImageFrom = null;
            string fileName = Path.Combine(Application.StartupPath, string.Format(@"images\weather\{0}", fromFile));
            if (File.Exists(fileName))
            {
                ImageFrom = Image.FromFile(fileName);
            }
            ImageTo = null;
            if (fromFile != toFile)
            {
                fileName = Path.Combine(Application.StartupPath, string.Format(@"images\weather\{0}", toFile));
                if (File.Exists(fileName))
                {
                    ImageTo = Image.FromFile(fileName);
                }
            }
        }

        public string mood
        {
            get
            {
                // 除小黄脸以外其他表情需转换成“fileName|caption”的格式。
                string[] arr = (_mood ?? string.Empty).Split('|');
                // This tests the string length and the part count, so it is true only for a
                // two-character value with a separator.
                if (_mood != null && _mood.Length == 2 && arr.Length == 2)
                {
                    // Example: '|5' is stored back as '5', so later reads and moodCaption see '5'.
                    _mood = arr[1];
                }
                return _mood;
            }
            set
            {
                _mood = value;
            }
        }
        public string moodCaption
        {
            get
            {
                //arr[0]  表情图片名
                //arr[1]  表情描述
                string[] arr = (_mood ?? string.Empty).Split('|');
                // Example: 'smile.gif|Happy' gives Happy; a value without exactly one separator is
                // returned whole, and a null mood gives null.
                if (arr.Length == 2)
                    _moodCaption = arr[1];
                else
                    _moodCaption = _mood;
                return _moodCaption;
            }
        }
        public int? moodId { get; set; }
        public string detail { get; set; }
        public string fistline { get; set; }
        public DateTime createdate
        {
            get
            {
                return _createdate;
            }
            set
            {
                _createdate = value;
                // week also has a public setter, so a direct write to it holds only until
                // createdate is set again.
                this.SetWeek();
            }
        }
        public bool isdelete { get; set; }
        public Guid userguid { get; set; }


        public override string ToString()
        {
            return this.detail;
        }

        /// <summary>
        /// Reading this.mood may rewrite a two-character value on the original before copying;
        /// Description, week and the images are rebuilt by the setters.
        /// </summary>
        public HealthDiary Clone()
        {
            HealthDiary diary = new HealthDiary();

            diary.createdate = this.createdate;
            diary.detail = this.detail;
            diary.fistline = this.fistline;
            diary.guid = this.guid;
            diary.isdelete = this.isdelete;
            diary.mood = this.mood;
            diary.moodId = this.moodId;
            diary.userguid = this.userguid;
            diary.weather = this.weather;
            return diary;
        }
    }
}
