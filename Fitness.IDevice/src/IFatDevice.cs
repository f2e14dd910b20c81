using System;
using Fitness.Utility;

namespace Fitness.IDevice
{
    /// <summary>
    /// Contract for one connected scale. Measurement errors are reported through MeasureErrorEvent
    /// rather than through BeginMeasure's return value. User slots are numbered 0 to 9, and
    /// WriteUserInfor takes height, weight, age and gender within the ranges listed on it, with
    /// gender 1 for male and 0 for female. ReadHistoryData and QueryHardware return device records
    /// keyed by the given history ID.
    /// </summary>
    public interface IFatDevice
    {

        /// <summary>
        /// 开始测量
        /// </summary>
        MeasureResult BeginMeasure(MeasureArgs args);

        /// <summary>
        /// 发生设备错误
        /// </summary>
        event EventHandler<MeasureErrorArgs> MeasureErrorEvent;

        /// <summary>
        /// 写入当前日期
        /// </summary>
        /// <param name="timeToWrite">年月日使用standardDate</param>
        bool WriteTime(DateTime timeToWrite);

        /// <summary>
        /// 获取当前日期
        /// </summary>
        DateTime ReadTime();

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="userID">用户ID 范围(0-9)</param>
        DeviceUserInfo ReadUserInfo(int userID);

        /// <summary>
        /// 写入用户信息
        /// </summary>
        /// <param name="number">用户ID 范围(0-9)</param>
        /// <param name="height">高度 范围  100 - 220</param>
        /// <param name="weight">重量 范围    0 - 1009.8</param>
        /// <param name="age">年龄 范围    1 - 99</param>
        /// <param name="gender">1 Male  0 Female</param>
        bool WriteUserInfor(int number, int height, double weight, int age, int gender);

        /// <summary>
        /// 读取历史数据
        /// </summary>
        HistoryData ReadHistoryData(int historyID);

        /// <summary>
        /// 查询硬件配置
        /// </summary>
        DeviceInfo QueryHardware();

        /// <summary>
        /// 读取序列号
        /// </summary>
        string ReadSerialNum();

        /// <summary>
        /// 写入序列号
        /// </summary>
        string WriteSerialNum(string serialNum);


    }
}
