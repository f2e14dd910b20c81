/*
 * Declares data access for food subcategory records. Each single-record method identifies a record
 * by a SubCategoryID and CategoryID pair, while GetList instead takes a filter string.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// FoodSubCategory 表的数据访问接口
    /// </summary>
    public interface IFoodSubCategory
    {
        bool Exists(int SubCategoryID, int CategoryID);

        bool Add(Fitness.Model.FoodSubCategory model);

        bool Update(Fitness.Model.FoodSubCategory model);

        bool Delete(int SubCategoryID, int CategoryID);

        Fitness.Model.FoodSubCategory GetModel(int SubCategoryID, int CategoryID);

        List<Fitness.Model.FoodSubCategory> GetList(string strWhere);
    }
}
