/*
 * Reads and writes user profile rows in the SQLite Users table, implementing IUsers through
 * SqlHelper and its shared SqlHelper.Connection. Each query binds its values through a
 * SQLiteParameter array, and most methods catch any exception, send it to Trace and return false
 * or null, so callers cannot tell a failure from a missing row. Rows are never removed: Delete
 * sets isdelete to 1, and Exists, Update, GetModel, GetData and GetRecordCount only see rows where
 * isdelete is 0. Every method that returns entities goes through ConvertItem, which turns one
 * DataRow into a model object. Update also copies the new weight into the user's open HealthPlan
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Fitness.IDAL;
using Fitness.Model;
using Fitness.DAL.SQLite.DbUtility;
using System.Data.SQLite;
using System.Diagnostics;

namespace Fitness.DAL.SQLite
{
    /// <summary>
    /// Holds no fields; each method builds its own parameters and runs on SqlHelper.Connection, so
    /// one instance can serve any number of calls.
    /// </summary>
    public class Users : IUsers
    {
        #region  BasicMethod
        /// <summary>
        /// 是否存在记录
        /// </summary>
        /// <param name="guid">Guid</param>
        /// <returns></returns>
        public bool Exists(Guid guid)
        {
            try
            {
                // Only a row that has not been soft-deleted counts, so a deleted user with this
                // guid makes the method return false.
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.Guid)};
                parameters[0].Value = guid;
                // ExecuteNonQueryValue runs the count query, and any value above zero means at
                // least one live row has this guid.
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, "SELECT count(*) FROM [Users] WHERE guid=@guid and isdelete=0", parameters) > 0;
            }
            catch (Exception ex)
            {
                // A database error is only logged and falls through to false, the same answer as
                // for a guid that is not there.
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// 是否存在记录
        /// </summary>
        /// <param name="code">编号</param>
        /// <returns></returns>
        public bool Exists(string code)
        {
            try
            {
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@code", DbType.String)};
                parameters[0].Value = code;
                // The code is matched with LIKE, not =, so % and _ in the argument act as SQLite
                // wildcards and ASCII letters match regardless of case; for example 'a%' matches
                // A001 and a123. GetModel(string) uses = instead, so Exists(code) can be true
                // while GetModel(code) returns null.
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, "SELECT count(*) FROM [Users] WHERE code like @code and isdelete=0", parameters) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns></returns>
        public bool Add(Fitness.Model.Users entity)
        {
            try
            {
                // The assignments below fill these parameters by index, so a new column needs its
                // parameter, its indexed assignment, its column name and its placeholder kept in
                // step; inserting one in the middle shifts every later index.
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.Guid,16),
					new SQLiteParameter("@code", DbType.String,20),
					new SQLiteParameter("@name", DbType.String,50),
					new SQLiteParameter("@gender", DbType.Int32,4),
					new SQLiteParameter("@age", DbType.Int32,4),
					new SQLiteParameter("@weight", DbType.Decimal,8),
					new SQLiteParameter("@height", DbType.Int32,4),
					new SQLiteParameter("@waist", DbType.Decimal,8),
					new SQLiteParameter("@hip", DbType.Decimal,8),
					new SQLiteParameter("@memo", DbType.String,250),
					new SQLiteParameter("@createdate", DbType.DateTime),
                    new SQLiteParameter("@isdelete", DbType.Boolean,1),
                    new SQLiteParameter("@password", DbType.String),
                    new SQLiteParameter("@isprotected", DbType.Boolean,1),
                    new SQLiteParameter("@citycode", DbType.Int32,4),                    
                    new SQLiteParameter("@drawbmi", DbType.Boolean,1),
                    new SQLiteParameter("@drawfp", DbType.Boolean,1),
                    new SQLiteParameter("@drawwhr", DbType.Boolean,1),
                    new SQLiteParameter("@drawweight", DbType.Boolean,1),
                    new SQLiteParameter("@bmilinecolor", DbType.String,20),
                    new SQLiteParameter("@fplinecolor", DbType.String,20),
                    new SQLiteParameter("@whrlinecolor", DbType.String, 20),
                    new SQLiteParameter("@weightlinecolor", DbType.String,20),
                    new SQLiteParameter("@headimage", DbType.String,250),
                    new SQLiteParameter("@isguest", DbType.Boolean,1),
                    new SQLiteParameter("@styleName", DbType.String,250),
                    new SQLiteParameter("@ShowMeasureInfo", DbType.Boolean,1),
                    new SQLiteParameter("@ActivityFactor", DbType.Decimal,8),
                    new SQLiteParameter("@Number", DbType.Int32,4),
                    new SQLiteParameter("@leftChart", DbType.String,10),
                    new SQLiteParameter("@rightChart", DbType.String,10),
                    new SQLiteParameter("@Phone", DbType.String, 100),
                    new SQLiteParameter("@Email", DbType.String,100)};
                // Indexes 0 to 30 follow the array order one for one. The guid comes from the
                // caller, since nothing here generates one, and it is the key that Update, Delete
                // and GetModel(Guid) look up.
                parameters[0].Value = entity.guid;
                parameters[1].Value = entity.code;
                parameters[2].Value = entity.name;
                parameters[3].Value = entity.Gender;
                parameters[4].Value = entity.age;
                parameters[5].Value = entity.Weight;
                parameters[6].Value = entity.Height;
                parameters[7].Value = entity.waist;
                parameters[8].Value = entity.hip;
                parameters[9].Value = entity.memo;
                parameters[10].Value = entity.createdate;
                // isdelete is taken from the entity, so an entity with isdelete true is stored
                // already hidden from every read in this class.
                parameters[11].Value = entity.isdelete;
                parameters[12].Value = entity.password;
                parameters[13].Value = entity.isprotected;
                parameters[14].Value = entity.citycode;
                parameters[15].Value = entity.drawbmi;
                parameters[16].Value = entity.drawfp;
                parameters[17].Value = entity.drawwhr;
                parameters[18].Value = entity.drawweight;
                parameters[19].Value = entity.bmilinecolor;
                parameters[20].Value = entity.fplinecolor;
                parameters[21].Value = entity.whrlinecolor;
                parameters[22].Value = entity.weightlinecolor;
                parameters[23].Value = entity.headimage;
                parameters[24].Value = entity.isguest;
                parameters[25].Value = entity.styleName;
                parameters[26].Value = entity.ShowMeasureInfo;
                parameters[27].Value = entity.ActivityFactor;
                parameters[28].Value = entity.Number;
                parameters[29].Value = entity.leftChart;
                parameters[30].Value = entity.rightChart;
                // The insert counts as done when ExecuteNonQuery yields a value above zero; if it
                // throws, the catch below turns that into false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "INSERT INTO [Users]([guid],[code],[name],[gender],[age],[weight],[height],[waist],[hip],[memo],[createdate],[isdelete],[password],[isprotected],[citycode],[drawbmi],[drawfp],[drawwhr],[drawweight],[bmilinecolor],[fplinecolor],[whrlinecolor],[weightlinecolor],[headimage],[isguest],[styleName],[ShowMeasureInfo],[ActivityFactor],[Number],[leftChart],[rightChart]) VALUES (@guid,@code,@name,@gender,@age,@weight,@height,@waist,@hip,@memo,@createdate,@isdelete,@password,@isprotected,@citycode,@drawbmi,@drawfp,@drawwhr,@drawweight,@bmilinecolor,@fplinecolor,@whrlinecolor,@weightlinecolor,@headimage,@isguest,@styleName,@ShowMeasureInfo,@ActivityFactor,@Number,@leftChart,@rightChart)", parameters) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <returns></returns>
        public bool Update(Fitness.Model.Users entity)
        {
            try
            {
                // Same layout and index order as in Add, so any column added there needs the same
                // change here.
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.Guid,16),
					new SQLiteParameter("@code", DbType.String,20),
					new SQLiteParameter("@name", DbType.String,50),
					new SQLiteParameter("@gender", DbType.Int32,4),
					new SQLiteParameter("@age", DbType.Int32,4),
					new SQLiteParameter("@weight", DbType.Decimal,8),
					new SQLiteParameter("@height", DbType.Int32,4),
					new SQLiteParameter("@waist", DbType.Decimal,8),
					new SQLiteParameter("@hip", DbType.Decimal,8),
					new SQLiteParameter("@memo", DbType.String,250),
					new SQLiteParameter("@createdate", DbType.DateTime),
                    new SQLiteParameter("@isdelete", DbType.Boolean,1),
                    new SQLiteParameter("@password", DbType.String),
                    new SQLiteParameter("@isprotected", DbType.Boolean,1),
                    new SQLiteParameter("@citycode", DbType.Int32,4),                    
                    new SQLiteParameter("@drawbmi", DbType.Boolean,1),
                    new SQLiteParameter("@drawfp", DbType.Boolean,1),
                    new SQLiteParameter("@drawwhr", DbType.Boolean,1),
                    new SQLiteParameter("@drawweight", DbType.Boolean,1),
                    new SQLiteParameter("@bmilinecolor", DbType.String,20),
                    new SQLiteParameter("@fplinecolor", DbType.String,20),
                    new SQLiteParameter("@whrlinecolor", DbType.String, 20),
                    new SQLiteParameter("@weightlinecolor", DbType.String,20),
                    new SQLiteParameter("@headimage", DbType.String,250),
                    new SQLiteParameter("@isguest", DbType.Boolean,1),
                    new SQLiteParameter("@styleName", DbType.String,250),
                    new SQLiteParameter("@ShowMeasureInfo", DbType.Boolean,1),
                    new SQLiteParameter("@ActivityFactor", DbType.Decimal,8),
                    new SQLiteParameter("@Number", DbType.Int32,4),
                    new SQLiteParameter("@leftChart", DbType.String,10),
                    new SQLiteParameter("@rightChart", DbType.String,10),
                    new SQLiteParameter("@Phone", DbType.String,100),
                    new SQLiteParameter("@Email", DbType.String,100)};
                // guid is used only in the WHERE clause; it picks the row and cannot itself be
                // changed through Update.
                parameters[0].Value = entity.guid;
                parameters[1].Value = entity.code;
                parameters[2].Value = entity.name;
                parameters[3].Value = entity.Gender;
                parameters[4].Value = entity.age;
                parameters[5].Value = entity.Weight;
                parameters[6].Value = entity.Height;
                parameters[7].Value = entity.waist;
                parameters[8].Value = entity.hip;
                parameters[9].Value = entity.memo;
                parameters[10].Value = entity.createdate;
                // @isdelete is bound but the SET clause leaves it out, so Update never deletes or
                // restores a row; only Delete changes that flag.
                parameters[11].Value = entity.isdelete;
                parameters[12].Value = entity.password;
                parameters[13].Value = entity.isprotected;
                parameters[14].Value = entity.citycode;
                parameters[15].Value = entity.drawbmi;
                parameters[16].Value = entity.drawfp;
                parameters[17].Value = entity.drawwhr;
                parameters[18].Value = entity.drawweight;
                parameters[19].Value = entity.bmilinecolor;
                parameters[20].Value = entity.fplinecolor;
                parameters[21].Value = entity.whrlinecolor;
                parameters[22].Value = entity.weightlinecolor;
                parameters[23].Value = entity.headimage;
                parameters[24].Value = entity.isguest;
                parameters[25].Value = entity.styleName;
                parameters[26].Value = entity.ShowMeasureInfo;
                parameters[27].Value = entity.ActivityFactor;
                parameters[28].Value = entity.Number;
                parameters[29].Value = entity.leftChart;
                parameters[30].Value = entity.rightChart;
                // Only live rows are matched, so a soft-deleted or unknown guid gives false and
                // the HealthPlan step below is skipped.
                bool b = SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "UPDATE [Users] SET [code] = @code,[name] = @name,[gender] = @gender,[age] = @age,[weight] = @weight,[height] = @height,[waist] = @waist,[hip] = @hip,[memo] = @memo,[createdate] = @createdate,[password]=@password,[isprotected]=@isprotected,[citycode]=@citycode,[drawbmi]=@drawbmi,[drawfp]=@drawfp,[drawwhr]=@drawwhr,[drawweight]=@drawweight,[bmilinecolor]=@bmilinecolor,[fplinecolor]=@fplinecolor,[whrlinecolor]=@whrlinecolor,[weightlinecolor]=@weightlinecolor,[headimage]=@headimage,[isguest]=@isguest,[styleName]=@styleName,[ShowMeasureInfo]=@ShowMeasureInfo,[ActivityFactor]=@ActivityFactor,[Number]=@Number,[leftChart]=@leftChart,[rightChart]=@rightChart WHERE guid=@guid and isdelete=0", parameters) > 0;
                if (b)                
                {
                    // After a successful user update, the new weight is copied into each
                    // HealthPlan row of this user whose iscomplete is 0, so open plans follow the
                    // latest weight while completed plans keep theirs. The result of this second
                    // statement is ignored: a user with no open plan still gets true.
                    SQLiteParameter[] p = {
					new SQLiteParameter("@userguid", DbType.Guid,16),
                    new SQLiteParameter("@currentweight", DbType.Decimal,8)};
                    p[0].Value = entity.guid;
                    p[1].Value = entity.Weight;
                    SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "UPDATE [HealthPlan] SET [currentweight] = @currentweight WHERE iscomplete=0 and userguid=@userguid", p);
                }
                return b;

            }
            catch (Exception ex)
            {
                // If the HealthPlan statement throws, the user row has already been written by the
                // first call, yet the method reports false.
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns></returns>
        public bool Delete(Guid guid)
        {
            try
            {
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.Guid)};
                parameters[0].Value = guid;
                // The row stays in the table with isdelete=1 and drops out of Exists, GetModel,
                // GetData, Update and GetRecordCount, so its code no longer counts in
                // Exists(code). The WHERE has no isdelete test, so deleting an already-deleted
                // guid matches that row again.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "UPDATE [Users] SET isdelete=1 WHERE guid=@guid", parameters) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Fitness.Model.Users GetModel(Guid guid)
        {
            try
            {
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.Guid)};
                parameters[0].Value = guid;
                // SELECT * supplies every column that ConvertItem reads by name; if several live
                // rows share the guid, only the first one returned is converted.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [Users] WHERE guid=@guid and isdelete=0", parameters);
                // No row gives null, and a row that ConvertItem cannot parse also gives null,
                // because ConvertItem returns null on any error.
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Fitness.Model.Users GetModel(string code)
        {
            try
            {
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@code", DbType.String)};
                parameters[0].Value = code;
                // Exact match with =, so % and _ are taken literally here, unlike the LIKE in
                // Exists(string); the first live row with this code is returned.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [Users] WHERE code=@code and isdelete=0", parameters);
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Fitness.Model.Users GetModelByNumber(int n)
        {
            try
            {
                SQLiteParameter[] parameters = {new SQLiteParameter("@Number", DbType.Int32) };
                parameters[0].Value = n;
                // Looks the user up by the Number column, the same column GetRecordCount walks
                // among live rows.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [Users] WHERE Number=@Number and isdelete=0", parameters);
                if(dt.Rows.Count>0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns></returns>
        public List<Fitness.Model.Users> GetList()
        {
            // An empty condition makes GetData add no extra filter, so this lists every live user
            // ordered by createdate.
            return GetList("");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetData(string strWhere)
        {
            // Builds the query text: isdelete=0 always applies, strWhere is appended as raw SQL
            // condition text after " and ", and rows come back sorted by createdate. For example
            // strWhere "gender=1" gives: select * from Users where (isdelete=0) and gender=1 order
            // by createdate. AND binds tighter than OR, so a condition using OR must come wrapped
            // in its own parentheses to keep the isdelete filter on every row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append("from Users where (isdelete=0)");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by createdate");
            // No try/catch here: an error in the query or in strWhere reaches the caller, while
            // GetList catches it.
            return SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.Users> GetList(string strWhere)
        {
            try
            {
                DataTable dt = GetData(strWhere);
                List<Fitness.Model.Users> list = new List<Fitness.Model.Users>();
                Fitness.Model.Users entity;
                // A row ConvertItem fails on comes back as null and is skipped rather than failing
                // the whole list, so the list can be shorter than the table result.
                foreach (DataRow dr in dt.Rows)
                {
                    entity = ConvertItem(dr);
                    if (entity != null)
                    {
                        list.Add(entity);
                    }
                }
                return list;            
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // null signals an error; a query that runs but matches nothing gives an empty list
            // instead.
            return null;
        }
        /// <summary>
        /// 取得记录数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount()
        {
            // Returns a value from the Number sequence, not a row count: it walks the live Numbers
            // in ascending order, expecting -1 first and one more after each match, and returns
            // the first expected value that differs. Example: -1,0,1,3 move n to 0, 1, 2; then 3
            // differs from 2 and 2 is returned. Numbers 0,1,2 return -1 at once, as does an empty
            // table, and a repeated value stops the walk early: -1,0,0 returns 1.
            DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "select Number from Users where isdelete=0 order by Number");
            int i = 0;
            int n = -1;
            foreach (DataRow dr in dt.Rows)
            {
                // A null Number turns into empty text through ToString, and int.Parse then throws
                // FormatException, which leaves this method because it has no catch.
                i = int.Parse(dr[0].ToString());
                if (i == n)
                {
                    n++;
                }
                else
                {
                    return n;
                }
            }
            return n;
        }

        /// <summary>
        /// 转换对像
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private Fitness.Model.Users ConvertItem(DataRow dr)
        {
            try
            {
                
                // A DBNull column becomes an empty string through ToString, so each IsNullOrEmpty
                // test below leaves the model's default in place for null columns instead of
                // parsing them.
                Fitness.Model.Users entity = new Fitness.Model.Users();
                if (!string.IsNullOrEmpty(dr["guid"].ToString()))
                {
                    entity.guid = new Guid(dr["guid"].ToString());
                }
                entity.code = dr["code"].ToString();
                entity.name = dr["name"].ToString();
                if (!string.IsNullOrEmpty(dr["gender"].ToString()))
                {
                    entity.Gender = int.Parse(dr["gender"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["age"].ToString()))
                {
                    entity.age = int.Parse(dr["age"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["weight"].ToString()))
                {
                    // Weight is bound as DbType.Decimal in Add and Update but read back here as
                    // double, by parsing its text form with the current culture.
                    entity.Weight = double.Parse(dr["weight"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["ActivityFactor"].ToString()))
                {
                    // ActivityFactor is parsed as float, so the model holds it with float
                    // precision only.
                    entity.ActivityFactor = float.Parse(dr["ActivityFactor"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["height"].ToString()))
                {
                    entity.Height = int.Parse(dr["height"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["waist"].ToString()))
                {
                    entity.waist = double.Parse(dr["waist"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["hip"].ToString()))
                {
                    entity.hip = double.Parse(dr["hip"].ToString());
                }
                entity.memo = dr["memo"].ToString();
                if (!string.IsNullOrEmpty(dr["createdate"].ToString()))
                {
                    // DateTime.Parse reads the text form of createdate with the current culture;
                    // text it cannot read throws and makes the whole row convert to null.
                    entity.createdate = DateTime.Parse(dr["createdate"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["isdelete"].ToString()))
                {
                    // bool.Parse accepts only True or False text, in any case and with surrounding
                    // spaces; a value whose text is anything else, such as 1, throws, and the
                    // whole row then converts to null.
                    entity.isdelete = bool.Parse(dr["isdelete"].ToString());
                }
                entity.password = dr["password"].ToString();
                if (!string.IsNullOrEmpty(dr["isprotected"].ToString()))
                {
                    entity.isprotected = bool.Parse(dr["isprotected"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["citycode"].ToString()))
                {
                    entity.citycode = int.Parse(dr["citycode"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["drawbmi"].ToString()))
                {
                    entity.drawbmi = bool.Parse(dr["drawbmi"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["drawfp"].ToString()))
                {
                    entity.drawfp = bool.Parse(dr["drawfp"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["drawwhr"].ToString()))
                {
                    entity.drawwhr = bool.Parse(dr["drawwhr"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["drawweight"].ToString()))
                {
                    entity.drawweight = bool.Parse(dr["drawweight"].ToString());
                }
                // Color, image and chart fields are copied as text without parsing; a null column
                // becomes an empty string, not null.
                entity.bmilinecolor = dr["bmilinecolor"].ToString();
                entity.fplinecolor = dr["fplinecolor"].ToString();
                entity.whrlinecolor = dr["whrlinecolor"].ToString();
                entity.weightlinecolor = dr["weightlinecolor"].ToString();
                entity.headimage = dr["headimage"].ToString();
                if (!string.IsNullOrEmpty(dr["isguest"].ToString()))
                {
                    entity.isguest = bool.Parse(dr["isguest"].ToString());
                }
                entity.leftChart = dr["leftChart"].ToString();
                entity.rightChart = dr["rightChart"].ToString();
                entity.styleName = dr["styleName"].ToString();
                if (!string.IsNullOrEmpty(dr["ShowMeasureInfo"].ToString()))
                {
                    entity.ShowMeasureInfo = bool.Parse(dr["ShowMeasureInfo"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["Number"].ToString()))
                {
                    // Number is the key that GetModelByNumber looks up and that GetRecordCount
                    // walks.
                    entity.Number = int.Parse(dr["Number"].ToString());
                }

                // Reached only when every column above was read and parsed.
                return entity;
            }
            catch (Exception ex)
            {
                // Any failure in any column, including a missing column name, is logged here and
                // gives null instead of a partly filled entity; GetList skips such rows and
                // GetModel returns null for them.
                Trace.WriteLine(ex);
            
            }
            return null;
        }
        #endregion  ExtensionMethod
    }
}
