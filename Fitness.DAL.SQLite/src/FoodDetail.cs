/*
 * Reads and writes rows of the SQLite FoodDetail table, keyed by the FoodID and SubCategoryID
 * pair, and converts them to and from the food detail model. Add, Update and Delete bind values
 * through named parameters and run them on SqlHelper's shared Connection. Each reports success as
 * an affected-row count above zero. Reads fill a DataTable and pass each DataRow to ConvertItem,
 * which parses the text form of every column into the model. Apart from Exists, failures are
 * caught, written to Trace and turned into false or null, so callers must check results rather
 * than expect exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using Fitness.IDAL;
using Fitness.DAL.SQLite.DbUtility;
using FoodDetailInfo = Fitness.Model.FoodDetail;
namespace Fitness.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:FoodDetail
	/// </summary>
	public class FoodDetail:IFoodDetail
	{

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int FoodID,int SubCategoryID)
		{
			// Both key parts are bound as 4-byte Int32 parameters; the names must match the
			// placeholders in the query text below.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@FoodID", DbType.Int32,4),
					new SQLiteParameter("@SubCategoryID", DbType.Int32,4)			};
			parameters[0].Value = FoodID;
			parameters[1].Value = SubCategoryID;

			// The count query returns one value, read here as an int; the same key pair is the
			// lookup key for every other method in this class.
			int cmdresult = SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, "SELECT count(*) FROM FoodDetail WHERE  FoodID=@FoodID and SubCategoryID=@SubCategoryID", parameters);
			// Any result of zero or below means no matching row. Exists has no try block, so a
			// database error reaches the caller instead of becoming false.
			if (cmdresult <= 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(FoodDetailInfo model)
		{
			// Any exception from binding or executing is caught below, so the method returns false
			// instead of throwing.
			try
			{
				// Parameter order matters: the assignments that follow use fixed indexes 0 to 33,
				// so adding or moving a column means changing both this array and those indexes.
				// Strings get sizes 40 or 20 and numbers get Double with size 8.
				SQLiteParameter[] parameters = {
						new SQLiteParameter("@FoodID", DbType.Int32,4),
						new SQLiteParameter("@SubCategoryID", DbType.Int32,4),
						new SQLiteParameter("@FoodName", DbType.String,40),
						new SQLiteParameter("@PinyinCode", DbType.String,20),
						new SQLiteParameter("@FoodCode", DbType.String,20),
						new SQLiteParameter("@SYBFS", DbType.Double,8),
						new SQLiteParameter("@WATER", DbType.Double,8),
						new SQLiteParameter("@ENERGY_KCAL", DbType.Double,8),
						new SQLiteParameter("@ENERGY_KJ", DbType.Double,8),
						new SQLiteParameter("@PROTEIN", DbType.Double,8),
						new SQLiteParameter("@FAT", DbType.Double,8),
						new SQLiteParameter("@CHO", DbType.Double,8),
						new SQLiteParameter("@DIETARY_FIBER", DbType.Double,8),
						new SQLiteParameter("@CHOLESTEROL", DbType.Double,8),
						new SQLiteParameter("@ASH", DbType.Double,8),
						new SQLiteParameter("@VITAMIN_A", DbType.Double,8),
						new SQLiteParameter("@CAROTENE", DbType.Double,8),
						new SQLiteParameter("@RETINOL", DbType.Double,8),
						new SQLiteParameter("@THIAMIN", DbType.Double,8),
						new SQLiteParameter("@RIBOFLAVIN", DbType.Double,8),
						new SQLiteParameter("@NIACIN", DbType.Double,8),
						new SQLiteParameter("@VITAMIN_C", DbType.Double,8),
						new SQLiteParameter("@VITAMIN_E", DbType.Double,8),
						new SQLiteParameter("@CA", DbType.Double,8),
						new SQLiteParameter("@P", DbType.Double,8),
						new SQLiteParameter("@K", DbType.Double,8),
						new SQLiteParameter("@NA", DbType.Double,8),
						new SQLiteParameter("@MG", DbType.Double,8),
						new SQLiteParameter("@FE", DbType.Double,8),
						new SQLiteParameter("@ZN", DbType.Double,8),
						new SQLiteParameter("@SE", DbType.Double,8),
						new SQLiteParameter("@CU", DbType.Double,8),
						new SQLiteParameter("@MN", DbType.Double,8),
						new SQLiteParameter("@ProducingArea", DbType.String,40)};
				// Each index must line up with the array above. For example, index 9 is @PROTEIN,
				// so swapping two entries would silently store a value in the wrong column.
				parameters[0].Value = model.FoodID;
				parameters[1].Value = model.SubCategoryID;
				parameters[2].Value = model.FoodName;
				parameters[3].Value = model.PinyinCode;
				parameters[4].Value = model.FoodCode;
				parameters[5].Value = model.SYBFS;
				parameters[6].Value = model.WATER;
				parameters[7].Value = model.ENERGY_KCAL;
				parameters[8].Value = model.ENERGY_KJ;
				parameters[9].Value = model.PROTEIN;
				parameters[10].Value = model.FAT;
				parameters[11].Value = model.CHO;
				parameters[12].Value = model.DIETARY_FIBER;
				parameters[13].Value = model.CHOLESTEROL;
				parameters[14].Value = model.ASH;
				parameters[15].Value = model.VITAMIN_A;
				parameters[16].Value = model.CAROTENE;
				parameters[17].Value = model.RETINOL;
				parameters[18].Value = model.THIAMIN;
				parameters[19].Value = model.RIBOFLAVIN;
				parameters[20].Value = model.NIACIN;
				parameters[21].Value = model.VITAMIN_C;
				parameters[22].Value = model.VITAMIN_E;
				parameters[23].Value = model.CA;
				parameters[24].Value = model.P;
				parameters[25].Value = model.K;
				parameters[26].Value = model.NA;
				parameters[27].Value = model.MG;
				parameters[28].Value = model.FE;
				parameters[29].Value = model.ZN;
				parameters[30].Value = model.SE;
				parameters[31].Value = model.CU;
				parameters[32].Value = model.MN;
				parameters[33].Value = model.ProducingArea;

				// The INSERT lists the same 34 columns, including both key parts, and binds them
				// by name, so their order here only has to match the VALUES list, not the array.
				int rows=SqlHelper.ExecuteNonQuery(SqlHelper.Connection,"INSERT INTO FoodDetail(FoodID,SubCategoryID,FoodName,PinyinCode,FoodCode,SYBFS,WATER,ENERGY_KCAL,ENERGY_KJ,PROTEIN,FAT,CHO,DIETARY_FIBER,CHOLESTEROL,ASH,VITAMIN_A,CAROTENE,RETINOL,THIAMIN,RIBOFLAVIN,NIACIN,VITAMIN_C,VITAMIN_E,CA,P,K,NA,MG,FE,ZN,SE,CU,MN,ProducingArea) VALUES (@FoodID,@SubCategoryID,@FoodName,@PinyinCode,@FoodCode,@SYBFS,@WATER,@ENERGY_KCAL,@ENERGY_KJ,@PROTEIN,@FAT,@CHO,@DIETARY_FIBER,@CHOLESTEROL,@ASH,@VITAMIN_A,@CAROTENE,@RETINOL,@THIAMIN,@RIBOFLAVIN,@NIACIN,@VITAMIN_C,@VITAMIN_E,@CA,@P,@K,@NA,@MG,@FE,@ZN,@SE,@CU,@MN,@ProducingArea)", parameters);
				// Success means at least one row was inserted. A failed insert that throws, for
				// example on a constraint violation, ends up in the catch and also yields false.
				if (rows > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(Exception ex)
			{
				// The exception is written to trace output only; the caller sees nothing but the
				// false result.
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return false;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(FoodDetailInfo model)
		{
			try
			{
				// The SET clause covers every non-key column, so an update overwrites all stored
				// values with the model's, including any the caller left at their defaults.
				StringBuilder strSql=new StringBuilder();
				strSql.Append("UPDATE FoodDetail SET ");
				strSql.Append("FoodName=@FoodName,");
				strSql.Append("PinyinCode=@PinyinCode,");
				strSql.Append("FoodCode=@FoodCode,");
				strSql.Append("SYBFS=@SYBFS,");
				strSql.Append("WATER=@WATER,");
				strSql.Append("ENERGY_KCAL=@ENERGY_KCAL,");
				strSql.Append("ENERGY_KJ=@ENERGY_KJ,");
				strSql.Append("PROTEIN=@PROTEIN,");
				strSql.Append("FAT=@FAT,");
				strSql.Append("CHO=@CHO,");
				strSql.Append("DIETARY_FIBER=@DIETARY_FIBER,");
				strSql.Append("CHOLESTEROL=@CHOLESTEROL,");
				strSql.Append("ASH=@ASH,");
				strSql.Append("VITAMIN_A=@VITAMIN_A,");
				strSql.Append("CAROTENE=@CAROTENE,");
				strSql.Append("RETINOL=@RETINOL,");
				strSql.Append("THIAMIN=@THIAMIN,");
				strSql.Append("RIBOFLAVIN=@RIBOFLAVIN,");
				strSql.Append("NIACIN=@NIACIN,");
				strSql.Append("VITAMIN_C=@VITAMIN_C,");
				strSql.Append("VITAMIN_E=@VITAMIN_E,");
				strSql.Append("CA=@CA,");
				strSql.Append("P=@P,");
				strSql.Append("K=@K,");
				strSql.Append("NA=@NA,");
				strSql.Append("MG=@MG,");
				strSql.Append("FE=@FE,");
				strSql.Append("ZN=@ZN,");
				strSql.Append("SE=@SE,");
				strSql.Append("CU=@CU,");
				strSql.Append("MN=@MN,");
				strSql.Append("ProducingArea=@ProducingArea");
				// The key columns appear only in the WHERE clause. The pair therefore selects the
				// row and is never changed; to re-key a food, use Delete and then Add.
				strSql.Append(" WHERE FoodID=@FoodID and SubCategoryID=@SubCategoryID ");

				// This repeats the array from Add, with the same indexes, so the assignments below
				// follow the same index-to-column pairing.
				SQLiteParameter[] parameters = {
						new SQLiteParameter("@FoodID", DbType.Int32,4),
						new SQLiteParameter("@SubCategoryID", DbType.Int32,4),
						new SQLiteParameter("@FoodName", DbType.String,40),
						new SQLiteParameter("@PinyinCode", DbType.String,20),
						new SQLiteParameter("@FoodCode", DbType.String,20),
						new SQLiteParameter("@SYBFS", DbType.Double,8),
						new SQLiteParameter("@WATER", DbType.Double,8),
						new SQLiteParameter("@ENERGY_KCAL", DbType.Double,8),
						new SQLiteParameter("@ENERGY_KJ", DbType.Double,8),
						new SQLiteParameter("@PROTEIN", DbType.Double,8),
						new SQLiteParameter("@FAT", DbType.Double,8),
						new SQLiteParameter("@CHO", DbType.Double,8),
						new SQLiteParameter("@DIETARY_FIBER", DbType.Double,8),
						new SQLiteParameter("@CHOLESTEROL", DbType.Double,8),
						new SQLiteParameter("@ASH", DbType.Double,8),
						new SQLiteParameter("@VITAMIN_A", DbType.Double,8),
						new SQLiteParameter("@CAROTENE", DbType.Double,8),
						new SQLiteParameter("@RETINOL", DbType.Double,8),
						new SQLiteParameter("@THIAMIN", DbType.Double,8),
						new SQLiteParameter("@RIBOFLAVIN", DbType.Double,8),
						new SQLiteParameter("@NIACIN", DbType.Double,8),
						new SQLiteParameter("@VITAMIN_C", DbType.Double,8),
						new SQLiteParameter("@VITAMIN_E", DbType.Double,8),
						new SQLiteParameter("@CA", DbType.Double,8),
						new SQLiteParameter("@P", DbType.Double,8),
						new SQLiteParameter("@K", DbType.Double,8),
						new SQLiteParameter("@NA", DbType.Double,8),
						new SQLiteParameter("@MG", DbType.Double,8),
						new SQLiteParameter("@FE", DbType.Double,8),
						new SQLiteParameter("@ZN", DbType.Double,8),
						new SQLiteParameter("@SE", DbType.Double,8),
						new SQLiteParameter("@CU", DbType.Double,8),
						new SQLiteParameter("@MN", DbType.Double,8),
						new SQLiteParameter("@ProducingArea", DbType.String,40)};
				parameters[0].Value = model.FoodID;
				parameters[1].Value = model.SubCategoryID;
				parameters[2].Value = model.FoodName;
				parameters[3].Value = model.PinyinCode;
				parameters[4].Value = model.FoodCode;
				parameters[5].Value = model.SYBFS;
				parameters[6].Value = model.WATER;
				parameters[7].Value = model.ENERGY_KCAL;
				parameters[8].Value = model.ENERGY_KJ;
				parameters[9].Value = model.PROTEIN;
				parameters[10].Value = model.FAT;
				parameters[11].Value = model.CHO;
				parameters[12].Value = model.DIETARY_FIBER;
				parameters[13].Value = model.CHOLESTEROL;
				parameters[14].Value = model.ASH;
				parameters[15].Value = model.VITAMIN_A;
				parameters[16].Value = model.CAROTENE;
				parameters[17].Value = model.RETINOL;
				parameters[18].Value = model.THIAMIN;
				parameters[19].Value = model.RIBOFLAVIN;
				parameters[20].Value = model.NIACIN;
				parameters[21].Value = model.VITAMIN_C;
				parameters[22].Value = model.VITAMIN_E;
				parameters[23].Value = model.CA;
				parameters[24].Value = model.P;
				parameters[25].Value = model.K;
				parameters[26].Value = model.NA;
				parameters[27].Value = model.MG;
				parameters[28].Value = model.FE;
				parameters[29].Value = model.ZN;
				parameters[30].Value = model.SE;
				parameters[31].Value = model.CU;
				parameters[32].Value = model.MN;
				parameters[33].Value = model.ProducingArea;

				// When no row has the given key pair, zero rows are affected and the method
				// returns false, the same result as an error.
				int rows=SqlHelper.ExecuteNonQuery(SqlHelper.Connection,strSql.ToString(),parameters);
				if (rows > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return false;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int FoodID,int SubCategoryID)
		{
			try
			{
				// Deletes at most the rows that match both key parts; a pair with no row gives
				// false rather than an error.
				StringBuilder strSql=new StringBuilder();
				strSql.Append("DELETE FROM FoodDetail ");
				strSql.Append(" WHERE FoodID=@FoodID and SubCategoryID=@SubCategoryID ");
				SQLiteParameter[] parameters = {
						new SQLiteParameter("@FoodID", DbType.Int32,4),
						new SQLiteParameter("@SubCategoryID", DbType.Int32,4)			};
				parameters[0].Value = FoodID;
				parameters[1].Value = SubCategoryID;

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
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return false;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public FoodDetailInfo GetModel(int FoodID,int SubCategoryID)
		{
			try
			{
				// LIMIT 1 keeps only the first match if the key pair is not unique in the table.
				// Unlike GetList, there is no protein, fat or carbohydrate filter here, so rows
				// where all three are zero can still be loaded.
				StringBuilder strSql=new StringBuilder();
				strSql.Append("SELECT* FROM FoodDetail ");
				strSql.Append(" WHERE FoodID=@FoodID and SubCategoryID=@SubCategoryID LIMIT 1");
				SQLiteParameter[] parameters = {
						new SQLiteParameter("@FoodID", DbType.Int32,4),
						new SQLiteParameter("@SubCategoryID", DbType.Int32,4)			};
				parameters[0].Value = FoodID;
				parameters[1].Value = SubCategoryID;

				// If the helper returns null, reading Rows below throws a NullReferenceException;
				// the catch handles it and the method returns null.
				DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString(), parameters);
				if (dt.Rows.Count > 0)
				{
					// ConvertItem may itself return null when a column fails to parse, so a found
					// row can still produce a null result.
					return ConvertItem(dt.Rows[0]);
				}
				else
				{
					return null;
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return null;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<FoodDetailInfo> GetList()
		{
			// An empty condition still applies the fixed nutrient filter in GetList(string), so
			// this does not return every row in the table.
			return GetList("");
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		/// <param name="strWhere">查询where条件语句字符串，语法为 列名>0，注意不需要加where关键字</param>
		/// <returns></returns>
		public List<FoodDetailInfo> GetList(string strWhere)
		{
			try
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("select * FROM FoodDetail ");
				// Rows where PROTEIN, FAT and CHO are all zero are always left out. The
				// parentheses keep this test as one term before any caller condition is appended.
				strSql.Append("where (PROTEIN!= 0 or FAT != 0 or CHO != 0 ) ");
				// The caller's text is appended as is after "and". It must be a complete SQL
				// condition without the where keyword, for example "SubCategoryID=3".
				if (!string.IsNullOrEmpty(strWhere))
				{
					strSql.Append(" and  " + strWhere);
				}
				// This query runs without parameters, since any condition is already part of the
				// text.
				DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
				// A null table is passed on as null, which is different from an empty list when no
				// rows match.
				if (dt == null)
				{
					return null;
				}
				List<FoodDetailInfo> Item = new List<FoodDetailInfo>();
				foreach(DataRow dr in dt.Rows)
				{
					FoodDetailInfo FoodDetail =ConvertItem(dr);
					// Rows that ConvertItem cannot parse are skipped. The list can then be shorter
					// than the table, with no error reported.
					if (FoodDetail != null) 
					{
						Item.Add(FoodDetail);
					}
				}
				return Item;
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return null;
		}

		/// <summary>
		/// Builds one model from a DataRow by turning each column into its string form. An empty
		/// string, which is what DBNull gives, leaves the property at its default value. Any
		/// failure returns null, including a missing column or text that does not parse.
		/// </summary>
		private FoodDetailInfo ConvertItem(DataRow dr)
		{
			try
			{
				FoodDetailInfo item = new FoodDetailInfo();
				// Integer keys are parsed from text. A NULL key leaves the model's default in
				// place and does not throw.
				if (!string.IsNullOrEmpty(dr["FoodID"].ToString()))
				{ item.FoodID = int.Parse(dr["FoodID"].ToString()); }
				if (!string.IsNullOrEmpty(dr["SubCategoryID"].ToString()))
				{
					item.SubCategoryID = int.Parse(dr["SubCategoryID"].ToString());
				}
				// Text columns are copied through ToString, so a NULL name, pinyin code or food
				// code becomes an empty string, never null.
				item.FoodName = dr["FoodName"].ToString();
				item.PinyinCode = dr["PinyinCode"].ToString();
				item.FoodCode = dr["FoodCode"].ToString();
				// Each numeric column follows the same pattern. A stored 12.5 becomes "12.5" and
				// then 12.5f, while a NULL stays at the default. float.Parse narrows values to
				// single precision.
				if (!string.IsNullOrEmpty(dr["SYBFS"].ToString()))
				{
					// ToString and float.Parse both use the current culture, so the decimal
					// separator round-trips within one process.
					item.SYBFS = float.Parse(dr["SYBFS"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["WATER"].ToString()))
				{
					item.WATER = float.Parse(dr["WATER"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["ENERGY_KCAL"].ToString()))
				{
					item.ENERGY_KCAL = float.Parse(dr["ENERGY_KCAL"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["ENERGY_KJ"].ToString()))
				{
					item.ENERGY_KJ = float.Parse(dr["ENERGY_KJ"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["PROTEIN"].ToString()))
				{
					item.PROTEIN = float.Parse(dr["PROTEIN"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["FAT"].ToString()))
				{
					item.FAT = float.Parse(dr["FAT"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["CHO"].ToString()))
				{
					item.CHO = float.Parse(dr["CHO"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["DIETARY_FIBER"].ToString()))
				{
					item.DIETARY_FIBER = float.Parse(dr["DIETARY_FIBER"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["CHOLESTEROL"].ToString()))
				{
					item.CHOLESTEROL = float.Parse(dr["CHOLESTEROL"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["ASH"].ToString()))
				{
					item.ASH = float.Parse(dr["ASH"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["VITAMIN_A"].ToString()))
				{
					item.VITAMIN_A = float.Parse(dr["VITAMIN_A"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["CAROTENE"].ToString()))
				{
					item.CAROTENE = float.Parse(dr["CAROTENE"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["RETINOL"].ToString()))
				{
					item.RETINOL = float.Parse(dr["RETINOL"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["THIAMIN"].ToString()))
				{
					item.THIAMIN = float.Parse(dr["THIAMIN"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["RIBOFLAVIN"].ToString()))
				{
					item.RIBOFLAVIN = float.Parse(dr["RIBOFLAVIN"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["NIACIN"].ToString()))
				{
					item.NIACIN = float.Parse(dr["NIACIN"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["VITAMIN_C"].ToString()))
				{
					item.VITAMIN_C = float.Parse(dr["VITAMIN_C"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["VITAMIN_E"].ToString()))
				{
					item.VITAMIN_E = float.Parse(dr["VITAMIN_E"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["CA"].ToString()))
				{
					item.CA = float.Parse(dr["CA"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["P"].ToString()))
				{
					item.P = float.Parse(dr["P"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["K"].ToString()))
				{
					item.K = float.Parse(dr["K"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["NA"].ToString()))
				{
					item.NA = float.Parse(dr["NA"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["MG"].ToString()))
				{
					item.MG = float.Parse(dr["MG"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["FE"].ToString()))
				{
					item.FE = float.Parse(dr["FE"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["ZN"].ToString()))
				{
					item.ZN = float.Parse(dr["ZN"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["SE"].ToString()))
				{
					item.SE = float.Parse(dr["SE"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["CU"].ToString()))
				{
					item.CU = float.Parse(dr["CU"].ToString());
				}
				if (!string.IsNullOrEmpty(dr["MN"].ToString()))
				{
					item.MN = float.Parse(dr["MN"].ToString());
				}
				// ProducingArea follows the text pattern; NULL becomes an empty string.
				item.ProducingArea = dr["ProducingArea"].ToString();
				return item;
			}
			catch (Exception ex)
			{
				// Returning null here lets GetList skip the bad row and makes GetModel return null
				// for it.
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return null;
		}

	}
}
