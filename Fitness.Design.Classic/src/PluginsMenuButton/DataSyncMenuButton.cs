/*
 * Menu button that opens the data sync dialog and gives it GetData as a delegate. GetData turns
 * one HistoryData record into a new HealthData row. The owner is found by d.Number, waist and hip
 * come from the stored user, and height, weight, age, date and fat come from the record. Any
 * exception while creating or showing the dialog is written to Trace and not rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Fitness.Utility;
using Fitness.IDesign;
using Framework.Core;
using Fitness.IDevice;
using Fitness.BLL;
using Fitness.Model;

namespace Fitness.Design.Classic.PluginsMenuButton
{
    public class DataSyncMenuButton : MenuButtonBase
    {
        private Fitness.IDevice.IFatDevice m_FatDevice
        {
            get { return Framework.Core.FrameworkServices.ObjectService.GetService<Fitness.IDevice.IFatDevice>(); }
        }

        public DataSyncMenuButton()
            : base()
        {
            this.Name = "DataSyncMenuButton";
            this.AddContainer = true;
            this.AutoLoad = true;
            this.ToolTip = "数据同步";
            this.RefreshStyle();
        }

        public override MenuButtonType MenuButtonType
        {
            get { return MenuButtonType.DataSync; }
        }

        public override string Text
        {
            get
            {
                return "数据同步";
            }
        }

        public override void RefreshStyle()
        {
            // Without a loaded style, both the image and the base refresh are skipped. The
            // constructor calls this, so the button can start without an image.
            if (Module.CommonData.Style == null)
                return;

            this.Image = Module.CommonData.Style.GetStyleImage("DataSync");
            base.RefreshStyle();
        }

        private Fitness.Model.HealthData GetData(HistoryData d)
        {
            // When no user matches the number, the method returns null and builds no row.
            Fitness.Model.Users user = BLL.Users.GetModelByNumber(d.Number);
            if (user != null)
            {
                Fitness.Model.HealthData hd = new Fitness.Model.HealthData();
                hd.guid = Guid.NewGuid();
                hd.userguid = user.guid;
                hd.waist = user.waist;
                hd.hip = user.hip;
                if (user.hip != 0)
                {
                    // Waist-to-hip ratio, rounded to two decimals. A zero hip would divide by
                    // zero, so the ratio falls back to 1 instead.
                    hd.whr = Math.Round(user.waist / user.hip, 2);
                }
                else
                {
                    hd.whr = 1;
                }
                hd.height = d.Height;
                hd.weight = d.Weight;
                hd.isdelete = false;
                hd.age = d.Age;
                // Height is taken in centimetres: 65 kg at 170 gives 65 / 1.7² ≈ 22.49, stored
                // unrounded.
                hd.bmi = d.Weight / Math.Pow(d.Height / 100.0, 2);
                hd.createdate = d.Date;
                hd.fp = d.Fat;
                return hd;
            }
            return null;
        }

        protected override void OnClick(EventArgs e)
        {
            try
            {
                FormSync frmsync = new FormSync(GetData);
                frmsync.ShowDialog();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
    }
}
