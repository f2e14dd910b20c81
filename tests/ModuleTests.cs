/*
 * Exercises the weather, chart and report modules without the main window. Each test starts from a
 * reset database with the user stored under Guid.Empty as CommonData.UserInfo, adds health rows
 * through Measured, and then checks what the module built. StandIns launches the python weather
 * server from the stubs folder at most once per process, and the weather test needs it answering
 * on port 8731.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Fitness.Model;
using Fitness.Module;
using Fitness.Module.Report;
using Fitness.Module.Weather;
using Fitness.Utility;
using Xunit;
using ZedGraph;

namespace Fitness.Tests
{
    public class ModuleTests
    {
        public ModuleTests()
        {
            TestDatabase.Fresh();
            CommonData.UserInfo = Fitness.BLL.Users.GetModel(Guid.Empty);
        }

        internal static void Measured(Guid user, DateTime when, double weight, double fp)
        {
            // Height is fixed at 170, so the BMI divisor 2.89 is 1.70 squared: 70 kg gives 24.22.
            // The calling test fails if the store refuses the row.
            Assert.True(Fitness.BLL.HealthData.Add(new HealthData { guid = Guid.NewGuid(), userguid = user, age = 30, weight = weight, height = 170, waist = 80, hip = 95, fp = fp, bmi = Math.Round(weight / 2.89, 2), whr = 0.84, createdate = when }));
        }

        [Fact]
        public void AnUnknownCityGivesNoWeather()
        {
            StandIns.StartWeatherServer();
            // City code 999 gets an answer from which the built detail must report itself not
            // valid.
            Assert.False(new WeatherDetail(new WeatherServices().getWeather("999", "")).IsValid);
        }

        [Fact]
        public void ATrendChartShowsTheUsersDailyAveragesInItsPeriod()
        {
            Guid me = CommonData.UserInfo.guid;
            Measured(me, DateTime.Today.AddDays(-2).AddHours(8), 70, 20);
            Measured(me, DateTime.Today.AddDays(-2).AddHours(9), 72, 22);
            // a day whose average is not whole, after a day whose average is
            Measured(me, DateTime.Today.AddDays(-1).AddHours(8), 72, 20);
            Measured(me, DateTime.Today.AddDays(-1).AddHours(9), 71, 21);
            Measured(me, DateTime.Today.AddHours(7), 69, 19);
            // Twenty days back is outside the week chart but inside the last-month chart, so only
            // the second assertion sees it.
            Measured(me, DateTime.Today.AddDays(-20), 80, 30);
            Measured(Guid.NewGuid(), DateTime.Today.AddHours(7), 50, 10);

            using (var chart = new ZedGraphControl())
            {
                ReportChart.CreateChart(new CreateChartArgs(chart, ChartType.Weight, DateType.Week, true, false, true, true, false, false, true));
                CurveItem curve = chart.GraphPane.CurveList.Single();
                // There is one point per day, oldest first: (70+72)/2 = 71, then (72+71)/2 = 71.5,
                // then today's single 69.
                Assert.Equal(new[] { 71.0, 71.5, 69.0 }, Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i].Y));

                ReportChart.CreateChart(new CreateChartArgs(chart, ChartType.FatPercents, DateType.LastMonth));
                // The last month adds the day twenty days back: 30, then (20+22)/2 = 21, (20+21)/2
                // = 20.5 and 19.
                Assert.Equal(new[] { 30.0, 21.0, 20.5, 19.0 }, Enumerable.Range(0, chart.GraphPane.CurveList[0].Points.Count).Select(i => chart.GraphPane.CurveList[0].Points[i].Y));
                Assert.Equal("脂肪率趋势", chart.GraphPane.Title.Text);
            }
        }

        [Fact]
        public void AnAnalysisLetsTheReportFillEveryTag()
        {
            Users user = CommonData.UserInfo;
            // The guest flag is cleared on the object CommonData.UserInfo holds, because the
            // Guid.Empty user is the guest.
            user.isguest = false;
            Measured(user.guid, DateTime.Now, 65, 23);
            Assert.True(Fitness.BLL.HealthPlan.Add(new HealthPlan { guid = Guid.NewGuid(), name = "减重", userguid = user.guid, beginweight = 70, currentweight = 65, endweight = 60, begindate = DateTime.Today, enddate = DateTime.Today.AddDays(30), createdate = DateTime.Now, state = 1 }));
            CommonData.MeasureInfo = new MeasureResult { FP = 23, BMI = 22.5, WHR = 0.84, Water = 56.4, Build = 1 };

            AnalyzeCompleteArgs done = null;
            var analyzer = new ReportAnalyzer();
            analyzer.AnalyzeCompleteEvent += (s, e) => done = e;
            // done is read as soon as BeginAnalyze returns, so the complete event must be raised
            // before that; otherwise done stays null and the next assertion throws.
            analyzer.BeginAnalyze();

            Assert.True(done.IsSuccess, done.Exception?.ToString());
            Assert.Equal("脂肪率偏胖，BMI正常", CommonData.ReportArgs.UserIssue.Title);
            Assert.True(CommonData.ReportArgs.IncludeMilestone);
            Assert.True(File.Exists(CommonData.ReportArgs.AnalysisChartPath));
            Assert.True(File.Exists(CommonData.ReportArgs.MilestonePath));

            string html = FitnessReportManager.LoadReport();
            // A leftover placeholder such as {Name} would mean a tag the analysis left unfilled.
            Assert.DoesNotMatch(new Regex(@"\{\w+\}"), html);
            Assert.Contains("脂肪率偏胖", html);
            Assert.Contains(CommonData.ReportArgs.MilestonePath, html);
        }
    }

    /// <summary>
    /// The stand-in servers from stubs/, started for the tests that need them.
    /// </summary>
    internal static class StandIns
    {
        private static Process weather;

        public static string StubsFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs"); }
        }

        public static void StartWeatherServer()
        {
            // Nothing is started if this process already started the server or something already
            // listens on the port, so repeated calls launch at most one process.
            if (weather != null || Listening(8731))
            {
                return;
            }
            weather = Process.Start(new ProcessStartInfo("python3", Path.Combine(StubsFolder, "weather_server.py") + " 8731") { UseShellExecute = false });
            AppDomain.CurrentDomain.DomainUnload += (s, e) => weather.Kill();
            // Polls up to 50 × 100 ms, about five seconds, and returns whether or not the port
            // opens.
            for (int i = 0; i < 50 && !Listening(8731); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// A TCP connection to the loopback port counts as listening, and only a SocketException
        /// counts as not.
        /// </summary>
        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
