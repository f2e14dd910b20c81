/*
 * Declares data access for health plans keyed by Guid, with queries for one user's last plan and
 * activation plan. One Exists overload checks a name for a given user. PlanIsComplete takes no
 * arguments, and UpdatePlanState returns nothing and takes only a user Guid.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// HealthPlan 表的数据访问接口
    /// </summary>
    public interface IHealthPlan
    {
        bool Exists(Guid guid);

        bool Exists(Guid currentUser, string name);

        bool PlanIsComplete();

        bool Add(Fitness.Model.HealthPlan entity);

        bool Update(Fitness.Model.HealthPlan entity);

        bool Delete(Guid guid);

        Fitness.Model.HealthPlan GetModel(Guid guid);

        List<Fitness.Model.HealthPlan> GetList(string strWhere);

        List<Fitness.Model.HealthPlan> GetList(Guid userGuid);

        Fitness.Model.HealthPlan GetLastPlan(Guid userGuid);

        Fitness.Model.HealthPlan GetActivationPlan(Guid userGuid);

        void UpdatePlanState(Guid userGuid);
    }
}
