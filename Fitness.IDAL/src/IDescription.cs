/*
 * Declares data access for the Description table: lookups by guid, by a type and shape pair, or by
 * a type with two guids, plus add, update, delete and a list taking strWhere.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// Description 表的数据访问接口
    /// </summary>
    public interface IDescription
    {
        bool Exists(Guid guid);

        bool Add(Fitness.Model.Description entity);

        bool Update(Fitness.Model.Description entity);

        bool Delete(Guid guid);

        Fitness.Model.Description GetModel(Guid guid);

        Fitness.Model.Description GetModel(int type, int shape);

        Fitness.Model.Description GetModel(int type, Guid fpGuid, Guid bmiGuid);

        List<Fitness.Model.Description> GetList(string strWhere);
    }
}
