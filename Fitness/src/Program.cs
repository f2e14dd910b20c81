/*
 * Runs a Windows Forms fitness application as a single instance, handing focus to any other
 * running process with the same name and quitting instead. Startup sets up error and exit handling
 * and trace logging, then loads visual themes from the Style folder on a background thread while
 * the system configuration and current user load on the main thread. Config loading then starts a
 * second thread that retries fetching today's weather for the user's city. These steps share state
 * through the static CommonData fields; CommonData.UserInfo must be set before the weather thread
 * reads its city code. On exit the IsExit flag stops the weather retries and the exit handler
 * waits for that thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using Fitness.Utility;
using Fitness.Design;
using Fitness.Module;
using System.Xml;
using Framework.Utility;
using Framework.Core;
using System.Diagnostics;
using System.Drawing;
using Fitness.Module.Weather;
using System.Threading;
using Fitness.BLL;
using Fitness.Model;
using System.Linq;

namespace Fitness
{
    internal static class Program
    {
        /// <summary>
        /// Passed to ShowWindowAsync as the Win32 SW_SHOWNORMAL command, which shows the other
        /// instance's window and restores it if minimized.
        /// </summary>
        private const int WS_SHOWNORMAL = 1;
        /// <summary>
        /// Created and started at the end of LoadSysConfig, and joined by
        /// Application_ApplicationExit.
        /// </summary>
        private static Thread WeatherThread;
        /// <summary>
        /// Backing field for the lazily created Weather property.
        /// </summary>
        private static WeatherServices _weather;
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // A second launch creates no window and returns here, after the earlier instance has
            // been brought to the front.
            if (IsPreviousAppRunning())
            {
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += Application_ThreadException;
            Application.ApplicationExit += Application_ApplicationExit;
            // Trace output, including every exception caught and traced below, also goes to a
            // listener given the executable's path plus ".log", such as Fitness.exe.log.
            Trace.Listeners.Add(new DebugTracer(Application.ExecutablePath + ".log"));
            // Theme loading runs alongside RegComponents' successor steps: the thread starts only
            // after component registration and then overlaps LoadSysConfig and main form creation.
            Thread th = new Thread(LoadStyles);
            FrameworkServices.RegComponents();
            
            th.Start();
            LoadSysConfig();
            
            Form form = FitnessPlugins.MainForm;
            Application.Run(form);
        }
        
        /// <summary>
        /// Matches processes by name and takes the first one whose Id differs from the current
        /// process; returns true only after asking that process's main window to show and take the
        /// foreground.
        /// </summary>
        public static bool IsPreviousAppRunning()
        {
            Process thisProcess = Process.GetCurrentProcess();
            Process[] collection = Process.GetProcessesByName(thisProcess.ProcessName);
            Process target = Array.Find(collection, item => item.ProcessName == thisProcess.ProcessName && item.Id != thisProcess.Id);
            if (target != null)
            {
                ShowWindowAsync(target.MainWindowHandle, WS_SHOWNORMAL);
                SetForegroundWindow(target.MainWindowHandle);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the serial number of disk 0 into Common.MachineCode, and only then calls Set on
        /// Common.AutoReset, so whatever it releases sees the stored value.
        /// </summary>
        public static void MachineCodeProc()
        {
            Common.MachineCode = AtapiDevice.GetHddInfo(0).SerialNumber;
            Common.AutoReset.Set();
        }

        /// <summary>
        /// Each subfolder of Style under the startup folder becomes one Style registered under the
        /// folder name. An exception stops the remaining folders; themes added before it stay
        /// registered.
        /// </summary>
        private static void LoadStyles()
        {
            try
            {
                CommonData.BtnStyle = new ButtonStyle();
                CommonData.StyleManager = new StyleManager();
                Style s;
                string keyname = "默认风格";
                string extension = "";
                string[] folders = Directory.GetDirectories(Path.Combine(Application.StartupPath, "Style"));
                foreach (string folder in folders)
                {
                    s = new Style();
                    // The theme key is the folder name after the last directory separator, such as
                    // Style\Blue giving Blue.
                    keyname = folder.Substring(folder.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    string[] files = Directory.GetFiles(folder);
                    foreach (string file in files)
                    {
                        extension = Path.GetExtension(file);
                        // The extension is lower-cased before comparing, so ".XML" files are also
                        // parsed as settings.
                        if (extension.ToLower() == ".xml")
                        {
                            AddStyle(s, file);
                        }
                        else
                        {
                            // Other files are keyed by name without extension and stored as a
                            // relative path, e.g. Style\Blue\bg.png gives key "bg" and path
                            // "Style\Blue\bg.png". Replace removes every occurrence of the
                            // extension text in the name.
                            s.AddStyle(extension.Length == 0 ? Path.GetFileName(file) : Path.GetFileName(file).Replace(extension, ""), Path.Combine(string.Format("Style\\{0}",keyname), Path.GetFileName(file)));
                        }
                    }
                    CommonData.StyleManager.AddStyle(keyname, s);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Reads the ValueStyle, ButtonsStyle, MainStyle and OtherStyle sections in that order. A
        /// missing section or a missing child attribute throws and is traced, so values added from
        /// earlier sections are kept and later sections are skipped.
        /// </summary>
        private static void AddStyle(Style s, string xmlFile)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(xmlFile);
                string xpath = "Settings/ValueStyle";
                XmlNode xfather = doc.SelectSingleNode(xpath);
                string value = "0";
                string keyname = "";
                // Two-level section: each key is "group.item" from the Name attributes, and the
                // value is the item's raw Value string. If either Name is absent, the key built
                // last is reused ("" on the first item).
                foreach (XmlNode node in xfather.ChildNodes)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        value = child.Attributes["Value"].Value;
                        if (node.Attributes["Name"] != null && child.Attributes["Name"] != null)
                        {
                            keyname = string.Format("{0}.{1}", node.Attributes["Name"].Value, child.Attributes["Name"].Value);
                        }
                        s.AddStyleValue(keyname, value);
                    }
                }
                xpath = "Settings/ButtonsStyle";
                xfather = doc.SelectSingleNode(xpath);
                // Reset so a button entry without names does not reuse the last ValueStyle key.
                keyname = "";
                int a, r, g, b;
                Color color;
                foreach (XmlNode node in xfather.ChildNodes)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        // A channel that is present but not an integer falls back to the default
                        // 70, 70, 130, 206 (A, R, G, B). Color.FromArgb throws for values outside
                        // 0–255, which ends the whole file.
                        if (!int.TryParse(child.Attributes["A"].Value, out a))
                        {
                            a = 70;
                        }
                        if (!int.TryParse(child.Attributes["R"].Value, out r))
                        {
                            r = 70;
                        }
                        if (!int.TryParse(child.Attributes["G"].Value, out g))
                        {
                            g = 130;
                        }
                        if (!int.TryParse(child.Attributes["B"].Value, out b))
                        {
                            b = 206;
                        }
                        color = Color.FromArgb(a,r,g,b);
                        if (node.Attributes["Name"] != null && child.Attributes["Name"] != null)
                        {
                            keyname = string.Format("{0}.{1}", node.Attributes["Name"].Value, child.Attributes["Name"].Value);
                        }
                        s.AddStyle(keyname, color);
                    }
                }
                // One-level section keyed by the node's own Name. The key is not reset here, so a
                // nameless node reuses the last ButtonsStyle key.
                xpath = "Settings/MainStyle";
                xfather = doc.SelectSingleNode(xpath);
                foreach (XmlNode node in xfather.ChildNodes)
                {
                    if (!int.TryParse(node.Attributes["A"].Value, out a))
                    {
                        a = 70;
                    }
                    if (!int.TryParse(node.Attributes["R"].Value, out r))
                    {
                        r = 70;
                    }
                    if (!int.TryParse(node.Attributes["G"].Value, out g))
                    {
                        g = 130;
                    }
                    if (!int.TryParse(node.Attributes["B"].Value, out b))
                    {
                        b = 206;
                    }
                    color = Color.FromArgb(a, r, g, b);
                    if (node.Attributes["Name"] != null)
                    {
                        keyname = node.Attributes["Name"].Value;
                    }
                    s.AddStyle(keyname, color);
                }
                // Same layout as ButtonsStyle, but unparsable channels default to 255, giving
                // opaque white.
                xpath = "Settings/OtherStyle";
                xfather = doc.SelectSingleNode(xpath);
                foreach (XmlNode node in xfather.ChildNodes)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (!int.TryParse(child.Attributes["A"].Value, out a))
                        {
                            a = 255;
                        }
                        if (!int.TryParse(child.Attributes["R"].Value, out r))
                        {
                            r = 255;
                        }
                        if (!int.TryParse(child.Attributes["G"].Value, out g))
                        {
                            g = 255;
                        }
                        if (!int.TryParse(child.Attributes["B"].Value, out b))
                        {
                            b = 255;
                        }
                        color = Color.FromArgb(a, r, g, b);
                        if (node.Attributes["Name"] !=null && child.Attributes["Name"] !=null)
                        {
                            keyname = string.Format("{0}.{1}", node.Attributes["Name"].Value, child.Attributes["Name"].Value);
                        }
                        s.AddStyle(keyname, color);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Maps every SysConfigEnum value to the enabled config row whose keyname equals the enum
        /// name ignoring case. Find yields null when none matches, so each enum value gets an entry
        /// even without a row. It then chooses the current user and looks up the administrator.
        /// </summary>
        private static void LoadSysConfig()
        {
            try
            {
                List<Fitness.Model.SystemConfig> configs = Fitness.BLL.SystemConfig.GetList();
                var enums = Enum.GetValues(typeof(SysConfigEnum));
                foreach (SysConfigEnum item in enums)
                {
                    SysConfigEnum eValue = item;
                    CommonData.SysConfig.Add(item, configs.Find(item0 => item0.keyname.ToLower().Equals(eValue.ToString().ToLower()) && item0.enabled));
                }
                //load the login user
                Fitness.Model.Users u = LoadLastLoginUser(CommonData.SysConfig[SysConfigEnum.LastLoginUser]);
                // Without a usable last-login entry, the user stored under the empty Guid is
                // tried.
                if (u == null)
                {
                    u = Fitness.BLL.Users.GetModel(Guid.Empty);
                }
                // With neither user found, a guest account is built in memory and saved; if saving
                // fails it is only traced, and the unsaved guest is still used.
                if (u==null)
                {
                    u = new Fitness.Model.Users();
                    u.code = "访客";
                    u.name = "访客";
                    u.isguest = true;
                    u.headimage = "Images\\Head\\default.png";
                    u.styleName = "Blue";
                    u.leftChart = ChartType.Weight.ToString();
                    u.rightChart = ChartType.FP.ToString();
                    u.memo = "以该用户身份使用软件时不会记录相关的测量结果，并且软件的功能会受到一定限制。";
                    bool success = Fitness.BLL.Users.Add(u);
                    if (!success)
                    {
                        Trace.WriteLine("Add guest account is failed.");
                    }
                }
                if (u!=null)
                {
                    CommonData.UserInfo = u;
                }
                // The administrator record is fetched by a fixed Guid.
                CommonData.AdminInfo = Fitness.BLL.Users.GetModel(new Guid("{11111111-1111-1111-1111-111111111111}"));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // Started outside the try, so weather loading begins even when config or user loading
            // threw.
            WeatherThread = new Thread(LoadTodayWeather);
            WeatherThread.Start();
        }

        /// <summary>
        /// Returns null when the LastLoginUser entry is missing. A value that is not a valid Guid
        /// throws, and LoadSysConfig's catch then skips the user fallbacks and the admin lookup.
        /// </summary>
        private static Fitness.Model.Users LoadLastLoginUser(Fitness.Model.SystemConfig config)
        {
            if (config == null)
            {
                return null;
            }
            return Fitness.BLL.Users.GetModel(new Guid(config.value));
        }

        /// <summary>
        /// Created on first use without locking; in this code only the weather thread reads it.
        /// </summary>
        private static WeatherServices Weather
        {
            get
            {
                if (_weather == null)
                {
                    _weather = new WeatherServices();
                }
                return _weather;
            }
        }

        /// <summary>
        /// Makes up to 18 fetch attempts (repeatCount 0 through 17) with about 10 s between them
        /// (100 sleeps of 100 ms). IsExit is checked every 100 ms, so exit stops the wait quickly.
        /// On giving up, TodayWeather is left unset. A detail already valid on entry skips the
        /// loop.
        /// </summary>
        static void LoadTodayWeather()
        {
            try
            {
                int repeatCount = 0;
                int second = 0;
                while(CommonData.TodayWeatherDetail == null || !CommonData.TodayWeatherDetail.IsValid)
                {
                    if (repeatCount == 18 || IsExit)
                    {
                        return;
                    }
                    CommonData.TodayWeatherDetail = new WeatherDetail(Weather.getWeather(CommonData.UserInfo.citycode.ToString(), ""));
                    if (CommonData.TodayWeatherDetail.IsValid)
                    {
                        break;
                    }
                    second = 0;
                    while(second < 100 && !IsExit)
                    {
                        second++;
                        Thread.Sleep(100);
                    }
                    repeatCount++;
                }
                // Packs the first image, second image and description into one "|"-separated
                // string for SimpleWeather.
                CommonData.TodayWeather = new SimpleWeather(string.Format("{0}|{1}|{2}", CommonData.TodayWeatherDetail.Today.ImageFrom, 
                    CommonData.TodayWeatherDetail.Today.ImageTo, 
                    CommonData.TodayWeatherDetail.Today.Description));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Written by the exit handler and polled by the weather thread between sleeps and
        /// attempts.
        /// </summary>
        static bool IsExit = false;

        /// <summary>
        /// Sets the flag before Join, so the weather thread leaves its wait. Join then blocks only
        /// for the current sleep step or a fetch in progress. Any exception here is ignored.
        /// </summary>
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            try
            {
                IsExit = true;
                WeatherThread.Join();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handling this event keeps unhandled UI-thread exceptions from showing the default error
        /// dialog. They are only traced, and the application keeps running.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Trace.WriteLine("程序未捕获异常");
            Trace.WriteLine(e.Exception);
        }
    }
}
