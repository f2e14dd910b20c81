namespace Fitness.IDevice
{
    /// <summary>
    /// 设备错误代码。
    /// </summary>
    public enum MeasureErrorCode
    {
        /// <summary>
        /// 打开设备错误
        /// </summary>
        OpenDeviceError,
        /// <summary>
        /// 连接设备错误
        /// </summary>
        ConnectDeviceError,
        /// <summary>
        /// 未知错误
        /// </summary>
        Unknown,
        /// <summary>
        /// 设备未连接
        /// </summary>
        NotConnected,
        /// <summary>
        /// 未有手触摸传感器
        /// 国内508/440：脚未贴紧如传感器
        /// </summary>
        NotTouchDevice,
        /// <summary>
        /// 不正确的手的位置
        /// 国内508/440：脚的位置不正确 
        /// </summary>
        IncorrectHandPosition,
        /// <summary>
        /// 参数不正确
        /// 国内508/440：数据范围不符合规范
        /// </summary>
        ParameterIsIncorrect,
        /// <summary>
        /// 测量结果数值异常
        /// </summary>
        ResultsOutOfRange,

        DeviceOpenFail = OpenDeviceError,
        DeviceOpenFail2 = ConnectDeviceError,
        Unknow = Unknown,
        DeviceNotConnected = NotConnected,
        MeasureFailOfBodyNotContact = NotTouchDevice,
        HandPoseIncorrect = IncorrectHandPosition,
        InvalidArg = ParameterIsIncorrect,
        ToSystemOfLimits = ResultsOutOfRange,

        /// <summary>设备打开失败</summary>
        DeviceBusy = OpenDeviceError,
        /// <summary>连接失败</summary>
        NoConnection = ConnectDeviceError,
        /// <summary>连接被设备拒绝</summary>
        ConnectionError = ConnectDeviceError,
        /// <summary>命令或参数被设备拒绝</summary>
        ArgumentsError = ParameterIsIncorrect,
        /// <summary>设备内部错误</summary>
        DeviceError = Unknown,
        FatalDeviceFailure = Unknown,
        ManufacturerSetupError = Unknown
    }
}
