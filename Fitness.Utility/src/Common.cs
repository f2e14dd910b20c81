/*
 * Static state shared across the application: message formats with placeholders, login, measuring
 * and connection flags, the machine code and a signal for when it has been read. Setting
 * IsConnected, RefreshUserInfo or BeforeMeasure stores the value and then raises
 * PropertyChangeEvent with the property name and new value, even when the value has not changed.
 * Listeners get a null sender, and the other properties raise nothing.
 */
using System.Threading;

namespace Fitness.Utility
{
    /// <summary>
    /// 全局共享状态与提示信息
    /// </summary>
    public static class Common
    {
        /// <summary>软件名称</summary>
        public const string SoftwareName = "健康管理";

        /// <summary>提示框标题</summary>
        public const string MsgCaption = "提示信息";

        /// <summary>删除确认，参数：对象名称</summary>
        public const string MsgDeleteFormat = "删除后无法恢复，确认删除当前{0}吗?";

        /// <summary>不能为空，参数：字段名称</summary>
        public const string MsgNotEmptyFormat = "{0}不能为空，请重新输入!";

        /// <summary>已存在，参数：字段名称</summary>
        public const string MsgExistenceFormat = "{0}已存在，请重新输入!";

        /// <summary>值不正确，参数：字段名称</summary>
        public const string MsgErrorValueFormat = "{0}的值不正确，请重新输入!";

        /// <summary>不能大于，参数：字段名称、比较对象</summary>
        public const string MsgValueGreaterFormat = "{0}不能大于{1}，请重新输入!";

        /// <summary>不能小于，参数：字段名称、比较对象</summary>
        public const string MsgValueLessFormat = "{0}不能小于{1}，请重新输入!";

        /// <summary>机器码</summary>
        public static string MachineCode { get; set; }

        /// <summary>
        /// 机器码读取完成的信号；初始即为有信号，读取机器码的过程不运行时主窗口也不会等待
        /// </summary>
        public static readonly AutoResetEvent AutoReset = new AutoResetEvent(true);

        /// <summary>全局属性变更事件</summary>
        public static event PropertyChangeHandler PropertyChangeEvent;

        /// <summary>是否已登录</summary>
        public static bool IsLogin { get; set; }

        /// <summary>是否正在测量</summary>
        public static bool Measureing { get; set; }

        /// <summary>
        /// Backing field; write through IsConnected so that listeners are told.
        /// </summary>
        private static bool _isConnected;
        /// <summary>设备是否已连接，变更时通知 "IsConnected"</summary>
        public static bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                _isConnected = value;
                // The notification follows the store, so a handler reading IsConnected sees the
                // new value.
                OnPropertyChange("IsConnected", value);
            }
        }

        private static bool _refreshUserInfo;
        /// <summary>要求刷新用户信息，设置时通知 "RefreshUserInfo"</summary>
        public static bool RefreshUserInfo
        {
            get { return _refreshUserInfo; }
            set
            {
                _refreshUserInfo = value;
                OnPropertyChange("RefreshUserInfo", value);
            }
        }

        private static bool _beforeMeasure;
        /// <summary>设备等待用户双手开始测量，设置时通知 "BeforeMeasure"</summary>
        public static bool BeforeMeasure
        {
            get { return _beforeMeasure; }
            set
            {
                _beforeMeasure = value;
                OnPropertyChange("BeforeMeasure", value);
            }
        }

        private static void OnPropertyChange(string name, object value)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot cause a null invocation.
            PropertyChangeHandler handler = PropertyChangeEvent;
            if (handler != null)
            {
                // Handlers run synchronously on the thread that set the property; there is no
                // instance, so the sender is null.
                handler(null, new PropertyChangeArgs(name, value));
            }
        }
    }
}
