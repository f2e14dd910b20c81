/*
 * Maps rows of the HealthStandard table in the SQLite database to Fitness.Model.HealthStandard
 * objects. It implements IHealthStandard with existence checks, inserts, updates, deletes, counts
 * and several lookups. Each method builds a SQLiteParameter array and runs its statement through
 * SqlHelper on the shared SqlHelper.Connection. Rows become entities through ConvertItem. The
 * lookups return the first matching row: by guid, by a value inside a row's minvalue to maxvalue
 * range, or by the row flagged IsStandard, narrowed by gender and age where those are given.
 * Errors are written to Trace and come back as false or null instead of being thrown, except in
 * GetRecordCount.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Diagnostics;
using System.Collections.Generic;
using Fitness.DAL.SQLite.DbUtility;
using Fitness.IDAL;
using Fitness.Model;
namespace Fitness.DAL.SQLite
{
    /// <summary>
    /// Holds no fields, so each call is independent; all state lives in the database reached
    /// through SqlHelper.Connection.
    /// </summary>
    public class HealthStandard : IHealthStandard
    {
        public bool Exists(Guid guid)
        {
            SQLiteParameter[] pars;
            try
            {
                pars = new SQLiteParameter[]
                {new SQLiteParameter("@guid", DbType.Guid)};
                pars[0].Value = guid;
                // The count(*) result is compared with zero, so duplicate guids still give true.
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, "SELECT count(*) FROM [HealthStandard] WHERE guid=@guid", pars) > 0;
            }
            catch (Exception ex)
            {
                // A failed query also ends in false, so callers cannot tell "absent" from "could
                // not check".
                Trace.WriteLine(ex);
            }
            return false;
        }
        public bool Add(Fitness.Model.HealthStandard entity)
        {
            SQLiteParameter[] pars;
            try
            {
                // The parameters are listed in the same order as the column list in the INSERT
                // below, and pars[0] to pars[9] are filled by that position.
                pars = new SQLiteParameter[]
			{
			 new SQLiteParameter("@guid", DbType.Guid, 16),
			 new SQLiteParameter("@gender", DbType.Int32, 4),
			 new SQLiteParameter("@minage", DbType.Int32, 4),
			 new SQLiteParameter("@maxage", DbType.Int32, 4),
			 new SQLiteParameter("@minvalue", DbType.Decimal,8),
			 new SQLiteParameter("@maxvalue", DbType.Decimal,8),
			 new SQLiteParameter("@valuetype", DbType.String, 3),
			 new SQLiteParameter("@title", DbType.String, 100),
			 new SQLiteParameter("@IsStandard", DbType.Boolean, 1),
			 new SQLiteParameter("@description", DbType.String, 50)};
                pars[0].Value = entity.guid;
                pars[1].Value = entity.gender;
                pars[2].Value = entity.minage;
                pars[3].Value = entity.maxage;
                pars[4].Value = entity.minvalue;
                pars[5].Value = entity.maxvalue;
                pars[6].Value = entity.valuetype;
                pars[7].Value = entity.title;
                pars[8].Value = entity.IsStandard;
                pars[9].Value = entity.description;
                // Returns true only when the driver reports at least one inserted row.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "INSERT INTO [HealthStandard]([guid],[gender],[minage],[maxage],[minvalue],[maxvalue],[valuetype],[title],[IsStandard],[description]) VALUES (@guid,@gender,@minage,@maxage,@minvalue,@maxvalue,@valuetype,@title,@IsStandard,@description)", pars) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
        public bool Update(Fitness.Model.HealthStandard entity)
        {
            SQLiteParameter[] pars;
            try
            {
                pars = new SQLiteParameter[]
			{
			 new SQLiteParameter("@guid", DbType.Guid, 16),
			 new SQLiteParameter("@gender", DbType.Int32, 4),
			 new SQLiteParameter("@minage", DbType.Int32, 4),
			 new SQLiteParameter("@maxage", DbType.Int32, 4),
			 new SQLiteParameter("@minvalue", DbType.Decimal,8),
			 new SQLiteParameter("@maxvalue", DbType.Decimal,8),
			 new SQLiteParameter("@valuetype", DbType.String, 3),
			 new SQLiteParameter("@title", DbType.String, 100),
			 new SQLiteParameter("@IsStandard", DbType.Boolean, 1),
			 new SQLiteParameter("@description", DbType.String, 50)};
                // The guid is used only in the WHERE clause, so an update can never change a row's
                // key.
                pars[0].Value = entity.guid;
                pars[1].Value = entity.gender;
                pars[2].Value = entity.minage;
                pars[3].Value = entity.maxage;
                pars[4].Value = entity.minvalue;
                pars[5].Value = entity.maxvalue;
                pars[6].Value = entity.valuetype;
                pars[7].Value = entity.title;
                pars[8].Value = entity.IsStandard;
                pars[9].Value = entity.description;
                // Returns false when no row has the given guid, the same result as a failed
                // statement.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "UPDATE [HealthStandard] SET [gender] = @gender,[minage] = @minage,[maxage] = @maxage,[minvalue] = @minvalue,[maxvalue] = @maxvalue,[valuetype] = @valuetype,[title] = @title,[IsStandard]=@IsStandard,[description]=@description WHERE guid=@guid", pars) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
        public bool Delete(Guid guid)
        {
            SQLiteParameter[] pars;
            try
            {
                pars = new SQLiteParameter[]
			{
			 new SQLiteParameter("@guid", DbType.Guid)
			};
                pars[0].Value = guid;
                // A guid that matches nothing gives zero affected rows and therefore false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "DELETE FROM [HealthStandard] WHERE guid=@guid", pars) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
        public Fitness.Model.HealthStandard GetModel(Guid guid)
        {
            SQLiteParameter[] pars;
            try
            {
                pars = new SQLiteParameter[]{
				 new SQLiteParameter("@guid", DbType.Guid)               };
                pars[0].Value = guid;
                // With no ORDER BY, if several rows share a guid, the row that comes back first is
                // returned.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [HealthStandard] WHERE guid=@guid", pars);
                if (dt.Rows.Count > 0)
                {
                    // ConvertItem can itself return null when a column fails to parse, so null
                    // here can also mean an unreadable row.
                    return ConvertItem(dt.Rows[0]);
                }
                return null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }
        public List<Fitness.Model.HealthStandard> GetList()
        {
            // An empty filter skips the WHERE clause in the overload below, so every row is read.
            return GetList("");
        }
        public List<Fitness.Model.HealthStandard> GetList(string strWhere)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("select * FROM HealthStandard ");
                if (!string.IsNullOrEmpty(strWhere))
                {
                    // strWhere is appended as raw SQL text and is not parameterized, so the caller
                    // must pass a complete, valid condition, for example "gender=1 AND
                    // valuetype='bmi'".
                    sb.Append(" where " + strWhere);
                }
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, sb.ToString());
                if (dt == null)
                {
                    // A null table and a thrown exception both give null, while a query that
                    // matches no rows gives an empty list.
                    return null;
                }
                List<Fitness.Model.HealthStandard> listItems = new List<Fitness.Model.HealthStandard>();
                foreach (DataRow row in dt.Rows)
                {
                    Fitness.Model.HealthStandard item = ConvertItem(row);
                    // Rows that ConvertItem cannot parse are left out, so the list can be shorter
                    // than the table.
                    if (item != null)
                    {
                        listItems.Add(item);
                    }
                }
                return listItems;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }
        /// <summary>
        /// This method has no try/catch, so a database error propagates to the caller instead of
        /// being traced.
        /// </summary>
        public int GetRecordCount()
        {
            DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "select count(*) as count from HealthStandard");
            // count(*) always yields exactly one row, so reading Rows[0][0] is valid for an empty
            // table too, where it holds 0.
            object count = dt.Rows[0][0];
            int result;
            // The cell is parsed through its text form, so a count of 12 becomes "12" and then 12;
            // text that cannot be parsed gives 0.
            if (count != null && int.TryParse(count.ToString(), out result))
            {
                return result;
            }

            return 0;
        }
        private Fitness.Model.HealthStandard ConvertItem(DataRow dr)
        {
            try
            {
                Fitness.Model.HealthStandard entity = new Fitness.Model.HealthStandard();
                // A DBNull cell turns into an empty string through ToString, so null columns leave
                // the entity's default values in place.
                if (!string.IsNullOrEmpty(dr["guid"].ToString()))
                {
                    entity.guid = new Guid(dr["guid"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["gender"].ToString()))
                {
                    entity.gender = int.Parse(dr["gender"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["minage"].ToString()))
                {
                    entity.minage = int.Parse(dr["minage"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["maxage"].ToString()))
                {
                    entity.maxage = int.Parse(dr["maxage"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["minvalue"].ToString()))
                {
                    // The value columns are written as Decimal parameters but read back here as
                    // double through their text form.
                    entity.minvalue = double.Parse(dr["minvalue"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["maxvalue"].ToString()))
                {
                    entity.maxvalue = double.Parse(dr["maxvalue"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["IsStandard"].ToString()))
                {
                    // bool.Parse accepts only "True" or "False" text, ignoring case; any other
                    // text throws, and the whole row becomes null.
                    entity.IsStandard = bool.Parse(dr["IsStandard"].ToString());
                }
                // The text columns are copied without checks, so a null cell becomes an empty
                // string, not null.
                entity.valuetype = dr["valuetype"].ToString();
                entity.title = dr["title"].ToString();
                entity.description = dr["description"].ToString();
                return entity;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }
        public Fitness.Model.HealthStandard GetModel(string valuetype, double currentValue)
        {
            SQLiteParameter[] pars;
            try
            {
                pars = new SQLiteParameter[]{
				 new SQLiteParameter("@valuetype", DbType.String,10),
                 new SQLiteParameter("@currentValue", DbType.Double)};
                // The lookup value is lowercased, so a match needs the stored valuetype to be
                // lowercase, because SQLite's = compares text with case by default. A null
                // valuetype throws here, and the catch turns that into null.
                pars[0].Value = valuetype.ToLower();
                pars[1].Value = currentValue;

                // Both range bounds are inclusive: with minvalue 18.5 and maxvalue 24.9, the
                // values 18.5 and 24.9 both match. Where ranges overlap, the first row returned
                // wins, because there is no ORDER BY.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [HealthStandard] WHERE (valuetype=@valuetype AND @currentValue>=minvalue and @currentValue<=maxvalue)", pars);
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
                return null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }
        public Fitness.Model.HealthStandard GetModel(string valuetype, int gender, double currentValue)
        {
            SQLiteParameter[] pars;
            try
            {
                pars = new SQLiteParameter[]{
				 new SQLiteParameter("@valuetype", DbType.String,10),
                 new SQLiteParameter("@currentValue", DbType.Double),
                 new SQLiteParameter("@gender", DbType.Int32)};
                pars[0].Value = valuetype.ToLower();
                pars[1].Value = currentValue;
                pars[2].Value = gender;
                // Same range match as the overload above, also restricted to rows whose gender
                // equals the given code.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [HealthStandard] WHERE (valuetype=@valuetype  AND gender=@gender AND @currentValue>=minvalue and @currentValue<=maxvalue)", pars);
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
                return null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }
        public Fitness.Model.HealthStandard GetModel(string valuetype, int gender, int age, double currentValue)
        {
            SQLiteParameter[] pars;
            try
            {
                pars = new SQLiteParameter[]{
				 new SQLiteParameter("@valuetype", DbType.String,10),
                 new SQLiteParameter("@currentValue", DbType.Double),
                 new SQLiteParameter("@gender", DbType.Int32),
                 new SQLiteParameter("@age", DbType.Int32)};
                pars[0].Value = valuetype.ToLower();
                pars[1].Value = currentValue;
                pars[2].Value = gender;
                pars[3].Value = age;
                // Both age bounds are inclusive here: a row with minage 20 and maxage 30 matches
                // ages 20 to 30. The age overload without currentValue below treats maxage as
                // exclusive instead.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [HealthStandard] WHERE (valuetype=@valuetype  AND gender=@gender  AND maxage >= @age AND minage <=@age   AND @currentValue>=minvalue and @currentValue<=maxvalue)", pars);
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
                return null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }
        public Fitness.Model.HealthStandard GetModel(string valuetype)
        {
            SQLiteParameter[] pars;
            try
            {
                pars = new SQLiteParameter[]{
				 new SQLiteParameter("@valuetype", DbType.String)};
                pars[0].Value = valuetype.ToLower();
                // Only rows flagged IsStandard=1 qualify, which picks out the reference row for a
                // value type without any value range.
                string sql = "SELECT * FROM [HealthStandard] WHERE (valuetype=@valuetype AND IsStandard=1)";
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, sql, pars);
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
                return null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }
        public Fitness.Model.HealthStandard GetModel(string valuetype, int gender)
        {
            SQLiteParameter[] pars;
            try
            {
                pars = new SQLiteParameter[]{
				 new SQLiteParameter("@valuetype", DbType.String),
                 new SQLiteParameter("@gender", DbType.Int32)};
                pars[0].Value = valuetype.ToLower();
                pars[1].Value = gender;
                // Needs both a gender match and the IsStandard flag; rows of other genders are
                // ignored even if they are flagged.
                string sql = "SELECT * FROM [HealthStandard] WHERE (valuetype=@valuetype AND gender=@gender AND IsStandard=1 )";
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, sql, pars);
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
                return null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }
        public Fitness.Model.HealthStandard GetModel(string valuetype, int gender, int age)
        {
            SQLiteParameter[] pars;
            try
            {
                pars = new SQLiteParameter[]{
				 new SQLiteParameter("@valuetype", DbType.String),
                 new SQLiteParameter("@gender", DbType.Int32),
                 new SQLiteParameter("@age", DbType.Int32)};
                pars[0].Value = valuetype.ToLower();
                pars[1].Value = gender;
                pars[2].Value = age;
                // The upper bound is exclusive here (maxage > @age): a row with minage 20 and
                // maxage 30 matches ages 20 to 29, so age 30 falls to a row that starts at 30.
                string sql = "SELECT * FROM [HealthStandard] WHERE (valuetype=@valuetype AND gender=@gender AND maxage > @age AND minage <=@age  AND IsStandard=1)";
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, sql, pars);
                if (dt.Rows.Count > 0)
                {
                    // As in the other lookups, only the first qualifying row is converted, and any
                    // extra rows are ignored.
                    return ConvertItem(dt.Rows[0]);
                }
                return null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

    }
}
