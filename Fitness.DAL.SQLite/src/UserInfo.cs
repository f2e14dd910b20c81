/*
 * Stores and reads rows of the SQLite UserInfo table for the IUserInfo interface, mapping each
 * column to a property of Fitness.Model.UserInfo. Add, Update and Delete build parameterized
 * statements and pass them, with SqlHelper.Connection, to SqlHelper.ExecuteNonQuery; success means
 * at least one affected row. Reads go through SqlHelper.ExecuteDataTable. GetModel turns the first
 * row matching a UserID into a model, while the GetList overloads and GetData return raw
 * DataTables. Update, Delete and GetModel all find rows by UserID rather than ID, so UserID is the
 * key that links these calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using Fitness.IDAL;
using Fitness.DAL.SQLite.DbUtility;  
namespace Fitness.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:UserInfo
    /// </summary>
    public class UserInfo:IUserInfo
    {

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Fitness.Model.UserInfo model)
        {
            // The column list and the placeholder list have to name the same 39 columns. The
            // placeholders are bound by their @ names, so their order in the text does not have to
            // match the order of the parameter array.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into UserInfo(");
            strSql.Append("ID,UserID,Name,Gender,Age,Birthday,TelePhone,MobilePhone,Email,Address,Postcode,Company,Occupation,WorkingTime,ContactTime,Spouse,Anniversary,ChildrenInfo,Diet,FirstMeal,Breakfast,MorningSnacks,Lunch,AfterSnacks,Dinner,LateSnacks,Coffee,Milk,Sugar,Beverages,Alcohol,Smoking,HealthProblems,Medications,HungryTime,TiredTime,Exercise,Wrinkles,PhytosomeMethod)");
            strSql.Append(" values (");
            strSql.Append("@ID,@UserID,@Name,@Gender,@Age,@Birthday,@TelePhone,@MobilePhone,@Email,@Address,@Postcode,@Company,@Occupation,@WorkingTime,@ContactTime,@Spouse,@Anniversary,@ChildrenInfo,@Diet,@FirstMeal,@Breakfast,@MorningSnacks,@Lunch,@AfterSnacks,@Dinner,@LateSnacks,@Coffee,@Milk,@Sugar,@Beverages,@Alcohol,@Smoking,@HealthProblems,@Medications,@HungryTime,@TiredTime,@Exercise,@Wrinkles,@PhytosomeMethod)");
            // The index assignments below depend on each parameter's position in this array, from
            // @ID at 0 to @PhytosomeMethod at 38. Inserting a new column in the middle shifts
            // every later index, so the array, the column list and the assignments must change
            // together.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Guid,16),
					new SQLiteParameter("@UserID", DbType.Guid,16),
					new SQLiteParameter("@Name", DbType.String,50),
					new SQLiteParameter("@Gender", DbType.String,6),
					new SQLiteParameter("@Age", DbType.Int32,4),
					new SQLiteParameter("@Birthday", DbType.DateTime),
					new SQLiteParameter("@TelePhone", DbType.String,50),
					new SQLiteParameter("@MobilePhone", DbType.String,50),
					new SQLiteParameter("@Email", DbType.String,100),
					new SQLiteParameter("@Address", DbType.String,200),
					new SQLiteParameter("@Postcode", DbType.String,20),
					new SQLiteParameter("@Company", DbType.String,200),
					new SQLiteParameter("@Occupation", DbType.String,50),
					new SQLiteParameter("@WorkingTime", DbType.String,20),
					new SQLiteParameter("@ContactTime", DbType.String,20),
					new SQLiteParameter("@Spouse", DbType.String,50),
					new SQLiteParameter("@Anniversary", DbType.DateTime),
					new SQLiteParameter("@ChildrenInfo", DbType.String,300),
					new SQLiteParameter("@Diet", DbType.String,10),
					new SQLiteParameter("@FirstMeal", DbType.String,20),
					new SQLiteParameter("@Breakfast", DbType.String,200),
					new SQLiteParameter("@MorningSnacks", DbType.String,200),
					new SQLiteParameter("@Lunch", DbType.String,200),
					new SQLiteParameter("@AfterSnacks", DbType.String,200),
					new SQLiteParameter("@Dinner", DbType.String,200),
					new SQLiteParameter("@LateSnacks", DbType.String,200),
					new SQLiteParameter("@Coffee", DbType.String,50),
					new SQLiteParameter("@Milk", DbType.String,50),
					new SQLiteParameter("@Sugar", DbType.String,50),
					new SQLiteParameter("@Beverages", DbType.String,50),
					new SQLiteParameter("@Alcohol", DbType.String,50),
					new SQLiteParameter("@Smoking", DbType.String,50),
					new SQLiteParameter("@HealthProblems", DbType.String,200),
					new SQLiteParameter("@Medications", DbType.String,150),
					new SQLiteParameter("@HungryTime", DbType.String,50),
					new SQLiteParameter("@TiredTime", DbType.String,50),
					new SQLiteParameter("@Exercise", DbType.String,100),
					new SQLiteParameter("@Wrinkles", DbType.String,100),
					new SQLiteParameter("@PhytosomeMethod", DbType.String,500)};
            // Each value comes from the model property of the same name, at the index its
            // parameter holds in the array above. A wrong index silently stores one field's value
            // in another column.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.UserID;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.Gender;
            parameters[4].Value = model.Age;
            parameters[5].Value = model.Birthday;
            parameters[6].Value = model.TelePhone;
            parameters[7].Value = model.MobilePhone;
            parameters[8].Value = model.Email;
            parameters[9].Value = model.Address;
            parameters[10].Value = model.Postcode;
            parameters[11].Value = model.Company;
            parameters[12].Value = model.Occupation;
            parameters[13].Value = model.WorkingTime;
            parameters[14].Value = model.ContactTime;
            parameters[15].Value = model.Spouse;
            parameters[16].Value = model.Anniversary;
            parameters[17].Value = model.ChildrenInfo;
            parameters[18].Value = model.Diet;
            parameters[19].Value = model.FirstMeal;
            parameters[20].Value = model.Breakfast;
            parameters[21].Value = model.MorningSnacks;
            parameters[22].Value = model.Lunch;
            parameters[23].Value = model.AfterSnacks;
            parameters[24].Value = model.Dinner;
            parameters[25].Value = model.LateSnacks;
            parameters[26].Value = model.Coffee;
            parameters[27].Value = model.Milk;
            parameters[28].Value = model.Sugar;
            parameters[29].Value = model.Beverages;
            parameters[30].Value = model.Alcohol;
            parameters[31].Value = model.Smoking;
            parameters[32].Value = model.HealthProblems;
            parameters[33].Value = model.Medications;
            parameters[34].Value = model.HungryTime;
            parameters[35].Value = model.TiredTime;
            parameters[36].Value = model.Exercise;
            parameters[37].Value = model.Wrinkles;
            parameters[38].Value = model.PhytosomeMethod;

            // ExecuteNonQuery gives the count of affected rows, and a successful single-row insert
            // reports 1. Any positive count maps to true and zero maps to false.
            int rows = SqlHelper.ExecuteNonQuery(SqlHelper.Connection, strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Fitness.Model.UserInfo model)
        {
            // Every column, ID included, is overwritten from the model. A caller that changes only
            // a few fields must start from a fully loaded model, for example one returned by
            // GetModel, or the other columns get whatever the model happens to hold.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update UserInfo set ");
            strSql.Append("ID=@ID,");
            strSql.Append("UserID=@UserID,");
            strSql.Append("Name=@Name,");
            strSql.Append("Gender=@Gender,");
            strSql.Append("Age=@Age,");
            strSql.Append("Birthday=@Birthday,");
            strSql.Append("TelePhone=@TelePhone,");
            strSql.Append("MobilePhone=@MobilePhone,");
            strSql.Append("Email=@Email,");
            strSql.Append("Address=@Address,");
            strSql.Append("Postcode=@Postcode,");
            strSql.Append("Company=@Company,");
            strSql.Append("Occupation=@Occupation,");
            strSql.Append("WorkingTime=@WorkingTime,");
            strSql.Append("ContactTime=@ContactTime,");
            strSql.Append("Spouse=@Spouse,");
            strSql.Append("Anniversary=@Anniversary,");
            strSql.Append("ChildrenInfo=@ChildrenInfo,");
            strSql.Append("Diet=@Diet,");
            strSql.Append("FirstMeal=@FirstMeal,");
            strSql.Append("Breakfast=@Breakfast,");
            strSql.Append("MorningSnacks=@MorningSnacks,");
            strSql.Append("Lunch=@Lunch,");
            strSql.Append("AfterSnacks=@AfterSnacks,");
            strSql.Append("Dinner=@Dinner,");
            strSql.Append("LateSnacks=@LateSnacks,");
            strSql.Append("Coffee=@Coffee,");
            strSql.Append("Milk=@Milk,");
            strSql.Append("Sugar=@Sugar,");
            strSql.Append("Beverages=@Beverages,");
            strSql.Append("Alcohol=@Alcohol,");
            strSql.Append("Smoking=@Smoking,");
            strSql.Append("HealthProblems=@HealthProblems,");
            strSql.Append("Medications=@Medications,");
            strSql.Append("HungryTime=@HungryTime,");
            strSql.Append("TiredTime=@TiredTime,");
            strSql.Append("Exercise=@Exercise,");
            strSql.Append("Wrinkles=@Wrinkles,");
            strSql.Append("PhytosomeMethod=@PhytosomeMethod");
            // The where clause uses the same @UserID value that the SET list writes back. The
            // matching row therefore keeps its UserID, and this method cannot move a record to a
            // different UserID.
            strSql.Append(" where UserID=@UserID ");
            // This array has the same names and the same index numbering as the one in Add, so the
            // assignments below follow the same order from 0 to 38.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Guid,16),
					new SQLiteParameter("@UserID", DbType.Guid,16),
					new SQLiteParameter("@Name", DbType.String,50),
					new SQLiteParameter("@Gender", DbType.String,6),
					new SQLiteParameter("@Age", DbType.Int32,4),
					new SQLiteParameter("@Birthday", DbType.DateTime),
					new SQLiteParameter("@TelePhone", DbType.String,50),
					new SQLiteParameter("@MobilePhone", DbType.String,50),
					new SQLiteParameter("@Email", DbType.String,100),
					new SQLiteParameter("@Address", DbType.String,200),
					new SQLiteParameter("@Postcode", DbType.String,20),
					new SQLiteParameter("@Company", DbType.String,200),
					new SQLiteParameter("@Occupation", DbType.String,50),
					new SQLiteParameter("@WorkingTime", DbType.String,20),
					new SQLiteParameter("@ContactTime", DbType.String,20),
					new SQLiteParameter("@Spouse", DbType.String,50),
					new SQLiteParameter("@Anniversary", DbType.DateTime),
					new SQLiteParameter("@ChildrenInfo", DbType.String,300),
					new SQLiteParameter("@Diet", DbType.String,10),
					new SQLiteParameter("@FirstMeal", DbType.String,20),
					new SQLiteParameter("@Breakfast", DbType.String,200),
					new SQLiteParameter("@MorningSnacks", DbType.String,200),
					new SQLiteParameter("@Lunch", DbType.String,200),
					new SQLiteParameter("@AfterSnacks", DbType.String,200),
					new SQLiteParameter("@Dinner", DbType.String,200),
					new SQLiteParameter("@LateSnacks", DbType.String,200),
					new SQLiteParameter("@Coffee", DbType.String,50),
					new SQLiteParameter("@Milk", DbType.String,50),
					new SQLiteParameter("@Sugar", DbType.String,50),
					new SQLiteParameter("@Beverages", DbType.String,50),
					new SQLiteParameter("@Alcohol", DbType.String,50),
					new SQLiteParameter("@Smoking", DbType.String,50),
					new SQLiteParameter("@HealthProblems", DbType.String,200),
					new SQLiteParameter("@Medications", DbType.String,150),
					new SQLiteParameter("@HungryTime", DbType.String,50),
					new SQLiteParameter("@TiredTime", DbType.String,50),
					new SQLiteParameter("@Exercise", DbType.String,100),
					new SQLiteParameter("@Wrinkles", DbType.String,100),
					new SQLiteParameter("@PhytosomeMethod", DbType.String,500)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.UserID;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.Gender;
            parameters[4].Value = model.Age;
            parameters[5].Value = model.Birthday;
            parameters[6].Value = model.TelePhone;
            parameters[7].Value = model.MobilePhone;
            parameters[8].Value = model.Email;
            parameters[9].Value = model.Address;
            parameters[10].Value = model.Postcode;
            parameters[11].Value = model.Company;
            parameters[12].Value = model.Occupation;
            parameters[13].Value = model.WorkingTime;
            parameters[14].Value = model.ContactTime;
            parameters[15].Value = model.Spouse;
            parameters[16].Value = model.Anniversary;
            parameters[17].Value = model.ChildrenInfo;
            parameters[18].Value = model.Diet;
            parameters[19].Value = model.FirstMeal;
            parameters[20].Value = model.Breakfast;
            parameters[21].Value = model.MorningSnacks;
            parameters[22].Value = model.Lunch;
            parameters[23].Value = model.AfterSnacks;
            parameters[24].Value = model.Dinner;
            parameters[25].Value = model.LateSnacks;
            parameters[26].Value = model.Coffee;
            parameters[27].Value = model.Milk;
            parameters[28].Value = model.Sugar;
            parameters[29].Value = model.Beverages;
            parameters[30].Value = model.Alcohol;
            parameters[31].Value = model.Smoking;
            parameters[32].Value = model.HealthProblems;
            parameters[33].Value = model.Medications;
            parameters[34].Value = model.HungryTime;
            parameters[35].Value = model.TiredTime;
            parameters[36].Value = model.Exercise;
            parameters[37].Value = model.Wrinkles;
            parameters[38].Value = model.PhytosomeMethod;

            // Every row that carries this UserID is overwritten, and the result is true whenever
            // at least one row matched. If no row has the UserID, rows is 0 and the method returns
            // false without inserting anything.
            int rows = SqlHelper.ExecuteNonQuery(SqlHelper.Connection, strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid UserID)
        {

            // Removes every row with the given UserID, not just one. The method returns true when
            // at least one row was deleted and false when no row had that UserID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from UserInfo ");
            strSql.Append(" where UserID=@UserID ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@UserID", DbType.Guid)			};
            parameters[0].Value = UserID;

            // The count from ExecuteNonQuery is the only signal the caller gets. A missing user
            // and an already-deleted user both give false.
            int rows = SqlHelper.ExecuteNonQuery(SqlHelper.Connection, strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Fitness.Model.UserInfo GetModel(Guid UserID)
        {

            // select * returns all columns by name, and the code below reads them by column name,
            // so the physical column order in the table does not matter here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from UserInfo ");
            strSql.Append(" where UserID=@UserID ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@UserID", DbType.Guid)			};
            parameters[0].Value = UserID;

            // The model is created before the query runs but is returned only when a row is found.
            // With no match the method returns null, so callers must check for null before using
            // the result.
            Fitness.Model.UserInfo model = new Fitness.Model.UserInfo();
            DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString(), parameters);
            // Only the first row is used. Any further rows with the same UserID are ignored, and
            // which one comes first depends on the order SQLite returns them in.
            if (dt.Rows.Count > 0)
            {
                // A database NULL arrives as DBNull.Value, whose ToString() is an empty string.
                // The guard leaves ID at its default in that case, because new Guid would reject
                // empty text.
                if (!string.IsNullOrEmpty(dt.Rows[0]["ID"].ToString()))
                {
                    model.ID = new Guid(dt.Rows[0]["ID"].ToString());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["UserID"].ToString()))
                {
                    model.UserID = new Guid(dt.Rows[0]["UserID"].ToString());
                }
                // String columns are copied without a check. A NULL column becomes an empty
                // string, so the model cannot tell NULL apart from a stored empty value.
                model.Name = dt.Rows[0]["Name"].ToString();
                model.Gender = dt.Rows[0]["Gender"].ToString();
                // Age, Birthday and Anniversary are parsed only when their text is non-empty, so a
                // NULL column leaves the model's initial value in place. int.Parse turns text such
                // as "30" into 30.
                if (dt.Rows[0]["Age"].ToString() != "")
                {
                    model.Age = int.Parse(dt.Rows[0]["Age"].ToString());
                }
                if (dt.Rows[0]["Birthday"].ToString() != "")
                {
                    // DateTime.Parse reads the stored text using the current culture's date
                    // formats, so the same stored value can be read differently under different
                    // culture settings.
                    model.Birthday = DateTime.Parse(dt.Rows[0]["Birthday"].ToString());
                }
                model.TelePhone = dt.Rows[0]["TelePhone"].ToString();
                model.MobilePhone = dt.Rows[0]["MobilePhone"].ToString();
                model.Email = dt.Rows[0]["Email"].ToString();
                model.Address = dt.Rows[0]["Address"].ToString();
                model.Postcode = dt.Rows[0]["Postcode"].ToString();
                model.Company = dt.Rows[0]["Company"].ToString();
                model.Occupation = dt.Rows[0]["Occupation"].ToString();
                model.WorkingTime = dt.Rows[0]["WorkingTime"].ToString();
                model.ContactTime = dt.Rows[0]["ContactTime"].ToString();
                model.Spouse = dt.Rows[0]["Spouse"].ToString();
                if (dt.Rows[0]["Anniversary"].ToString() != "")
                {
                    model.Anniversary = DateTime.Parse(dt.Rows[0]["Anniversary"].ToString());
                }
                model.ChildrenInfo = dt.Rows[0]["ChildrenInfo"].ToString();
                model.Diet = dt.Rows[0]["Diet"].ToString();
                model.FirstMeal = dt.Rows[0]["FirstMeal"].ToString();
                model.Breakfast = dt.Rows[0]["Breakfast"].ToString();
                model.MorningSnacks = dt.Rows[0]["MorningSnacks"].ToString();
                model.Lunch = dt.Rows[0]["Lunch"].ToString();
                model.AfterSnacks = dt.Rows[0]["AfterSnacks"].ToString();
                model.Dinner = dt.Rows[0]["Dinner"].ToString();
                model.LateSnacks = dt.Rows[0]["LateSnacks"].ToString();
                model.Coffee = dt.Rows[0]["Coffee"].ToString();
                model.Milk = dt.Rows[0]["Milk"].ToString();
                model.Sugar = dt.Rows[0]["Sugar"].ToString();
                model.Beverages = dt.Rows[0]["Beverages"].ToString();
                model.Alcohol = dt.Rows[0]["Alcohol"].ToString();
                model.Smoking = dt.Rows[0]["Smoking"].ToString();
                model.HealthProblems = dt.Rows[0]["HealthProblems"].ToString();
                model.Medications = dt.Rows[0]["Medications"].ToString();
                model.HungryTime = dt.Rows[0]["HungryTime"].ToString();
                model.TiredTime = dt.Rows[0]["TiredTime"].ToString();
                model.Exercise = dt.Rows[0]["Exercise"].ToString();
                model.Wrinkles = dt.Rows[0]["Wrinkles"].ToString();
                model.PhytosomeMethod = dt.Rows[0]["PhytosomeMethod"].ToString();
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            // With an empty or blank strWhere this returns every row. Otherwise the text is
            // appended verbatim after where and must be a valid SQL condition for this table; for
            // example, "Age > 30" gives select * FROM UserInfo  where Age > 30. strWhere must not
            // be null, because Trim is called on it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM UserInfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // No parameter array is passed, so any values in strWhere must already be written into
            // the text as SQL literals.
            return SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
        }
        public DataTable GetData()
        {
            // Returns every row with a fixed column list that leaves out ID and UserID. The
            // columns in the result keep the order of this list, and the rows cannot be looked up
            // again with GetModel, Update or Delete, because their key is absent.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append("Name,Gender,Age,Birthday,TelePhone,MobilePhone,Email,Address,Postcode,Company,Occupation,WorkingTime,ContactTime,Spouse,Anniversary,ChildrenInfo,Diet,FirstMeal,Breakfast,MorningSnacks,Lunch,AfterSnacks,Dinner,LateSnacks,Coffee,Milk,Sugar,Beverages,Alcohol,Smoking,HealthProblems,Medications,HungryTime,TiredTime,Exercise,Wrinkles,PhytosomeMethod ");
            strSql.Append(" FROM UserInfo ");
            return SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataTable GetList(int Top, string strWhere, string filedOrder)
        {
            // The clauses are appended in the order SQLite requires: select, optional where, order
            // by, then optional limit. strWhere has the same rules as in the single-argument
            // GetList.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            strSql.Append(" * FROM UserInfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is always appended, so it must name at least one column, optionally
            // followed by asc or desc. An empty value leaves a bare order by, and the statement
            // fails to parse.
            strSql.Append(" order by " + filedOrder);
            // A Top of 0 or less means no limit. With Top = 10, an empty strWhere and filedOrder
            // "Age desc", the statement becomes select  * FROM UserInfo  order by Age desc limit
            // 10, which returns the ten rows with the highest Age.
            if (Top > 0)
            {
                strSql.Append(" limit " + Top);
            }
            return SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
