/*
 * Declares data access for health diary entries keyed by Guid. Besides the single-record methods,
 * one GetModel overload finds an entry by user Guid and creation date, and GetList can take a user
 * Guid.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// HealthDiary 表的数据访问接口
    /// </summary>
    public interface IHealthDiary
    {
        bool Exists(Guid guid);

        bool Add(Fitness.Model.HealthDiary entity);

        bool Update(Fitness.Model.HealthDiary entity);

        bool Delete(Guid guid);

        Fitness.Model.HealthDiary GetModel(Guid guid);

        Fitness.Model.HealthDiary GetModel(Guid userguid, DateTime createdate);

        List<Fitness.Model.HealthDiary> GetList(string strWhere);

        List<Fitness.Model.HealthDiary> GetList(Guid userGuid);
    }
}
