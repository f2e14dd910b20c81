/*
 * Two dialogs shown before a measurement. The base form shows height, weight, waist and hip, fills
 * them from the current user clamped to each box's range, and on OK copies them back and saves the
 * user through the BLL. The guest form puts gender and age rows ahead of these and on OK only
 * updates the in-memory current user, without saving.
 */
using System;
using System.Windows.Forms;
using Fitness.Model;
using Fitness.Module;

namespace Fitness.Design.Classic.Editor
{
    /// <summary>
    /// 测量前确认身高、体重、腰围、臀围（用户资料中设置了测量前显示时），确定后保存到用户资料
    /// </summary>
    public class FormMeasureInfoEditor : DialogBase
    {
        protected readonly NumericUpDown height = new NumericUpDown { Minimum = 100, Maximum = 220 };
        protected readonly NumericUpDown weight = new NumericUpDown { Minimum = 1, Maximum = 300, DecimalPlaces = 1, Increment = 0.1m };
        protected readonly NumericUpDown waist = new NumericUpDown { Minimum = 1, Maximum = 300, DecimalPlaces = 1 };
        protected readonly NumericUpDown hip = new NumericUpDown { Minimum = 1, Maximum = 300, DecimalPlaces = 1 };

        public FormMeasureInfoEditor()
        {
            Text = "测量信息";
            // AddFields is virtual and is called from this constructor, so an override runs before
            // the derived constructor body and must not rely on state that body sets.
            AddFields();
            AddButtons("开始测量");
        }

        /// <summary>添加输入行</summary>
        protected virtual void AddFields()
        {
            AddRow("身高(cm):", height);
            AddRow("体重(kg):", weight);
            AddRow("腰围(cm):", waist);
            AddRow("臀围(cm):", hip);
        }

        protected override void OnLoad(EventArgs e)
        {
            Users user = CommonData.UserInfo;
            // Setting Value outside a box's range would throw, so stored values pass through Clamp
            // first.
            height.Value = Clamp(height, user.Height);
            weight.Value = Clamp(weight, user.Weight);
            waist.Value = Clamp(waist, user.waist);
            hip.Value = Clamp(hip, user.hip);
            base.OnLoad(e);
        }

        /// <summary>在输入框范围内的值</summary>
        protected static decimal Clamp(NumericUpDown box, double value)
        {
            // E.g. a stored height of 250 becomes 220, and a weight of 0 becomes 1.
            return Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)value));
        }

        /// <summary>把输入写入当前用户</summary>
        protected void Apply()
        {
            Users user = CommonData.UserInfo;
            // The height box has no decimals, so the int cast loses nothing.
            user.Height = (int)height.Value;
            user.Weight = (double)weight.Value;
            user.waist = (double)waist.Value;
            user.hip = (double)hip.Value;
        }

        protected override bool Accept()
        {
            Apply();
            // Apply has already changed the in-memory user, even when this update fails.
            if (!Fitness.BLL.Users.Update(CommonData.UserInfo))
            {
                Warn("保存数据时出错");
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// 访客每次测量前输入性别、年龄、身高、体重、腰围、臀围（只用于本次测量，不保存）
    /// </summary>
    public class FormGuestMeasureInfoEditor : FormMeasureInfoEditor
    {
        private ComboBox gender;
        private NumericUpDown age;

        protected override void AddFields()
        {
            // Replaces the caption that the base constructor set just before calling AddFields.
            Text = "访客测量信息";
            // Gender and age are created here, not in field initializers, because this code runs
            // from the base constructor; their rows come first.
            gender = AddRow("性别:", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            gender.Items.AddRange(new object[] { "女", "男" });
            age = AddRow("年龄:", new NumericUpDown { Minimum = 1, Maximum = 99 });
            base.AddFields();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Gender 0 selects index 0 ("女"), and any other value selects "男".
            gender.SelectedIndex = CommonData.UserInfo.Gender == 0 ? 0 : 1;
            age.Value = Clamp(age, CommonData.UserInfo.age);
            base.OnLoad(e);
        }

        protected override bool Accept()
        {
            Apply();
            // The combo index is stored directly as the gender value.
            CommonData.UserInfo.Gender = gender.SelectedIndex;
            CommonData.UserInfo.age = (int)age.Value;
            // Always closes with OK, and nothing is written to the database.
            return true;
        }
    }
}
