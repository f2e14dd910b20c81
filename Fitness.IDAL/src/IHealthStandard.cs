/*
 * Declares data access for health standard records keyed by Guid, plus a set of GetModel lookups
 * by a value type string. Each overload adds gender, then age, to the same value type, and each
 * form exists both with and without a current value to match against. Callers pick the overload by
 * how much they know about the user.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// HealthStandard 表的数据访问接口
    /// </summary>
    public interface IHealthStandard
    {
        bool Exists(Guid guid);

        bool Add(Fitness.Model.HealthStandard entity);

        bool Update(Fitness.Model.HealthStandard entity);

        bool Delete(Guid guid);

        Fitness.Model.HealthStandard GetModel(Guid guid);

        List<Fitness.Model.HealthStandard> GetList(string strWhere);

        Fitness.Model.HealthStandard GetModel(string valuetype, double currentValue);

        Fitness.Model.HealthStandard GetModel(string valuetype, int gender, double currentValue);

        Fitness.Model.HealthStandard GetModel(string valuetype, int gender, int age, double currentValue);

        Fitness.Model.HealthStandard GetModel(string valuetype);

        Fitness.Model.HealthStandard GetModel(string valuetype, int gender);

        Fitness.Model.HealthStandard GetModel(string valuetype, int gender, int age);
    }
}
