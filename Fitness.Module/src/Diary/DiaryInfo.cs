/*
 * Supplies the diary header: four icons plus a divider line, each loaded from Images\Info on first
 * access and tagged with its relative path, and captions for the user's latest weight, fat rate,
 * BMI and waist-hip ratio. GetQuoteInfo must run before the caption properties hold text; until
 * then they are null. Image.FromFile keeps each source file open for as long as its image lives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Fitness.Model;

namespace Fitness.Module.Diary
{
    /// <summary>
    /// 日记信息
    /// </summary>
    public class DiaryInfo
    {
        /// <summary>
        /// 体重图标
        /// </summary>
        Image _weightImage;
        /// <summary>
        /// 脂肪率图标
        /// </summary>
        Image _fPImage;
        /// <summary>
        /// BMI图标
        /// </summary>
        Image _bmiImage;

        /// <summary>腰臀比图标</summary>
        public Image _wherImage;


        /// <summary>
        /// 直线图片
        /// </summary>
        public Image _line;



        /// <summary>
        /// 体重图标
        /// </summary>
        public Image WeightImage
        {
            get
            {
                if (_weightImage == null)
                {
                    // Once the field is assigned, the property read on the next line returns that
                    // same image, so the tag lands on the cached icon.
                    _weightImage = Image.FromFile(Path.Combine(Application.StartupPath, @"Images\Info\1.png"));
                    WeightImage.Tag = @"Images\Info\1.png";
                }
                return _weightImage;
            }
        }
        /// <summary>
        /// 体重值
        /// </summary>
        public string Weight { get; set; }
        /// <summary>
        /// 脂肪率图标
        /// </summary>

        public Image FPImage
        {
            get
            {
                if (_fPImage == null)
                {
                    _fPImage = Image.FromFile(Path.Combine(Application.StartupPath, @"Images\Info\2.png"));
                    _fPImage.Tag = @"Images\Info\2.png";
                }
                return _fPImage;
            }
        }
        /// <summary>
        /// 脂肪率值
        /// </summary>
        public string FP { get; set; }
        /// <summary>BMI图标</summary>
        public Image BMIImage
        {
            get
            {
                if (_bmiImage == null)
                {
                    _bmiImage = Image.FromFile(Path.Combine(Application.StartupPath, @"Images\Info\3.png"));
                    _bmiImage.Tag = @"Images\Info\3.png";
                }
                return _bmiImage;
            }

        }
        /// <summary>
        /// BMI值
        /// </summary>
        public string BMI { get; set; }
        /// <summary>
        /// 腰臀比
        /// </summary>
        public Image WHRImage
        {
            get
            {
                if (_wherImage == null)
                {

                    // _wherImage is public, so outside code can replace the cached icon, or set it
                    // to null to force a reload from disk.
                    _wherImage = Image.FromFile(Path.Combine(Application.StartupPath, @"Images\Info\4.png"));
                    _wherImage.Tag = @"Images\Info\4.png";
                }
                return _wherImage;
            }
        }

        /// <summary>
        /// 腰臀比值
        /// </summary>
        public string WHR { get; set; }

        /// <summary>
        /// 直线
        /// </summary>

        public Image Line
        {
            get
            {
                if (_line == null)
                {

                    _line = Image.FromFile(Path.Combine(Application.StartupPath, @"Images\Info\Line.png"));
                    _line.Tag = @"Images\Info\Line.png";
                }
                return _line;
            }
        }

        /// <summary>
        /// 获取名言信息
        /// </summary>
        /// <returns></returns>
        public bool GetQuoteInfo()
        {
            try
            {
                // Reads the most recent health record for the current user. A null user or a null
                // record throws before any caption is assigned.
                HealthData model = BLL.HealthData.GetLastModel(CommonData.UserInfo.guid);
                // N1 gives one decimal place, so a weight of 65 becomes "65.0".
                Weight = string.Format("体重:{0:N1}kg", model.weight);
                FP = string.Format("脂肪率:{0:N1}%", model.fp);
                // Adding 0.01 before rounding to one place nudges values just under a rounding
                // boundary upward. For example, 22.449 becomes 22.459 and rounds to 22.5, where it
                // would otherwise round to 22.4.
                BMI = string.Format("体质指数:{0:N1}", Math.Round((double)model.bmi + 0.01, 1));
                WHR = string.Format("腰臀比:{0:N1}", Math.Round((double)model.whr + 0.01, 1));
                return true;
            }
            catch { }
            // Any exception is swallowed and reported only through this false result. Captions set
            // before the failure keep their new values.
            return false;
        }
    }
}
