/*
 * Exposes water standard records through static methods that forward to one data-access object,
 * and computes a water value from a matching standard. That object is obtained from a lazily
 * created factory while the class initializes, and every lookup, list and change method uses it.
 * GetWater finds the standard for an age and gender pair and applies a linear formula to fp,
 * returning 0 when no record matches or an exception occurs.
 */
using System;
using System.Collections.Generic;
using Fitness.IDAL;
using Fitness.DAL.Factory;
using Fitness.Model;
using System.Diagnostics;

namespace Fitness.BLL
{
    public class WaterStandard
    {

        #region 私有方法

        private static DataAccess _factory;
        /// <summary>
        /// Builds the factory on first read and returns that same instance on later reads.
        /// </summary>
        private static DataAccess Factory
        {
            get
            {
                if (_factory == null)
                {
                    _factory = new DataAccess();
                }

                return _factory;
            }
        }

        #endregion

        #region 数据访问
        /// <summary>
        /// Runs during static initialization after _factory defaults to null, so the Factory getter
        /// creates the factory here and all methods share this instance.
        /// </summary>
        private static readonly IWaterStandard dal = Factory.CreateInstance<IWaterStandard>();
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static bool Exists(Guid guid)
        {
            return dal.Exists(guid);
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static bool Add(Fitness.Model.WaterStandard entity)
        {
            return dal.Add(entity);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static bool Update(Fitness.Model.WaterStandard entity)
        {
            return dal.Update(entity);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static bool Delete(Guid guid)
        {
            return dal.Delete(guid);
        }
        /// <summary>
        /// 获得数据实体
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static Fitness.Model.WaterStandard GetModel(Guid guid)
        {
            return dal.GetModel(guid);
        }
        /// <summary>
        /// 获得数据实体
        /// </summary>
        /// <param name="age"></param>
        /// <param name="gender"></param>
        /// <returns></returns>
        public static Fitness.Model.WaterStandard GetModel(int age, int gender)
        {
            return dal.GetModel(age, gender);
        }
        /// <summary>
        /// 获得列表
        /// </summary>
        /// <returns></returns>
        public static List<Fitness.Model.WaterStandard> GetList()
        {
            // Forwards to the filtered overload with an empty condition.
            return GetList("");
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public static List<Fitness.Model.WaterStandard> GetList(string strWhere)
        {
            // strWhere is passed to the data layer unchanged.
            return dal.GetList(strWhere);
        }
        #endregion

        /// <summary>
        /// 获取计算数值
        /// </summary>
        /// <returns></returns>
        public static float GetWater(int age, int gender, double fp)
        {
            try
            {
                // Selects the standard whose record matches both age and gender.
                Fitness.Model.WaterStandard Standard1 = WaterStandard.GetModel(age, gender);
                if (Standard1 != null)
                {
                    // For example, fp 60 with Standard 0.5 and BValue 3 gives 60 * 0.5 + 3 = 33.
                    // The sum is rounded to two decimals before narrowing to float.
                    return (float)Math.Round(fp * (double)Standard1.Standard + (double)Standard1.BValue, 2);
                }
            }
            catch (Exception exception)
            {
                // Lookup or conversion failures are only traced, and control falls through to the
                // zero result.
                Trace.WriteLine(exception);
            }
            // A result of 0 covers both a missing standard and a caught exception.
            return 0f;
        }
    }
}
