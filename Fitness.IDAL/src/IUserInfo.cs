/*
 * Declares data access for user info records keyed by a UserID Guid. Its list queries return a
 * DataTable rather than typed models, and one overload takes a Top count, a filter and an ordering
 * string.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Fitness.IDAL
{
    /// <summary>
    /// UserInfo 表的数据访问接口
    /// </summary>
    public interface IUserInfo
    {
        bool Add(Fitness.Model.UserInfo model);

        bool Update(Fitness.Model.UserInfo model);

        bool Delete(Guid UserID);

        Fitness.Model.UserInfo GetModel(Guid UserID);

        DataTable GetList(string strWhere);

        DataTable GetData();

        DataTable GetList(int Top, string strWhere, string filedOrder);
    }
}
