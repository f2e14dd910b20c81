/*
 * Registration and profile dialog. A null user means registration: a new Users object is filled,
 * city and style start from the current user, password rows are shown, and the record is added.
 * Otherwise the given user's values are shown and then updated. OnLoad fills the choice lists
 * (activity factors, cities, style folder names) before selecting values in them. Accept validates
 * the input, copies every control into the user, records whether the style changed and writes
 * through the BLL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fitness.Model;
using Fitness.Module;
using Fitness.Utility;
using Framework.UI.WinForm.Controls.RTF;

namespace Fitness.Design.Classic.Editor
{
    /// <summary>
    /// 用户资料：为 null 时注册新用户，否则修改给定的用户；确定后写入 Users 表
    /// </summary>
    public class FormUserInfoEditor : DialogBase
    {
        private readonly Users user;
        /// <summary>
        /// Fixed at construction; it decides the rows, the defaults, and whether Accept adds or
        /// updates.
        /// </summary>
        private readonly bool isNew;
        private readonly PictureBox head = new PictureBox { Size = new Size(64, 64), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand };
        private readonly TextBox name = new TextBox { MaxLength = 20 };
        private readonly ComboBox gender = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown age = new NumericUpDown { Minimum = 1, Maximum = 99, Value = 30 };
        private readonly NumericUpDown height = new NumericUpDown { Minimum = 100, Maximum = 220, Value = 170 };
        private readonly NumericUpDown weight = new NumericUpDown { Minimum = 1, Maximum = 300, DecimalPlaces = 1, Increment = 0.1m, Value = 60 };
        private readonly NumericUpDown waist = new NumericUpDown { Minimum = 1, Maximum = 300, DecimalPlaces = 1, Value = 75 };
        private readonly NumericUpDown hip = new NumericUpDown { Minimum = 1, Maximum = 300, DecimalPlaces = 1, Value = 90 };
        private readonly ComboBox activity = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox city = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox style = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox memo = new TextBox { MaxLength = 250 };
        private readonly CheckBox showMeasureInfo = new CheckBox { Text = "测量前确认身高、体重等信息", AutoSize = true };
        private readonly CheckedListBox charts = new CheckedListBox { Height = 72, CheckOnClick = true };
        private readonly TextBox password = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox confirm = new TextBox { UseSystemPasswordChar = true };
        /// <summary>
        /// Relative path saved with the user; replaced by the stored value or by a picked image.
        /// </summary>
        private string headImage = @"Images\Head\default.png";
        /// <summary>
        /// Created on the first click and reused after that.
        /// </summary>
        private ImagePopup headPopup;

        public FormUserInfoEditor(Users user)
        {
            isNew = user == null;
            this.user = user ?? new Users();
            Text = isNew ? "注册新用户" : "用户信息";
            // AddRow stretches every control that is not a check box, so the avatar is set back to
            // 64 wide.
            AddRow("头像:", head).Width = 64;
            head.Click += new EventHandler(head_Click);
            AddRow("用户名:", name);
            gender.Items.AddRange(new object[] { "女", "男" });
            AddRow("性别:", gender);
            AddRow("年龄:", age);
            AddRow("身高(cm):", height);
            AddRow("体重(kg):", weight);
            AddRow("腰围(cm):", waist);
            AddRow("臀围(cm):", hip);
            AddRow("劳动强度:", activity);
            AddRow("所在城市:", city);
            AddRow("界面风格:", style);
            AddRow("个性签名:", memo);
            AddRow("", showMeasureInfo);
            charts.Items.AddRange(new object[] { "BMI", "脂肪率", "腰臀比", "体重" });
            AddRow("报告图表:", charts);
            // Password rows exist only for registration, so editing never changes the password
            // here.
            if (isNew)
            {
                AddRow("密码:", password);
                AddRow("确认密码:", confirm);
            }
            AddButtons(isNew ? "注册" : "保存");
        }

        /// <summary>注册或修改后的用户</summary>
        public Users CurrentUser
        {
            get { return user; }
        }

        /// <summary>界面风格是否改变</summary>
        public bool RequireStyle { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            // A failure while reading activity factors is only traced and leaves the list empty.
            try
            {
                foreach (ActivityFactor factor in CommonData.ActivityFactors)
                {
                    activity.Items.Add(factor);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            // A null city list is treated as empty.
            List<WeatherCity> cities = Fitness.BLL.WeatherCity.GetList() ?? new List<WeatherCity>();
            city.Items.AddRange(cities.ToArray());
            string styles = Path.Combine(Application.StartupPath, "Style");
            if (Directory.Exists(styles))
            {
                // Each subfolder name under Style in the program folder becomes a style choice.
                style.Items.AddRange(Directory.GetDirectories(styles).Select(d => (object)Path.GetFileName(d)).ToArray());
            }

            // For registration, the current user supplies the starting city and style; from may be
            // null when there is no current user.
            Users from = isNew ? CommonData.UserInfo : user;
            if (!isNew)
            {
                name.Text = user.name;
                // Stored values are clamped into each box's range, because setting Value outside
                // that range throws.
                age.Value = Math.Max(age.Minimum, Math.Min(age.Maximum, user.age));
                height.Value = Math.Max(height.Minimum, Math.Min(height.Maximum, user.Height));
                weight.Value = Math.Max(weight.Minimum, Math.Min(weight.Maximum, (decimal)user.Weight));
                waist.Value = Math.Max(waist.Minimum, Math.Min(waist.Maximum, (decimal)user.waist));
                hip.Value = Math.Max(hip.Minimum, Math.Min(hip.Maximum, (decimal)user.hip));
                memo.Text = user.memo;
                showMeasureInfo.Checked = user.ShowMeasureInfo;
                // An empty stored path keeps the default avatar.
                headImage = string.IsNullOrEmpty(user.headimage) ? headImage : user.headimage;
            }
            // New users start as "男"; an existing user gets "女" only when Gender is 0.
            gender.SelectedIndex = isNew || user.Gender != 0 ? 1 : 0;
            // The order matches the four chart items, and a new user gets all four checked.
            bool[] draw = isNew ? new[] { true, true, true, true } : new[] { user.drawbmi, user.drawfp, user.drawwhr, user.drawweight };
            for (int i = 0; i < draw.Length; i++)
            {
                charts.SetItemChecked(i, draw[i]);
            }
            float factorValue = isNew ? 1.15f : user.ActivityFactor;
            // Floats are matched within 0.001, e.g. a stored 1.15 finds the factor whose Value is
            // 1.15; new users start at 1.15.
            activity.SelectedItem = activity.Items.Cast<ActivityFactor>().FirstOrDefault(f => Math.Abs(f.Value - factorValue) < 0.001);
            // When nothing matches, the first factor is chosen if one exists.
            if (activity.SelectedIndex < 0 && activity.Items.Count > 0)
            {
                activity.SelectedIndex = 0;
            }
            int cityCode = from == null ? 0 : from.citycode;
            // A code with no match, or code 0 when there is no source user, leaves no city
            // selected.
            city.SelectedItem = cities.FirstOrDefault(c => c.CityCode == cityCode);
            style.SelectedItem = from == null ? null : from.styleName;
            // An unknown or missing style falls back to the first folder.
            if (style.SelectedIndex < 0 && style.Items.Count > 0)
            {
                style.SelectedIndex = 0;
            }
            head.Image = LoadImage(headImage);
            base.OnLoad(e);
        }

        private static Image LoadImage(string relativePath)
        {
            // Backslashes in the stored path become the platform separator before the path is
            // combined with the program folder; a missing file yields null.
            string file = Path.Combine(Application.StartupPath, relativePath.Replace('\\', Path.DirectorySeparatorChar));
            // Reading the bytes into a memory stream keeps the file itself from being held open;
            // the stream is left undisposed because the image keeps reading from it.
            return File.Exists(file) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(file))) : null;
        }

        private void head_Click(object sender, EventArgs e)
        {
            if (headPopup == null)
            {
                headPopup = new ImagePopup { ImagePath = @"Images\Head\", CustomImagePath = @"Images\Head\Custom\", CanManage = true };
                headPopup.Init(48, 48, 6, 6, 6, 4);
                headPopup.Selected += delegate(object s, SelectFaceArgs args)
                {
                    // Stores the picked image as RelativePath\FileName, the relative form that
                    // LoadImage expects, and shows it immediately.
                    headImage = string.Format(@"{0}\{1}", args.Img.RelativePath, args.Img.FileName);
                    head.Image = args.Img.Image;
                };
            }
            // Opens the popup at the avatar's bottom-left corner, in screen coordinates.
            Point p = head.PointToScreen(new Point(0, head.Height));
            headPopup.Show(p.X, p.Y, head, 2);
        }

        protected override bool Accept()
        {
            string code = name.Text.Trim();
            // An empty name is rejected before any other check.
            if (code.Length == 0)
            {
                Warn(string.Format(Common.MsgNotEmptyFormat, "用户名"));
                return false;
            }
            Users same = Fitness.BLL.Users.GetModel(code);
            // The name may match an existing user only if that user is this one, so a user can
            // keep their own name when editing.
            if (same != null && same.guid != user.guid)
            {
                Warn(string.Format(Common.MsgExistenceFormat, "用户名"));
                return false;
            }
            if (isNew)
            {
                if (password.Text != confirm.Text)
                {
                    Warn("两次输入的密码不一致，请重新输入!");
                    return false;
                }
                // The count is read before insertion and becomes the new user's Number, e.g. with
                // 3 users the new one gets 3; a count above 9 rejects registration.
                int number = Fitness.BLL.Users.GetRecordCount();
                if (number > 9)
                {
                    Warn("最多只能注册9个用户。");
                    return false;
                }
                user.guid = Guid.NewGuid();
                user.Number = number;
                user.createdate = DateTime.Now;
                // An empty password stores NoPassword and leaves isprotected false.
                user.password = HashPassword(password.Text);
                user.isprotected = password.Text.Length > 0;
                // Chart choices are stored as enum member names.
                user.leftChart = ChartType.Weight.ToString();
                user.rightChart = ChartType.FP.ToString();
                user.bmilinecolor = "Red";
                user.fplinecolor = "Blue";
                user.whrlinecolor = "Green";
                user.weightlinecolor = "Orange";
            }
            // Read before styleName can change, so RequireStyle can compare old and new.
            string oldStyle = user.styleName;
            // The trimmed user name fills both code and name.
            user.code = code;
            user.name = code;
            user.Gender = gender.SelectedIndex;
            user.age = (int)age.Value;
            user.Height = (int)height.Value;
            user.Weight = (double)weight.Value;
            user.waist = (double)waist.Value;
            user.hip = (double)hip.Value;
            user.memo = memo.Text.Trim();
            user.ShowMeasureInfo = showMeasureInfo.Checked;
            user.drawbmi = charts.GetItemChecked(0);
            user.drawfp = charts.GetItemChecked(1);
            user.drawwhr = charts.GetItemChecked(2);
            user.drawweight = charts.GetItemChecked(3);
            user.headimage = headImage;
            // An empty selection leaves the previous factor, city or style unchanged.
            if (activity.SelectedItem != null)
            {
                user.ActivityFactor = ((ActivityFactor)activity.SelectedItem).Value;
            }
            if (city.SelectedItem != null)
            {
                user.citycode = ((WeatherCity)city.SelectedItem).CityCode;
            }
            if (style.SelectedItem != null)
            {
                user.styleName = (string)style.SelectedItem;
            }
            // Registration always reports a style change.
            RequireStyle = isNew || user.styleName != oldStyle;
            // Adds for registration and updates otherwise; on failure the dialog stays open,
            // though the user object already holds the edits.
            if (!(isNew ? Fitness.BLL.Users.Add(user) : Fitness.BLL.Users.Update(user)))
            {
                Warn("保存数据时出错");
                return false;
            }
            return true;
        }
    }
}
