/*
 * Declares data access for users that can be found by Guid, by string code or by an int through
 * GetModelByNumber. It offers GetRecordCount, and filtered results come back either as typed
 * models or as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Fitness.IDAL
{
    /// <summary>
    /// Users 表的数据访问接口
    /// </summary>
    public interface IUsers
    {
        bool Exists(Guid guid);

        bool Exists(string code);

        bool Add(Fitness.Model.Users entity);

        bool Update(Fitness.Model.Users entity);

        bool Delete(Guid guid);

        Fitness.Model.Users GetModel(Guid guid);

        Fitness.Model.Users GetModel(string code);

        Fitness.Model.Users GetModelByNumber(int n);

        int GetRecordCount();

        List<Fitness.Model.Users> GetList(string strWhere);

        DataTable GetData(string strWhere);
    }
}
