/*
 * Accept reads the scale's stored records one by one through the IFatDevice service, converts each
 * with the caller's function and saves those not already present, listing every record with its
 * outcome. It always returns false, so the dialog stays open to show the results and can be run
 * again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fitness.IDevice;
using Fitness.Model;
using Fitness.Utility;
using Framework.Core;

namespace Fitness.Design.Classic
{
    /// <summary>
    /// 数据同步：逐条读出秤中保存的测量记录，转换为对应用户的测量数据并保存（已保存过的记录跳过）
    /// </summary>
    public class FormSync : DialogBase
    {
        private readonly Func<HistoryData, HealthData> convert;
        private readonly ListView records = new ListView { View = View.Details, FullRowSelect = true, Size = new Size(520, 220) };
        private readonly Label state = new Label { AutoSize = true };

        /// <param name="convert">由设备记录得到测量数据；没有对应用户时返回 null</param>
        public FormSync(Func<HistoryData, HealthData> convert)
        {
            this.convert = convert;
            Text = "数据同步";
            ClientSize = new Size(544, 100);
            foreach (string column in new[] { "编号", "测量时间", "体重", "脂肪率", "结果" })
            {
                records.Columns.Add(column, column == "测量时间" ? 150 : 90);
            }
            AddBlock(records);
            AddBlock(state);
            AddButtons("开始同步");
        }

        protected override bool Accept()
        {
            records.Items.Clear();
            IFatDevice device = FrameworkServices.ObjectService.GetService<IFatDevice>();
            int saved = 0, index = 0;
            state.Text = "正在读取设备中的数据...";
            state.Refresh();
            // Indices start at 0 and reading stops at the first null, so index ends as the number
            // of records read, e.g. three records leave index at 3.
            for (HistoryData data = device.ReadHistoryData(index); data != null; data = device.ReadHistoryData(++index))
            {
                string result;
                HealthData health = convert(data);
                if (health == null)
                {
                    result = "没有该编号的用户";
                }
                else if ((Fitness.BLL.HealthData.GetList(health.userguid, data.Date) ?? new List<HealthData>()).Any(h => h.createdate == data.Date))
                {
                    result = "已同步";
                }
                else
                {
                    result = Fitness.BLL.HealthData.Add(health) ? "已保存" : "保存出错";
                    saved += result == "已保存" ? 1 : 0;
                }
                records.Items.Add(new ListViewItem(new[] { data.Number.ToString(), data.Date.ToString("yyyy-MM-dd HH:mm:ss"), data.Weight.ToString("N1"), data.Fat.ToString("N1"), result }));
            }
            // index 0 means the very first read returned null, taken as no device or no data.
            state.Text = index == 0 ? "没有读到数据，请检查设备是否已连接。" : string.Format("共读取 {0} 条记录，保存 {1} 条。", index, saved);
            return false;
        }
    }
}
