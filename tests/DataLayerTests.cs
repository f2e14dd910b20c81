/*
 * Checks the data layer against a freshly reset database: xUnit builds a new instance for each
 * test, so the constructor's TestDatabase.Fresh() runs before every one. Covers listing
 * measurements per user, plan states, committed and rolled-back plugin rows, and the lookup of
 * health and water standards.
 */
using System;
using System.Linq;
using Fitness.Model;
using Xunit;

namespace Fitness.Tests
{
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            TestDatabase.Fresh();
        }

        private static Users NewUser(string code)
        {
            return new Users { guid = Guid.NewGuid(), code = code, name = code, Gender = 0, age = 31, Weight = 58.5, Height = 163, waist = 70, hip = 92, createdate = new DateTime(2024, 5, 6, 7, 8, 9), isprotected = true, drawfp = true, styleName = "Blue", leftChart = "Weight", rightChart = "FP" };
        }

        [Fact]
        public void MeasurementsAreListedForTheirOwnUserOnly()
        {
            Guid one = Guid.NewGuid(), other = Guid.NewGuid();
            foreach (var user in new[] { one, one, other })
            {
                // Three rows are added, two for the first user, so GetList for that user must
                // return exactly those two.
                Assert.True(Fitness.BLL.HealthData.Add(new HealthData { guid = Guid.NewGuid(), userguid = user, age = 30, weight = 60, height = 170, fp = 21.5, bmi = 20.76, createdate = DateTime.Now }));
            }
            var list = Fitness.BLL.HealthData.GetList(one);
            Assert.Equal(2, list.Count);
            Assert.All(list, d => Assert.Equal(one, d.userguid));
            // Every row carries fp 21.5, so this checks only that a row of that user is found.
            Assert.Equal(21.5, Fitness.BLL.HealthData.GetLastModel(one).fp);
        }

        [Fact]
        public void PlanStatesFollowWeightsAndDates()
        {
            Guid user = Guid.NewGuid();
            // All three plans start at state 1: one has reached 69.5 against a target of 70 from
            // 80, one ended yesterday at 52 short of 55, one runs from today at 75 toward 70.
            HealthPlan reached = new HealthPlan { guid = Guid.NewGuid(), name = "减重", userguid = user, beginweight = 80, currentweight = 69.5, endweight = 70, begindate = DateTime.Today.AddDays(-10), enddate = DateTime.Today.AddDays(10), createdate = DateTime.Now, state = 1 };
            HealthPlan expired = new HealthPlan { guid = Guid.NewGuid(), name = "增重", userguid = user, beginweight = 50, currentweight = 52, endweight = 55, begindate = DateTime.Today.AddDays(-30), enddate = DateTime.Today.AddDays(-1), createdate = DateTime.Now, state = 1 };
            HealthPlan running = new HealthPlan { guid = Guid.NewGuid(), name = "进行", userguid = user, beginweight = 80, currentweight = 75, endweight = 70, begindate = DateTime.Today, enddate = DateTime.Today.AddDays(30), createdate = DateTime.Now, state = 1 };
            Assert.True(Fitness.BLL.HealthPlan.Add(reached) && Fitness.BLL.HealthPlan.Add(expired) && Fitness.BLL.HealthPlan.Add(running));

            Fitness.BLL.HealthPlan.UpdatePlanState(user);

            // UpdatePlanState must mark the reached plan 2 and complete, the expired one 3, and
            // leave the running one at 1.
            Assert.Equal(2, Fitness.BLL.HealthPlan.GetModel(reached.guid).state);
            Assert.True(Fitness.BLL.HealthPlan.GetModel(reached.guid).iscomplete);
            Assert.Equal(3, Fitness.BLL.HealthPlan.GetModel(expired.guid).state);
            Assert.Equal(1, Fitness.BLL.HealthPlan.GetModel(running.guid).state);
        }

        [Fact]
        public void PluginsConfigRowsAreKeptOnCommitAndDroppedOnRollback()
        {
            Assert.True(Fitness.BLL.PluginsConfig.BeginTransaction());
            Assert.True(Fitness.BLL.PluginsConfig.Add(new PluginsConfig { PluginsID = Guid.NewGuid(), AssemblyName = "A.dll", PluginsName = "Kept", SequenceID = 2 }));
            Assert.True(Fitness.BLL.PluginsConfig.Commit());

            Assert.True(Fitness.BLL.PluginsConfig.BeginTransaction());
            Assert.True(Fitness.BLL.PluginsConfig.Add(new PluginsConfig { PluginsID = Guid.NewGuid(), AssemblyName = "A.dll", PluginsName = "Dropped", SequenceID = 3 }));
            Assert.True(Fitness.BLL.PluginsConfig.Rollback());

            // GetList takes a where-clause; only the committed row may be found.
            var rows = Fitness.BLL.PluginsConfig.GetList("AssemblyName='A.dll'");
            Assert.Equal(new[] { "Kept" }, rows.Select(r => r.PluginsName));
        }

        [Fact]
        public void AStandardIsTheRangeAValueFallsInJustInsideOrJustOutside()
        {
            // 24.9 and 25.1 straddle the bmi boundary, so each falls in a different range.
            Assert.Equal("正常", Fitness.BLL.HealthStandard.GetModel("bmi", 24.9).title);
            Assert.Equal("超重", Fitness.BLL.HealthStandard.GetModel("bmi", 25.1).title);
            // water: 75 - 0.75 * fp up to 17 years, 73.2 - 0.732 * fp from 18
            Assert.Equal(60f, Fitness.BLL.WaterStandard.GetWater(17, 1, 20), 2);
            Assert.Equal(58.56f, Fitness.BLL.WaterStandard.GetWater(18, 1, 20), 2);
        }
    }
}
