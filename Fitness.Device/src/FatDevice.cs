/*
 * Drives a body-fat measuring device over a shared HID connection, offering measurement, clock,
 * user-record, serial-number and history operations. Most public operations follow one sequence:
 * OpenDevice closes and reopens the device, a FatCommandWrapper is built over it, Connect performs
 * the handshake, the wrapper command runs, and a finally block calls Disconnect and CloseDevice.
 * The private helpers log exceptions with Trace and fall back to closing the device. As a result,
 * public methods mostly return null, an empty string, false or default(DateTime) rather than
 * throwing. Failures to open or connect, and device NACK errors during measurement, are also
 * reported through MeasureErrorEvent.
 */
using System;
using Fitness.IDevice;
using Framework.Core;
using Fitness.Utility;
using System.Diagnostics;

namespace Fitness.Device
{
    /// <summary>
    /// 脂肪测量设备类
    /// </summary>
    public class FatDevice : IFatDevice
    {
        /// <summary>
        /// 测量过程中的错误通知事件
        /// </summary>
        public event EventHandler<MeasureErrorArgs> MeasureErrorEvent;

        /// <summary>
        /// HID设备
        /// </summary>
        IDeviceBase Device
        {
            get;
            set;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FatDevice()
        {
            // Resolves the device from the framework object service, where ModuleEntry registers
            // IDeviceBase with a singleton lifetime; the parameters below are set on whatever
            // instance that returns.
            Device = FrameworkServices.ObjectService.GetService<IDeviceBase>();
            Device.Parameter = new DeviceParameter();
            Device.Parameter.DeviceID = "bodyslim";
            Device.Parameter.BaudRate = 115200;
            // These vendor and product IDs match the 0x10c4 and 0x82cd values HidMonitor uses to
            // count and watch for this device.
            Device.Parameter.PID = "82cd";
            Device.Parameter.VID = "10c4";
        }

        /// <summary>
        /// 打开设备
        /// </summary>
        bool OpenDevice()
        {
            try
            {
                // Closing first means every operation starts from a closed device, whatever state
                // an earlier call left it in; the result of Open alone decides success.
                Device.Close();
                return Device.Open();
            }
            catch (Exception err)
            {
                Trace.Write(err);
                // On an exception the device is closed and false is returned, so callers see the
                // same outcome as a failed Open.
                CloseDevice();
            }
            return false;
        }

        /// <summary>
        /// 连接底盘
        /// </summary>
        /// <param name="wrapper"></param>
        /// <returns></returns>
        bool Connect(FatCommandWrapper wrapper)
        {
            try
            {
                return wrapper.Connect();
            }
            catch (Exception err)
            {
                Trace.Write(err);
                // A handshake that throws tears down both the link and the device before returning
                // false; Disconnect logs and swallows its own failures.
                Disconnect(wrapper);
                CloseDevice();
            }
            return false;
        }

        /// <summary>
        /// 执行测量
        /// </summary>
        /// <param name="wrapper"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        MeasureResult Measure(FatCommandWrapper wrapper,MeasureArgs args)
        {
            // Only NACK responses are handled here: they are logged with the command and error
            // type, the session is released, and the exception is rethrown so BeginMeasure can map
            // the error type to a MeasureErrorCode. Any other exception passes straight through.
            try
            {
                return wrapper.Measure(args);
            }
            catch (FitnessNACKException err)
            {
                string message = "出错信息：{0}\r\n出错命令：{1}\r\n错误类型：{2}\r\n其它信息{3}";
                Trace.Write(string.Format(message, err.Message, err.ErrorCommandID, err.ErrorTypeID,err.StackTrace));
                Disconnect(wrapper);
                CloseDevice();
                //抛出
                throw;
            }
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        /// <param name="wrapper"></param>
        bool Disconnect(FatCommandWrapper wrapper)
        {
            try
            {
                // Returns the wrapper's result; on an exception it closes the device and returns
                // false instead of throwing.
                return wrapper.Disconnect();
            }
            catch (Exception err)
            {
                Trace.Write(err);
                CloseDevice();
            }
            return false;
        }

        /// <summary>
        /// 关闭设备
        /// </summary>
        void CloseDevice()
        {
            try
            {
                // Exceptions from Close are only logged, which lets error paths and finally blocks
                // call this unconditionally.
                Device.Close();
            }
            catch (Exception err)
            {
                Trace.Write(err);
            }
        }

        /// <summary>
        /// 测量错误
        /// </summary>
        protected virtual void OnMeasureError(MeasureErrorArgs e)
        {
            // Handlers run synchronously on the calling thread, inside the public operation and
            // before it returns.
            if (MeasureErrorEvent != null)
            {
                MeasureErrorEvent(this, e);
            }
        }

        /// <summary>
        /// 开始测量
        /// </summary>
        public MeasureResult BeginMeasure(MeasureArgs args)
        {
            // Declared outside the try so the finally block can tell whether a session was
            // started; it stays null when OpenDevice fails, and then only CloseDevice runs.
            FatCommandWrapper wrapper = null;
            try
            {
                //测量结果
                MeasureResult result = null;
                //打开设备，打开失败，返回空的测量结果
                if (!OpenDevice())
                {
                    // A failed open is reported as DeviceBusy; the finally block still runs and
                    // closes the device.
                    OnMeasureError(new MeasureErrorArgs(MeasureErrorCode.DeviceBusy));
                    return null;
                }
                wrapper = new FatCommandWrapper(Device);
                // If Connect returns false, result stays null and NoConnection is raised instead
                // of a measurement.
                if (Connect(wrapper))
                {
                    try
                    {
                        result = Measure(wrapper, args);
                    }
                    catch (FitnessNACKException err)
                    {
                        // ConnectionError is also the fallback for any error type not listed
                        // below. For example, an ErrorTypeID of WrongCommand or
                        // WrongMeasureSequnce becomes ArgumentsError, while an unrecognised byte
                        // keeps ConnectionError.
                        MeasureErrorCode code = MeasureErrorCode.ConnectionError;
                        switch (err.ErrorTypeID)
                        {
                            case (byte)FitnessDeviceWrongPacketType.WrongAttachSign:
                                {
                                    code = MeasureErrorCode.ConnectionError;
                                    break;
                                }
                            case (byte)FitnessDeviceWrongPacketType.WrongCommand:
                            case (byte)FitnessDeviceWrongPacketType.WrongMeasureSequnce:
                                {
                                    code = MeasureErrorCode.ArgumentsError;
                                    break;
                                }
                            case (byte)FitnessDeviceWrongPacketType.DeviceError:
                                {
                                    code = MeasureErrorCode.DeviceError;
                                    break;
                                }
                            case (byte)FitnessDeviceWrongPacketType.FatalDeviceFailure:
                                {
                                    code = MeasureErrorCode.FatalDeviceFailure;
                                    break;
                                }
                            case (byte)FitnessDeviceWrongPacketType.ManufacturerSetupError:
                                {
                                    code = MeasureErrorCode.ManufacturerSetupError;
                                    break;
                                }
                        }
                        OnMeasureError(new MeasureErrorArgs(code));
                        // The rethrow is caught by the outer handler, which logs it, so the caller
                        // receives null after the event has fired.
                        throw;
                    }
                }
                else
                {
                    OnMeasureError(new MeasureErrorArgs(MeasureErrorCode.NoConnection));
                }
                return result;
            }
            catch (Exception err)
            {
                // Any exception, including the rethrown NACK, ends here and leads to the null
                // return below.
                Trace.WriteLine(err);
            }
            finally
            {
                // On a NACK, Measure has already disconnected and closed; calling both again here
                // works because each logs its failures instead of throwing.
                if (wrapper != null)
                {
                    Disconnect(wrapper);
                }
                CloseDevice();
            }
            return null;
        }


        /// <summary>
        /// 获取设备时间
        /// </summary>
        public DateTime ReadTime()
        {
            FatCommandWrapper wrapper = null;
            try
            {
                // GetCommandWarpper opens the device and raises DeviceBusy on failure, leaving
                // wrapper null so the finally block only closes the device.
                if (!GetCommandWarpper(out wrapper))
                {
                    return default(DateTime);
                }
                // A false Connect and any exception both end at the default(DateTime) return
                // below.
                if (Connect(wrapper))
                {
                    return wrapper.ReadDeviceTime();
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine(err);
            }
            finally
            {
                if (wrapper != null)
                {
                    Disconnect(wrapper);
                }
                CloseDevice();
            }
            return default(DateTime);
        }

        /// <summary>
        /// 设置设备时间
        /// </summary>
        /// <param name="timeToWrite"></param>
        /// <returns></returns>
        public bool WriteTime(DateTime timeToWrite)
        {
            FatCommandWrapper wrapper = null;
            try
            {

                if (!GetCommandWarpper(out wrapper))
                {
                    return false;
                }
                if (Connect(wrapper))
                {
                    // Returns the wrapper's own success flag; the finally block still disconnects
                    // and closes after the value is computed.
                    return wrapper.WriteDeviceTime(timeToWrite);
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine(err);
            }
            finally
            {
                if (wrapper != null)
                {
                    Disconnect(wrapper);
                }
                CloseDevice();
            }
            return false;
        }

        /// <summary>
        /// 写入用户数据
        /// </summary>
        /// <param name="number">用户号码</param>
        /// <param name="height">身高（cm）</param>
        /// <param name="weight">体重（kg）</param>
        /// <param name="age">年龄</param>
        /// <param name="gender">性别</param>
        /// <returns></returns>
        public bool WriteUserInfor(int number, int height, double weight, int age, int gender)
        {
            FatCommandWrapper wrapper = null;
            try
            {
                if (!GetCommandWarpper(out wrapper))
                {
                    return false;
                }
                if (Connect(wrapper))
                {
                    // The separate arguments are copied into a DeviceUserInfo: height goes to
                    // UserStature, and gender is passed on as the raw int.
                    DeviceUserInfo userInfo = new DeviceUserInfo();
                    userInfo.UserID = number;
                    userInfo.UserAge = age;
                    userInfo.UserGender = gender;
                    userInfo.UserStature = height;
                    userInfo.UserWeight = weight;
                    return wrapper.WriteUserInfo(userInfo);
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine(err);
            }
            finally
            {
                if (wrapper != null)
                {
                    Disconnect(wrapper);
                }
                CloseDevice();
            }
            return false;
        }

        /// <summary>
        /// 获取SDK命令对象
        /// </summary>
        /// <param name="wrapper"></param>
        /// <returns></returns>
        private bool GetCommandWarpper(out FatCommandWrapper wrapper)
        {
            // Shared by ReadTime, WriteTime, WriteUserInfor and ReadHistoryData; BeginMeasure,
            // ReadUserInfo, ReadSerialNum and WriteSerialNum repeat the same open-and-wrap steps
            // inline.
            if (!OpenDevice())
            {
                OnMeasureError(new MeasureErrorArgs(MeasureErrorCode.DeviceBusy));
                wrapper = null;
                return false;
            }
            wrapper = new FatCommandWrapper(Device);
            return true;
        }

        /// <summary>
        /// 读取用户信息
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public DeviceUserInfo ReadUserInfo(int userID)
        {
            FatCommandWrapper wrapper = null;
            try
            {
                if (!OpenDevice())
                {
                    OnMeasureError(new MeasureErrorArgs(MeasureErrorCode.DeviceBusy));
                    return null;
                }
                wrapper = new FatCommandWrapper(Device);
                if (Connect(wrapper))
                {
                    // The user ID is cast to byte, so only its low eight bits reach the device;
                    // for example 300 becomes 44.
                    return wrapper.ReadUserInfo((byte)userID);
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine(err);
            }
            finally
            {
                if (wrapper != null)
                {
                    Disconnect(wrapper);
                }
                CloseDevice();
            }
            return null;
        }

        /// <summary>
        /// 获取SDK信息
        /// </summary>
        public DeviceInfo QueryHardware()
        {
            try
            {
                // Unlike the other operations, this builds the wrapper over the device without
                // calling OpenDevice or Connect and closes nothing afterward; any exception yields
                // default(DeviceInfo).
                FatCommandWrapper wrapper = new FatCommandWrapper(Device);
                return wrapper.QueryHardware();
            }
            catch (Exception err)
            {
                Trace.WriteLine(err);
            }
            return default(DeviceInfo);
        }

        /// <summary>
        /// 获取控制板序列号
        /// </summary>
        /// <returns></returns>
        public string ReadSerialNum()
        {
            FatCommandWrapper wrapper = null;
            try
            {
                if (!OpenDevice())
                {
                    OnMeasureError(new MeasureErrorArgs(MeasureErrorCode.DeviceBusy));
                    return "";
                }
                wrapper = new FatCommandWrapper(Device);
                if (Connect(wrapper))
                {
                    // Only the SerialNumber text of the queried kit is returned; open failures,
                    // connect failures and exceptions all yield an empty string.
                    return wrapper.QueryDeviceSerialNo().SerialNumber;
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine(err);
            }
            finally
            {
                if (wrapper != null)
                {
                    Disconnect(wrapper);
                }
                CloseDevice();
            }
            return "";
        }

        /// <summary>
        /// 设置控制板的序列号
        /// </summary>
        /// <param name="serialNum"></param>
        /// <returns></returns>
        public string WriteSerialNum(string serialNum)
        {
            FatCommandWrapper wrapper = null;
            try
            {
                if (!OpenDevice())
                {
                    OnMeasureError(new MeasureErrorArgs(MeasureErrorCode.DeviceBusy));
                    return "";
                }
                wrapper = new FatCommandWrapper(Device);
                if (Connect(wrapper))
                {
                    // After writing, the serial number is read back from the device, so the
                    // returned string is what the device now holds rather than the input.
                    SerialNoKit kit = new SerialNoKit(serialNum);
                    wrapper.WriteDeviceSeriaoNo(kit);
                    SerialNoKit writtenKit = wrapper.QueryDeviceSerialNo();
                    // The session is released before returning; the finally block then calls
                    // Disconnect and CloseDevice again, and each of them catches its own
                    // exceptions.
                    Disconnect(wrapper);
                    CloseDevice();
                    return writtenKit.SerialNumber;
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine(err);
            }
            finally
            {
                if (wrapper != null)
                {
                    Disconnect(wrapper);
                }
                CloseDevice();
            }
            return "";
        }

        /// <summary>
        /// 读取历史数据
        /// </summary>
        /// <param name="historyID"></param>
        /// <returns></returns>
        public HistoryData ReadHistoryData(int historyID)
        {
            FatCommandWrapper wrapper = null;
            try
            {
                if (!GetCommandWarpper(out wrapper))
                {
                    return null;
                }
                if (Connect(wrapper))
                {
                    // Maps the device record onto HistoryData: age, gender, height, weight and
                    // user ID come from the nested UserInfo, while measure time and fat ratio come
                    // from the record itself.
                    DeviceHistoryInfo info = wrapper.ReadHistoryData(historyID);
                    HistoryData data = new HistoryData();
                    data.Age = info.UserInfo.UserAge;
                    data.Gander = info.UserInfo.UserGender;
                    data.Height = info.UserInfo.UserStature;
                    data.Weight = info.UserInfo.UserWeight;
                    data.Date = info.MeasureTime;
                    data.Number = info.UserInfo.UserID;
                    data.Fat = info.FatRatio;
                    return data;
                }
            }
            catch (FitnessNACKException err)
            {
                // Only FitnessNACKException is caught here; any other exception reaches the caller
                // after the finally block has disconnected and closed the device.
                Trace.WriteLine(err);
            }
            finally
            {
                if (wrapper != null)
                {
                    Disconnect(wrapper);
                }
                CloseDevice();
            }
            return null;
        }
    }
}
