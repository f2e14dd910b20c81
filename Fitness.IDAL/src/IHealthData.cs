/*
 * Declares data access for health measurement records keyed by Guid, with transaction methods and
 * GetList overloads for one user that narrow by date, by an AvgType, or by both. Callers decide
 * when BeginTransaction, Commit and Rollback wrap the other calls, because the interface itself
 * ties them to nothing.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// HealthData 表的数据访问接口
    /// </summary>
    public interface IHealthData
    {
        bool BeginTransaction();

        bool Commit();

        bool Rollback();

        bool Exists(Guid guid);

        bool Add(Fitness.Model.HealthData entity);

        bool Update(Fitness.Model.HealthData entity);

        bool Delete(Guid guid);

        Fitness.Model.HealthData GetModel(Guid guid);

        List<Fitness.Model.HealthData> GetList(string strWhere);

        Fitness.Model.HealthData GetLastModel(Guid guid);

        List<Fitness.Model.HealthData> GetList(Guid userGuid);

        List<Fitness.Model.HealthData> GetList(Guid userGuid, DateTime createdate);

        List<Fitness.Model.HealthData> GetList(Guid userGuid, Fitness.Model.AvgType type);

        List<Fitness.Model.HealthData> GetList(Guid userGuid, DateTime createDate, Fitness.Model.AvgType type);
    }
}
