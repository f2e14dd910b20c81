/*
 * Serves description records through static methods that forward to one IDescription data-access
 * object, created during type initialization, and return its result. Two lookups, by name and by
 * user Guid, are built here: each formats a where-clause string for dal.GetList and keeps the
 * first row returned. The remaining lookups, including two keyed by a numeric type plus either two
 * Guids or a shape value, are left entirely to the data layer.
 */
using System;
using System.Collections.Generic;
using Fitness.Model;
using Fitness.DAL;
using Fitness.DAL.Factory;
using Fitness.IDAL;
namespace Fitness.BLL
{
	/// <summary>
	///Description
	/// </summary>
	public class Description
	{
        /// <summary>
        /// The Factory named here is the private property below, which wins over the
        /// Fitness.DAL.Factory namespace in name lookup. This initializer is the property's only
        /// reader.
        /// </summary>
        private static readonly Fitness.IDAL.IDescription dal = Factory.CreateInstance<Fitness.IDAL.IDescription>();

        private static DataAccess _factory;
        /// <summary>
        /// Lazily builds one DataAccess and caches it. Because _factory has no initializer, the
        /// value set while dal is being created survives.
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
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(Guid guid)
		{
			return dal.Exists(guid);
			
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static bool Add(Fitness.Model.Description entity)
		{
			return dal.Add(entity);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static bool Update(Fitness.Model.Description entity)
		{
			return dal.Update(entity);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static bool Delete(Guid guid)
		{
			
			return dal.Delete(guid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static Fitness.Model.Description GetModel(Guid guid)
		{
			
			return dal.GetModel(guid);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static Fitness.Model.Description GetModelByName(string name)
        {
            // The name is embedded as a quoted SQL literal. A null name becomes an empty string
            // and each single quote is doubled, so a'b turns into the filter name='a''b'.
            List<Fitness.Model.Description> models = dal.GetList(string.Format("name='{0}'", (name ?? "").Replace("'", "''")));
            // Returns null both when the data layer gives no list and when the list is empty. When
            // several rows match, only the first is kept, in whatever order dal returns them.
            if (models != null)
            {
                if (models.Count > 0)
                {
                    return models[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static Fitness.Model.Description GetModelByUserGuid(Guid userguid)
        {
            // The Guid is written inside the quotes in its default hyphenated 36-character form. A
            // Guid string contains no quote characters, so no doubling step is needed here.
            List<Fitness.Model.Description> models = dal.GetList(string.Format("userguid='{0} '", userguid));
            if (models != null)
            {
                if (models.Count > 0)
                {
                    return models[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public static List<Fitness.Model.Description> GetList()
		{
			// Hands an empty filter string to GetList(string), so the data layer decides what an
			// empty condition selects.
			return GetList("");
		}
		/// <summary>
		/// 获得数据列表,strWhere 可以为null
		/// </summary>
        public static List<Fitness.Model.Description> GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		#endregion  BasicMethod

        /// <summary>
        /// Both overloads below select by the int type code together with other keys. What they
        /// return when nothing matches is decided only by dal.
        /// </summary>
        public static Fitness.Model.Description GetModel(int type, Guid fpGuid, Guid bmiGuid)
        {
            return dal.GetModel(type, fpGuid, bmiGuid);
        }

        public static Fitness.Model.Description GetModel(int type, int shape)
        {
            return dal.GetModel(type, shape);
        }

	}
}
