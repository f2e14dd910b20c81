/*
 * Shows the machine code read-only beside a serial box; Accept always warns and returns false, so
 * the dialog can only be left by cancelling or closing it.
 */
using System.Windows.Forms;
using Fitness.Utility;

namespace Fitness.Design.Classic
{
    /// <summary>
    /// 注册序列号输入。本程序中没有可用的序列号校验，任何输入都不能通过，只能取消
    /// </summary>
    public class FormSerial : DialogBase
    {
        private readonly TextBox serial = new TextBox();

        public FormSerial()
        {
            Text = "软件注册";
            AddRow("机器码:", new TextBox { Text = Common.MachineCode, ReadOnly = true });
            AddRow("序列号:", serial);
            AddButtons("注册");
        }

        protected override bool Accept()
        {
            Warn("序列号不正确，请与供应商联系。");
            return false;
        }
    }
}
