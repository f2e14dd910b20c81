/*
 * Works with the current user's health plans and diary entries on top of the BLL.HealthPlan calls.
 * Most methods pass their arguments straight through. GetNewItem and UpdatePlanState read
 * CommonData.UserInfo, so a user must be signed in before they are called.
 */
using System;
using System.Collections.Generic;
using Fitness.Model;

namespace Fitness.Module.Plan
{
    /// <summary>
    /// 处理目标数据
    /// </summary>
    public class PlanModule
    {
        /// <summary>
        /// 加载目标数据
        /// </summary>
        /// <param name="userGuid"></param>
        /// <returns></returns>
        public List<HealthPlan> Load(Guid userGuid)
        {
            // The user is chosen by the argument, not by CommonData.UserInfo.
            return BLL.HealthPlan.GetList(userGuid);
        }

        /// <summary>
        /// 获取一个新的日志对象
        /// </summary>
        /// <returns></returns>
        public HealthDiary GetNewItem()
        {
            // The weather text stays empty when no weather was fetched or it is not valid.
            var weather = string.Empty;
            if (CommonData.TodayWeather != null && CommonData.TodayWeather.IsValid)
            {
                // Stored as three parts joined by "|", in the order ImageFrom, ImageTo,
                // Description. Anything that reads the diary weather has to split on this
                // separator.
                weather = string.Format("{0}|{1}|{2}", CommonData.TodayWeather.ImageFrom, CommonData.TodayWeather.ImageTo, CommonData.TodayWeather.Description);
            }
            // The diary starts empty, with a fresh guid and the current local time, and belongs to
            // the signed-in user. A null UserInfo throws here.
            HealthDiary diary = new HealthDiary()
            {
                guid = Guid.NewGuid(),
                isdelete = false,
                mood = string.Empty,
                moodId = 0,
                userguid = CommonData.UserInfo.guid,
                fistline = string.Empty,
                createdate = DateTime.Now,
                detail = string.Empty,
                weather = weather
            };
            return diary;
        }


        /// <summary>
        /// 添加一个目标
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool AddPlan(HealthPlan entity)
        {
            // Any guid the caller set is replaced before the save. The entity keeps the new guid
            // even when Add fails.
            entity.guid = Guid.NewGuid();
            return BLL.HealthPlan.Add(entity);
        }
        /// <summary>
        /// 更新一个目标
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdatePlan(HealthPlan entity)
        {
            return BLL.HealthPlan.Update(entity);
        }
        /// <summary>
        /// 删除Plan 
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public bool DeletePlan(Guid guid)
        {
            return BLL.HealthPlan.Delete(guid);
        }
        /// <summary>
        /// 更新所有计划的状态
        /// </summary>
        public void UpdatePlanState()
        {
            // Unlike the other methods, this one works on the signed-in user and not on a guid
            // argument.
            BLL.HealthPlan.UpdatePlanState(CommonData.UserInfo.guid);
        }
        /// <summary>
        /// 获取最后一个计划
        /// </summary>
        /// <param name="userGuid"></param>
        /// <returns></returns>
        public HealthPlan GetLastPlan(Guid userGuid)
        {
            return BLL.HealthPlan.GetLastPlan(userGuid);
        }
        /// <summary>
        /// 获取激活的计划
        /// </summary>
        /// <param name="userGuid"></param>
        /// <returns></returns>
        public HealthPlan GetActivationPlan(Guid userGuid)
        {
            return BLL.HealthPlan.GetActivationPlan(userGuid);
        }

    }
}
