/*
 * Reads and writes rows of the YX_Jianli table, with every database call going through SqlHelper
 * on the ConnectionStringLocalTransactionHr connection and no state kept between calls. The insert
 * and update methods build T-SQL text by concatenation, passing free-text fields through SqlText
 * to double their single quotes and writing numbers and dates as their ToString text; only
 * GetCurrentProfileList and Delete(string) send SqlParameter values. A single row comes back
 * through a DataSet in GetModel, and lists come back through a SqlDataReader mapped field by field
 * into ObriFen.Model.YX_Jianli objects. Most methods catch every exception and return a fallback
 * such as false, 0, -1 or an empty result, while Add and Update(model) rethrow.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using ObriFen.IDAL;
using ObriFen.DBUtility;
using System.Collections.Generic;
namespace ObriFen.DAL
{
	/// <summary>
	/// 数据访问类:YX_Jianli
	/// </summary>
	public class YX_Jianli:IYX_Jianli
	{
		#region  Method



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string sql)
		{
            // Runs the caller's SQL text unchanged and treats any non-null scalar as a match, so
            // the query must return no row at all to get false. A first column holding 0 is still
            // a non-null value and counts as a match. For example, "select 1 from YX_Jianli where
            // YX_ID=7" yields true only when that row exists.
            try
            {
                var obj = new object();
                 obj=SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null);
                // A null here means the query returned no row; apart from an exception, that is
                // the only path to false.
                if(obj==null)
                    return false;
                return true;                
                 
            }
            catch
            {
              // Every exception, including a malformed statement or a lost connection, is folded
              // into false, so callers cannot tell a failure from a missing row.
              return false;
            }
		}

        /// <summary>
        /// 返回一个数值
        /// </summary>
        public Int32 Count(string sql)
        {
            try
            {
                 // Converts the first column of the first row to an int. Convert.ToInt32 turns a
                 // null result into 0, while a DBNull value throws InvalidCastException and falls
                 // to the catch. For "select count(*) from YX_Jianli where YX_ComType=0" over 4
                 // matching rows the result is 4.
                 return Convert.ToInt32( SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null));
            }
            catch
            {
                // A failed query also returns 0, the same value as an empty count, so 0 alone does
                // not prove that no rows match.
                return 0;
            }
            
        }


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ObriFen.Model.YX_Jianli model)
		{
            // Builds one INSERT whose column list and value list are paired by position only. The
            // n-th name in the column list receives the n-th value appended below, so a column
            // added or moved in one list must be added or moved at the same place in the other.
            // AddProfile builds the same statement and has to be kept in step with this one.
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into YX_Jianli(");
                // YX_ID is not in the column list, so its value comes from the table's own
                // definition rather than from model.YX_ID.
                strSql.Append("YX_GongZuoXingZhi,YX_GongZuoAge,YX_TongXinAddress,YX_Name,YX_Sex,YX_JieHun,YX_ShengRi,YX_GuoJi,");
                strSql.Append("YX_MingZhu,YX_QiuZhiZhuangTai,YX_NowAddress,YX_HuKouAddress,YX_ZhenJianType,YX_ZhenJianCode,YX_XueLi,YX_BiYeYear,");
                strSql.Append("YX_BiYeYue,YX_ZhengZhiMao,YX_Mail,YX_LinkTyPe3,YX_LianXiNeiRong3,YX_LinkTyPe2,YX_LianXiNeiRong2,YX_LinkTyPe1,");
                strSql.Append("YX_LianXiNeiRong1,YX_Postalcode,YX_Http,YX_Pic,YX_IsShowPic,YX_PingJia,YX_UserID,YX_ComType,YX_MingCheng,YX_Hit,YX_IsShiYong,");
                strSql.Append("YX_JianLiType,YX_FuJian,YX_YuYan1,YX_DengJi1,YX_YuYan2,YX_DengJi2,YX_YuYan3,YX_DengJi3,YX_DengJiZong,");
                strSql.Append("YX_YingYUKouYu,YX_BiYeXueXiao,YX_ZhuanYeLeiBie,YX_ZhuanYeName,YX_StartXueXi,YX_EndXueXi,YX_ChengShi,YX_ZhuanYeMiaoShu,");
                strSql.Append("YX_GongZuoJingLi,YX_YueXing,YX_GongZuohangye,YX_GongZuoZhiYe,YX_GongZuoDiQu,YX_DaoGangShiJian");
                strSql.Append(")");
                strSql.Append(" values (");
                // Text columns are wrapped in single quotes after SqlText doubles any quote
                // inside, so a value of it's is written as 'it''s'. A null property makes SqlText
                // return null, which string concatenation treats as empty, so the column receives
                // '' rather than NULL.
                strSql.Append("'" + SqlText(model.YX_GongZuoXingZhi) + "',");
                // Numeric properties are appended bare, as their ToString text with no quotes; a
                // model.YX_GongZuoAge of 3 produces the fragment 3, in the value list.
                strSql.Append("" + model.YX_GongZuoAge + ",");
                strSql.Append("'" + SqlText(model.YX_TongXinAddress) + "',");
                strSql.Append("'" + SqlText(model.YX_Name) + "',");
                strSql.Append("" + model.YX_Sex + ",");
                strSql.Append("'" + SqlText(model.YX_JieHun) + "',");
                // The birthday goes in as the DateTime's ToString text, which follows the current
                // thread culture. It is quoted but not passed through SqlText. The server must be
                // able to parse that text as a date, and GetModel later reads it back with
                // DateTime.Parse under the same culture rules.
                strSql.Append("'" + model.YX_ShengRi + "',");
                strSql.Append("'" + SqlText(model.YX_GuoJi) + "',");
                strSql.Append("'" + SqlText(model.YX_MingZhu) + "',");
                strSql.Append("'" + SqlText(model.YX_QiuZhiZhuangTai) + "',");
                strSql.Append("'" + SqlText(model.YX_NowAddress) + "',");
                strSql.Append("'" + SqlText(model.YX_HuKouAddress) + "',");
                strSql.Append("'" + SqlText(model.YX_ZhenJianType) + "',");
                strSql.Append("'" + SqlText(model.YX_ZhenJianCode) + "',");
                strSql.Append("'" + SqlText(model.YX_XueLi) + "',");
                // Graduation year and month are bare numbers like the other int fields, so values
                // 2010 and 7 become the fragments 2010, and 7, in the value list.
                strSql.Append("" + model.YX_BiYeYear + ",");
                strSql.Append("" + model.YX_BiYeYue + ",");
                strSql.Append("'" + SqlText(model.YX_ZhengZhiMao) + "',");
                strSql.Append("'" + SqlText(model.YX_Mail) + "',");
                strSql.Append("'" + SqlText(model.YX_LinkTyPe3) + "',");
                strSql.Append("'" + SqlText(model.YX_LianXiNeiRong3) + "',");
                strSql.Append("'" + SqlText(model.YX_LinkTyPe2) + "',");
                strSql.Append("'" + SqlText(model.YX_LianXiNeiRong2) + "',");
                strSql.Append("'" + SqlText(model.YX_LinkTyPe1) + "',");
                strSql.Append("'" + SqlText(model.YX_LianXiNeiRong1) + "',");
                strSql.Append("'" + SqlText(model.YX_Postalcode) + "',");
                strSql.Append("'" + SqlText(model.YX_Http) + "',");
                strSql.Append("'" + SqlText(model.YX_Pic) + "',");
                // YX_IsShowPic is another bare number; GetModel and the list readers parse it back
                // with int.Parse after an empty-string check.
                strSql.Append("" + model.YX_IsShowPic + ",");
                strSql.Append("'" + SqlText(model.YX_PingJia) + "',");
                // YX_UserID and YX_ComType are stored with the row. Update(model) later uses both,
                // together with YX_ID, to find the row again, and GetJianLi and
                // GetCurrentProfileList filter on them.
                strSql.Append("" + model.YX_UserID + ",");
                strSql.Append("" + model.YX_ComType + ",");
                strSql.Append("'" + SqlText(model.YX_MingCheng) + "',");
                // YX_Hit and YX_IsShiYong are set from the model at insert time; of the two update
                // methods, only UpdateProfile writes YX_IsShiYong again.
                strSql.Append("" + model.YX_Hit + ",");
                strSql.Append("" + model.YX_IsShiYong + ",");
                strSql.Append("" + model.YX_JianLiType + ",");
                strSql.Append("'" + SqlText(model.YX_FuJian) + "',");
                strSql.Append("'" + SqlText(model.YX_YuYan1) + "',");
                strSql.Append("'" + SqlText(model.YX_DengJi1) + "',");
                strSql.Append("'" + SqlText(model.YX_YuYan2) + "',");
                strSql.Append("'" + SqlText(model.YX_DengJi2) + "',");
                strSql.Append("'" + SqlText(model.YX_YuYan3) + "',");
                strSql.Append("'" + SqlText(model.YX_DengJi3) + "',");
                strSql.Append("'" + SqlText(model.YX_DengJiZong) + "',");
                strSql.Append("'" + SqlText(model.YX_YingYUKouYu) + "',");
                strSql.Append("'" + SqlText(model.YX_BiYeXueXiao) + "',");
                strSql.Append("'" + SqlText(model.YX_ZhuanYeLeiBie) + "',");
                strSql.Append("'" + SqlText(model.YX_ZhuanYeName) + "',");
                strSql.Append("'" + SqlText(model.YX_StartXueXi) + "',");
                strSql.Append("'" + SqlText(model.YX_EndXueXi) + "',");
                strSql.Append("'" + SqlText(model.YX_ChengShi) + "',");
                strSql.Append("'" + SqlText(model.YX_ZhuanYeMiaoShu) + "',");
                strSql.Append("'" + SqlText(model.YX_GongZuoJingLi) + "',");
                strSql.Append("'" + SqlText(model.YX_YueXing) + "',");
                strSql.Append("'" + SqlText(model.YX_GongZuohangye) + "',");
                strSql.Append("'" + SqlText(model.YX_GongZuoZhiYe) + "',");
                strSql.Append("'" + SqlText(model.YX_GongZuoDiQu) + "',");
                // The last value has no trailing comma before the closing parenthesis.
                // YX_DaoGangShiJian is a date written the same way as YX_ShengRi, as
                // culture-formatted text in quotes.
                strSql.Append("'" + model.YX_DaoGangShiJian + "'");
                strSql.Append(")");
                // Null is passed for the parameter list because every value is already inside the
                // SQL text; the affected-row count returned here is discarded.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), null);
            }
            catch
            {
                // Unlike most methods in this class, Add lets failures reach the caller; a bare
                // throw keeps the original stack trace.
                throw;

            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ObriFen.Model.YX_Jianli model)
		{
            // Rewrites the stored columns of one row, leaving out YX_ID, YX_UserID and YX_ComType,
            // which appear only in the WHERE clause, and YX_IsShiYong, which is not written at
            // all. Because the row must match id, user and type together, a model whose YX_UserID
            // or YX_ComType differs from the stored row changes nothing. The zero row count is
            // discarded, so that case gives no signal.
            try
            {
                StringBuilder strSql = new StringBuilder();
                // Each SET pair below carries its own trailing comma except the last, which is why
                // the WHERE clause can follow it directly.
                strSql.Append("update YX_Jianli set ");
                strSql.Append("YX_GongZuoXingZhi='" + SqlText(model.YX_GongZuoXingZhi) + "',");
                strSql.Append("YX_TongXinAddress='" + SqlText(model.YX_TongXinAddress) + "',");
                // YX_GongZuoAge is quoted here but bare in the INSERT. The readers fetch it with
                // GetInt32, so it is an int column, and SQL Server converts the quoted digits; '3'
                // and 3 store the same value.
                strSql.Append("YX_GongZuoAge='" + model.YX_GongZuoAge + "',");
                strSql.Append("YX_Name='" + SqlText(model.YX_Name) + "',");
                strSql.Append("YX_Sex=" + model.YX_Sex + ",");
                strSql.Append("YX_JieHun='" + SqlText(model.YX_JieHun) + "',");
                strSql.Append("YX_ShengRi='" + model.YX_ShengRi + "',");
                strSql.Append("YX_GuoJi='" + SqlText(model.YX_GuoJi) + "',");
                strSql.Append("YX_MingZhu='" + SqlText(model.YX_MingZhu) + "',");
                strSql.Append("YX_QiuZhiZhuangTai='" + SqlText(model.YX_QiuZhiZhuangTai) + "',");
                strSql.Append("YX_NowAddress='" + SqlText(model.YX_NowAddress) + "',");
                strSql.Append("YX_HuKouAddress='" + SqlText(model.YX_HuKouAddress) + "',");
                strSql.Append("YX_ZhenJianType='" + SqlText(model.YX_ZhenJianType) + "',");
                strSql.Append("YX_ZhenJianCode='" + SqlText(model.YX_ZhenJianCode) + "',");
                strSql.Append("YX_XueLi='" + SqlText(model.YX_XueLi) + "',");
                strSql.Append("YX_BiYeYear=" + model.YX_BiYeYear + ",");
                strSql.Append("YX_BiYeYue=" + model.YX_BiYeYue + ",");
                strSql.Append("YX_ZhengZhiMao='" + SqlText(model.YX_ZhengZhiMao) + "',");
                strSql.Append("YX_Mail='" + SqlText(model.YX_Mail) + "',");
                strSql.Append("YX_LinkTyPe3='" + SqlText(model.YX_LinkTyPe3) + "',");
                strSql.Append("YX_LianXiNeiRong3='" + SqlText(model.YX_LianXiNeiRong3) + "',");
                strSql.Append("YX_LinkTyPe2='" + SqlText(model.YX_LinkTyPe2) + "',");
                strSql.Append("YX_LianXiNeiRong2='" + SqlText(model.YX_LianXiNeiRong2) + "',");
                strSql.Append("YX_LinkTyPe1='" + SqlText(model.YX_LinkTyPe1) + "',");
                strSql.Append("YX_LianXiNeiRong1='" + SqlText(model.YX_LianXiNeiRong1) + "',");
                strSql.Append("YX_Postalcode='" + SqlText(model.YX_Postalcode) + "',");
                strSql.Append("YX_Http='" + SqlText(model.YX_Http) + "',");
                strSql.Append("YX_Pic='" + SqlText(model.YX_Pic) + "',");
                strSql.Append("YX_IsShowPic=" + model.YX_IsShowPic + ",");
                strSql.Append("YX_PingJia='" + SqlText(model.YX_PingJia) + "',");
                // YX_MingCheng follows YX_PingJia here, while YX_UserID and YX_ComType, which sit
                // between them in the INSERT, are left out, so this statement never changes the
                // row's owner fields.
                strSql.Append("YX_MingCheng='" + SqlText(model.YX_MingCheng) + "',");
                strSql.Append("YX_Hit=" + model.YX_Hit + ",");
                strSql.Append("YX_JianLiType=" + model.YX_JianLiType + ",");
                strSql.Append("YX_FuJian='" + SqlText(model.YX_FuJian) + "',");
                strSql.Append("YX_YuYan1='" + SqlText(model.YX_YuYan1) + "',");
                strSql.Append("YX_DengJi1='" + SqlText(model.YX_DengJi1) + "',");
                strSql.Append("YX_YuYan2='" + SqlText(model.YX_YuYan2) + "',");
                strSql.Append("YX_DengJi2='" + SqlText(model.YX_DengJi2) + "',");
                strSql.Append("YX_YuYan3='" + SqlText(model.YX_YuYan3) + "',");
                strSql.Append("YX_DengJi3='" + SqlText(model.YX_DengJi3) + "',");
                strSql.Append("YX_DengJiZong='" + SqlText(model.YX_DengJiZong) + "',");
                strSql.Append("YX_YingYUKouYu='" + SqlText(model.YX_YingYUKouYu) + "',");
                strSql.Append("YX_BiYeXueXiao='" + SqlText(model.YX_BiYeXueXiao) + "',");
                strSql.Append("YX_ZhuanYeLeiBie='" + SqlText(model.YX_ZhuanYeLeiBie) + "',");
                strSql.Append("YX_ZhuanYeName='" + SqlText(model.YX_ZhuanYeName) + "',");
                strSql.Append("YX_StartXueXi='" + SqlText(model.YX_StartXueXi) + "',");
                strSql.Append("YX_EndXueXi='" + SqlText(model.YX_EndXueXi) + "',");
                strSql.Append("YX_ChengShi='" + SqlText(model.YX_ChengShi) + "',");
                strSql.Append("YX_ZhuanYeMiaoShu='" + SqlText(model.YX_ZhuanYeMiaoShu) + "',");
                strSql.Append("YX_GongZuoJingLi='" + SqlText(model.YX_GongZuoJingLi) + "',");
                strSql.Append("YX_YueXing='" + SqlText(model.YX_YueXing) + "',");
                strSql.Append("YX_GongZuohangye='" + SqlText(model.YX_GongZuohangye) + "',");
                strSql.Append("YX_GongZuoZhiYe='" + SqlText(model.YX_GongZuoZhiYe) + "',");
                strSql.Append("YX_GongZuoDiQu='" + SqlText(model.YX_GongZuoDiQu) + "',");
                strSql.Append("YX_DaoGangShiJian='" + model.YX_DaoGangShiJian + "'");
                // The WHERE clause ties the row to id, user and type at once. With YX_ID 12,
                // YX_UserID 5 and YX_ComType 0, the tail reads " where YX_ID=12 and YX_UserID=5
                // and YX_ComType=0".
                strSql.Append(" where YX_ID=" + model.YX_ID + "");
                strSql.Append(" and YX_UserID=" + model.YX_UserID + "");
                strSql.Append(" and YX_ComType=" + model.YX_ComType + "");
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), null);
            }
            catch
            {
                // Failures are rethrown, as in Add, rather than mapped to a return value.
                throw;

            }
	
		}

        /// <summary>
        /// Executes any caller-built statement verbatim. Exceptions are caught and dropped and no
        /// row count is returned, so the caller learns neither whether the statement failed nor how
        /// many rows it touched.
        /// </summary>
        public void Update(string sql)
        {
            try
            {
                  SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null);
            }
            catch
            {

            }
        }



        /// <summary>
        /// Sets YX_IsHiShouZhan to back for the row whose YX_ID is id and returns the affected-row
        /// count. Update(12, 1) sends "Update YX_Jianli set YX_IsHiShouZhan=1 where YX_ID=12" and
        /// gets 1 if row 12 exists, or 0 if it does not; -1 means the command threw. Add,
        /// AddProfile and the model mappings do not touch YX_IsHiShouZhan.
        /// </summary>
        public int Update(int id,int back)
        {
            try
            {
                // Both arguments are ints, so string.Format inserts only their digits, with a
                // leading minus sign for negative values.
                string sql =string.Format( "Update YX_Jianli set YX_IsHiShouZhan={0} where YX_ID={1}",back,id);
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null);
            }
            catch
            {
                return -1;
            }
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int YX_ID)
		{
            // Removes the row whose YX_ID matches; T-SQL accepts "delete YX_Jianli" without FROM.
            // The row count is discarded and exceptions are swallowed, so no outcome reaches the
            // caller. Delete(string) below does the same work but returns the count.
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete YX_Jianli ");
                strSql.Append(" where YX_ID="+ YX_ID +"" );
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), null);
            }
            catch
            {

            }
			
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ObriFen.Model.YX_Jianli GetModel(int YX_ID)
		{
            // The model is created before the try, so the method returns a non-null object in
            // every case, including when the query fails.
            ObriFen.Model.YX_Jianli model = new ObriFen.Model.YX_Jianli();
            try
            {
                
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * from YX_Jianli ");
                strSql.Append(" where YX_ID="+ YX_ID +"" );
                // Only Tables[0].Rows[0] is used below, so if several rows shared an id, the rest
                // would be ignored.
                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, strSql.ToString());
             
                   
                    // YX_ID is set from the argument before the row check, so a missing row still
                    // yields a model carrying the requested id with every other property at its
                    // default. The id alone does not show that the row was found.
                    model.YX_ID = YX_ID;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // YX_UserID and YX_ComType use Convert.ToInt32 with no null check, so a NULL
                    // in either throws, and the catch then returns the model filled only up to
                    // that point.
                    model.YX_UserID = Convert.ToInt32(ds.Tables[0].Rows[0]["YX_UserID"]);
                    model.YX_ComType = Convert.ToInt32(ds.Tables[0].Rows[0]["YX_ComType"]);
                    model.YX_Name = ds.Tables[0].Rows[0]["YX_Name"].ToString();
                    // DBNull.ToString() returns an empty string, so comparing with "" is the null
                    // test. A NULL YX_Sex leaves the model's default in place instead of reaching
                    // int.Parse.
                    if (ds.Tables[0].Rows[0]["YX_Sex"].ToString() != "")
                    {
                        model.YX_Sex = int.Parse(ds.Tables[0].Rows[0]["YX_Sex"].ToString());
                    }
                    model.YX_JieHun = ds.Tables[0].Rows[0]["YX_JieHun"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_ShengRi"].ToString() != "")
                    {
                        // The date is turned into text and parsed back. Both steps use the current
                        // culture, so the round trip keeps the value as long as the culture does
                        // not change in between.
                        model.YX_ShengRi = DateTime.Parse(ds.Tables[0].Rows[0]["YX_ShengRi"].ToString());
                    }
                    model.YX_GuoJi = ds.Tables[0].Rows[0]["YX_GuoJi"].ToString();
                    model.YX_MingZhu = ds.Tables[0].Rows[0]["YX_MingZhu"].ToString();
                    model.YX_QiuZhiZhuangTai = ds.Tables[0].Rows[0]["YX_QiuZhiZhuangTai"].ToString();
                    model.YX_NowAddress = ds.Tables[0].Rows[0]["YX_NowAddress"].ToString();
                    model.YX_HuKouAddress = ds.Tables[0].Rows[0]["YX_HuKouAddress"].ToString();
                    model.YX_ZhenJianType = ds.Tables[0].Rows[0]["YX_ZhenJianType"].ToString();
                    model.YX_ZhenJianCode = ds.Tables[0].Rows[0]["YX_ZhenJianCode"].ToString();
                    // YX_GongZuoAge has no empty check. A NULL here makes int.Parse("") throw
                    // FormatException, and every property assigned after this line keeps its
                    // default in the returned model.
                    model.YX_GongZuoAge = int.Parse(ds.Tables[0].Rows[0]["YX_GongZuoAge"].ToString());
                    model.YX_GongZuoXingZhi = ds.Tables[0].Rows[0]["YX_GongZuoXingZhi"].ToString();
                    model.YX_XueLi = ds.Tables[0].Rows[0]["YX_XueLi"].ToString();
                    // Graduation year and month are each parsed only when the column is not NULL;
                    // otherwise the model keeps its default.
                    if (ds.Tables[0].Rows[0]["YX_BiYeYear"].ToString() != "")
                    {
                        model.YX_BiYeYear = int.Parse(ds.Tables[0].Rows[0]["YX_BiYeYear"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["YX_BiYeYue"].ToString() != "")
                    {
                        model.YX_BiYeYue = int.Parse(ds.Tables[0].Rows[0]["YX_BiYeYue"].ToString());
                    }
                    model.YX_ZhengZhiMao = ds.Tables[0].Rows[0]["YX_ZhengZhiMao"].ToString();
                    model.YX_Mail = ds.Tables[0].Rows[0]["YX_Mail"].ToString();
                    model.YX_LinkTyPe3 = ds.Tables[0].Rows[0]["YX_LinkTyPe3"].ToString();
                    model.YX_LianXiNeiRong3 = ds.Tables[0].Rows[0]["YX_LianXiNeiRong3"].ToString();
                    model.YX_LinkTyPe2 = ds.Tables[0].Rows[0]["YX_LinkTyPe2"].ToString();
                    model.YX_LianXiNeiRong2 = ds.Tables[0].Rows[0]["YX_LianXiNeiRong2"].ToString();
                    model.YX_LinkTyPe1 = ds.Tables[0].Rows[0]["YX_LinkTyPe1"].ToString();
                    model.YX_LianXiNeiRong1 = ds.Tables[0].Rows[0]["YX_LianXiNeiRong1"].ToString();
                    model.YX_Postalcode = ds.Tables[0].Rows[0]["YX_Postalcode"].ToString();
                    model.YX_Http = ds.Tables[0].Rows[0]["YX_Http"].ToString();
                    model.YX_Pic = ds.Tables[0].Rows[0]["YX_Pic"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_IsShowPic"].ToString() != "")
                    {
                        model.YX_IsShowPic = int.Parse(ds.Tables[0].Rows[0]["YX_IsShowPic"].ToString());
                    }
                    model.YX_PingJia = ds.Tables[0].Rows[0]["YX_PingJia"].ToString();
                    model.YX_MingCheng = ds.Tables[0].Rows[0]["YX_MingCheng"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_Hit"].ToString() != "")
                    {
                        model.YX_Hit = int.Parse(ds.Tables[0].Rows[0]["YX_Hit"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["YX_IsShiYong"].ToString() != "")
                    {
                        model.YX_IsShiYong = int.Parse(ds.Tables[0].Rows[0]["YX_IsShiYong"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["YX_JianLiType"].ToString() != "")
                    {
                        model.YX_JianLiType = int.Parse(ds.Tables[0].Rows[0]["YX_JianLiType"].ToString());
                    }
                    model.YX_TongXinAddress = ds.Tables[0].Rows[0]["YX_TongXinAddress"].ToString();
                    model.YX_FuJian = ds.Tables[0].Rows[0]["YX_FuJian"].ToString();
                    model.YX_YuYan1 = ds.Tables[0].Rows[0]["YX_YuYan1"].ToString();
                    model.YX_DengJi1 = ds.Tables[0].Rows[0]["YX_DengJi1"].ToString();
                    model.YX_YuYan2 = ds.Tables[0].Rows[0]["YX_YuYan2"].ToString();
                    model.YX_DengJi2 = ds.Tables[0].Rows[0]["YX_DengJi2"].ToString();
                    model.YX_YuYan3 = ds.Tables[0].Rows[0]["YX_YuYan3"].ToString();
                    model.YX_DengJi3 = ds.Tables[0].Rows[0]["YX_DengJi3"].ToString();
                    model.YX_DengJiZong = ds.Tables[0].Rows[0]["YX_DengJiZong"].ToString();
                    model.YX_YingYUKouYu = ds.Tables[0].Rows[0]["YX_YingYUKouYu"].ToString();
                    model.YX_BiYeXueXiao = ds.Tables[0].Rows[0]["YX_BiYeXueXiao"].ToString();
                    model.YX_ZhuanYeLeiBie = ds.Tables[0].Rows[0]["YX_ZhuanYeLeiBie"].ToString();
                    model.YX_ZhuanYeName = ds.Tables[0].Rows[0]["YX_ZhuanYeName"].ToString();
                    model.YX_StartXueXi = ds.Tables[0].Rows[0]["YX_StartXueXi"].ToString();
                    model.YX_EndXueXi = ds.Tables[0].Rows[0]["YX_EndXueXi"].ToString();
                    model.YX_ChengShi = ds.Tables[0].Rows[0]["YX_ChengShi"].ToString();
                    model.YX_ZhuanYeMiaoShu = ds.Tables[0].Rows[0]["YX_ZhuanYeMiaoShu"].ToString();
                    model.YX_GongZuoJingLi = ds.Tables[0].Rows[0]["YX_GongZuoJingLi"].ToString();
                    model.YX_YueXing = ds.Tables[0].Rows[0]["YX_YueXing"].ToString();
                    model.YX_GongZuohangye = ds.Tables[0].Rows[0]["YX_GongZuohangye"].ToString();
                    model.YX_GongZuoZhiYe = ds.Tables[0].Rows[0]["YX_GongZuoZhiYe"].ToString();
                    model.YX_GongZuoDiQu = ds.Tables[0].Rows[0]["YX_GongZuoDiQu"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_DaoGangShiJian"].ToString() != "")
                    {
                        model.YX_DaoGangShiJian = DateTime.Parse(ds.Tables[0].Rows[0]["YX_DaoGangShiJian"].ToString());
                    }
                }
            }
            catch
            {
            }
			
            // Returned whether or not the row existed and whether or not the read failed; see the
            // YX_ID note above.
            return model;
        }

        /// <summary>
        /// Runs the same INSERT as Add, with the same positional column-to-value pairing, but
        /// reports the outcome as a number: the affected-row count, or -1 when anything throws. The
        /// two statements are written out separately, so a column change has to be made in both.
        /// </summary>
        public int AddProfile(ObriFen.Model.YX_Jianli model)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into YX_Jianli(");
                strSql.Append("YX_GongZuoXingZhi,YX_GongZuoAge,YX_TongXinAddress,YX_Name,YX_Sex,YX_JieHun,YX_ShengRi,YX_GuoJi,");
                strSql.Append("YX_MingZhu,YX_QiuZhiZhuangTai,YX_NowAddress,YX_HuKouAddress,YX_ZhenJianType,YX_ZhenJianCode,YX_XueLi,YX_BiYeYear,");
                strSql.Append("YX_BiYeYue,YX_ZhengZhiMao,YX_Mail,YX_LinkTyPe3,YX_LianXiNeiRong3,YX_LinkTyPe2,YX_LianXiNeiRong2,YX_LinkTyPe1,");
                strSql.Append("YX_LianXiNeiRong1,YX_Postalcode,YX_Http,YX_Pic,YX_IsShowPic,YX_PingJia,YX_UserID,YX_ComType,YX_MingCheng,YX_Hit,YX_IsShiYong,");
                strSql.Append("YX_JianLiType,YX_FuJian,YX_YuYan1,YX_DengJi1,YX_YuYan2,YX_DengJi2,YX_YuYan3,YX_DengJi3,YX_DengJiZong,");
                strSql.Append("YX_YingYUKouYu,YX_BiYeXueXiao,YX_ZhuanYeLeiBie,YX_ZhuanYeName,YX_StartXueXi,YX_EndXueXi,YX_ChengShi,YX_ZhuanYeMiaoShu,");
                strSql.Append("YX_GongZuoJingLi,YX_YueXing,YX_GongZuohangye,YX_GongZuoZhiYe,YX_GongZuoDiQu,YX_DaoGangShiJian");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("'" + SqlText(model.YX_GongZuoXingZhi) + "',");
                strSql.Append("" + model.YX_GongZuoAge + ",");
                strSql.Append("'" + SqlText(model.YX_TongXinAddress) + "',");
                strSql.Append("'" + SqlText(model.YX_Name) + "',");
                strSql.Append("" + model.YX_Sex + ",");
                strSql.Append("'" + SqlText(model.YX_JieHun) + "',");
                strSql.Append("'" + model.YX_ShengRi + "',");
                strSql.Append("'" + SqlText(model.YX_GuoJi) + "',");
                strSql.Append("'" + SqlText(model.YX_MingZhu) + "',");
                strSql.Append("'" + SqlText(model.YX_QiuZhiZhuangTai) + "',");
                strSql.Append("'" + SqlText(model.YX_NowAddress) + "',");
                strSql.Append("'" + SqlText(model.YX_HuKouAddress) + "',");
                strSql.Append("'" + SqlText(model.YX_ZhenJianType) + "',");
                strSql.Append("'" + SqlText(model.YX_ZhenJianCode) + "',");
                strSql.Append("'" + SqlText(model.YX_XueLi) + "',");
                strSql.Append("" + model.YX_BiYeYear + ",");
                strSql.Append("" + model.YX_BiYeYue + ",");
                strSql.Append("'" + SqlText(model.YX_ZhengZhiMao) + "',");
                strSql.Append("'" + SqlText(model.YX_Mail) + "',");
                strSql.Append("'" + SqlText(model.YX_LinkTyPe3) + "',");
                strSql.Append("'" + SqlText(model.YX_LianXiNeiRong3) + "',");
                strSql.Append("'" + SqlText(model.YX_LinkTyPe2) + "',");
                strSql.Append("'" + SqlText(model.YX_LianXiNeiRong2) + "',");
                strSql.Append("'" + SqlText(model.YX_LinkTyPe1) + "',");
                strSql.Append("'" + SqlText(model.YX_LianXiNeiRong1) + "',");
                strSql.Append("'" + SqlText(model.YX_Postalcode) + "',");
                strSql.Append("'" + SqlText(model.YX_Http) + "',");
                strSql.Append("'" + SqlText(model.YX_Pic) + "',");
                strSql.Append("" + model.YX_IsShowPic + ",");
                strSql.Append("'" + SqlText(model.YX_PingJia) + "',");
                strSql.Append("" + model.YX_UserID + ",");
                strSql.Append("" + model.YX_ComType + ",");
                strSql.Append("'" + SqlText(model.YX_MingCheng) + "',");
                strSql.Append("" + model.YX_Hit + ",");
                strSql.Append("" + model.YX_IsShiYong + ",");
                strSql.Append("" + model.YX_JianLiType + ",");
                strSql.Append("'" + SqlText(model.YX_FuJian) + "',");
                strSql.Append("'" + SqlText(model.YX_YuYan1) + "',");
                strSql.Append("'" + SqlText(model.YX_DengJi1) + "',");
                strSql.Append("'" + SqlText(model.YX_YuYan2) + "',");
                strSql.Append("'" + SqlText(model.YX_DengJi2) + "',");
                strSql.Append("'" + SqlText(model.YX_YuYan3) + "',");
                strSql.Append("'" + SqlText(model.YX_DengJi3) + "',");
                strSql.Append("'" + SqlText(model.YX_DengJiZong) + "',");
                strSql.Append("'" + SqlText(model.YX_YingYUKouYu) + "',");
                strSql.Append("'" + SqlText(model.YX_BiYeXueXiao) + "',");
                strSql.Append("'" + SqlText(model.YX_ZhuanYeLeiBie) + "',");
                strSql.Append("'" + SqlText(model.YX_ZhuanYeName) + "',");
                strSql.Append("'" + SqlText(model.YX_StartXueXi) + "',");
                strSql.Append("'" + SqlText(model.YX_EndXueXi) + "',");
                strSql.Append("'" + SqlText(model.YX_ChengShi) + "',");
                strSql.Append("'" + SqlText(model.YX_ZhuanYeMiaoShu) + "',");
                strSql.Append("'" + SqlText(model.YX_GongZuoJingLi) + "',");
                strSql.Append("'" + SqlText(model.YX_YueXing) + "',");
                strSql.Append("'" + SqlText(model.YX_GongZuohangye) + "',");
                strSql.Append("'" + SqlText(model.YX_GongZuoZhiYe) + "',");
                strSql.Append("'" + SqlText(model.YX_GongZuoDiQu) + "',");
                strSql.Append("'" + model.YX_DaoGangShiJian + "'");
                strSql.Append(")");
              // ExecuteNonQuery's row count is the return value; a completed single-row insert
              // gives 1.
              return  SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), null);
            }
            catch
            {
                // -1 stands for any exception, which keeps it apart from the counts 0 and 1 that a
                // completed statement can give.
                return -1;
            }
        }

        /// <summary>
        /// Returns every row belonging to userid whose YX_ComType is 0, as a DataSet rather than as
        /// models. The type is fixed here, unlike in GetCurrentProfileList, where the caller
        /// chooses it.
        /// </summary>
        public DataSet GetJianLi(int userid)
        {
            // On failure this empty DataSet is returned as it is, with no tables, so a caller that
            // indexes Tables[0] has to check Tables.Count first.
            DataSet ds = new DataSet();
            try
            {
               // userid is an int and 0 is a literal, so the formatted text holds only digits;
               // userid 15 gives "Select * from YX_JianLi where YX_UserID=15 and YX_ComType=0".
               string cmdText = string.Format("Select * from YX_JianLi where YX_UserID={0} and YX_ComType={1}", userid, 0);
                    ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, cmdText, null);

            }
            catch
            {
            }

            return ds;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int UpdateProfile(ObriFen.Model.YX_Jianli model)
        {
            // Uses the same SET list as Update(model) plus YX_IsShiYong, but finds the row by
            // YX_ID alone, so YX_UserID and YX_ComType on the model play no part. The affected-row
            // count is returned: 0 when no row has that id, and -1 on any exception.
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update YX_Jianli set ");
                strSql.Append("YX_GongZuoXingZhi='" + SqlText(model.YX_GongZuoXingZhi) + "',");
                strSql.Append("YX_TongXinAddress='" + SqlText(model.YX_TongXinAddress) + "',");
                strSql.Append("YX_GongZuoAge='" + model.YX_GongZuoAge + "',");
                strSql.Append("YX_Name='" + SqlText(model.YX_Name) + "',");
                strSql.Append("YX_Sex=" + model.YX_Sex + ",");
                strSql.Append("YX_JieHun='" + SqlText(model.YX_JieHun) + "',");
                strSql.Append("YX_ShengRi='" + model.YX_ShengRi + "',");
                strSql.Append("YX_GuoJi='" + SqlText(model.YX_GuoJi) + "',");
                strSql.Append("YX_MingZhu='" + SqlText(model.YX_MingZhu) + "',");
                strSql.Append("YX_QiuZhiZhuangTai='" + SqlText(model.YX_QiuZhiZhuangTai) + "',");
                strSql.Append("YX_NowAddress='" + SqlText(model.YX_NowAddress) + "',");
                strSql.Append("YX_HuKouAddress='" + SqlText(model.YX_HuKouAddress) + "',");
                strSql.Append("YX_ZhenJianType='" + SqlText(model.YX_ZhenJianType) + "',");
                strSql.Append("YX_ZhenJianCode='" + SqlText(model.YX_ZhenJianCode) + "',");
                strSql.Append("YX_XueLi='" + SqlText(model.YX_XueLi) + "',");
                strSql.Append("YX_BiYeYear=" + model.YX_BiYeYear + ",");
                strSql.Append("YX_BiYeYue=" + model.YX_BiYeYue + ",");
                strSql.Append("YX_ZhengZhiMao='" + SqlText(model.YX_ZhengZhiMao) + "',");
                strSql.Append("YX_Mail='" + SqlText(model.YX_Mail) + "',");
                strSql.Append("YX_LinkTyPe3='" + SqlText(model.YX_LinkTyPe3) + "',");
                strSql.Append("YX_LianXiNeiRong3='" + SqlText(model.YX_LianXiNeiRong3) + "',");
                strSql.Append("YX_LinkTyPe2='" + SqlText(model.YX_LinkTyPe2) + "',");
                strSql.Append("YX_LianXiNeiRong2='" + SqlText(model.YX_LianXiNeiRong2) + "',");
                strSql.Append("YX_LinkTyPe1='" + SqlText(model.YX_LinkTyPe1) + "',");
                strSql.Append("YX_LianXiNeiRong1='" + SqlText(model.YX_LianXiNeiRong1) + "',");
                strSql.Append("YX_Postalcode='" + SqlText(model.YX_Postalcode) + "',");
                strSql.Append("YX_Http='" + SqlText(model.YX_Http) + "',");
                strSql.Append("YX_Pic='" + SqlText(model.YX_Pic) + "',");
                strSql.Append("YX_IsShowPic=" + model.YX_IsShowPic + ",");
                strSql.Append("YX_PingJia='" + SqlText(model.YX_PingJia) + "',");
                strSql.Append("YX_MingCheng='" + SqlText(model.YX_MingCheng) + "',");
                strSql.Append("YX_Hit=" + model.YX_Hit + ",");
                strSql.Append("YX_IsShiYong=" + model.YX_IsShiYong + ",");
                strSql.Append("YX_JianLiType=" + model.YX_JianLiType + ",");
                strSql.Append("YX_FuJian='" + SqlText(model.YX_FuJian) + "',");
                strSql.Append("YX_YuYan1='" + SqlText(model.YX_YuYan1) + "',");
                strSql.Append("YX_DengJi1='" + SqlText(model.YX_DengJi1) + "',");
                strSql.Append("YX_YuYan2='" + SqlText(model.YX_YuYan2) + "',");
                strSql.Append("YX_DengJi2='" + SqlText(model.YX_DengJi2) + "',");
                strSql.Append("YX_YuYan3='" + SqlText(model.YX_YuYan3) + "',");
                strSql.Append("YX_DengJi3='" + SqlText(model.YX_DengJi3) + "',");
                strSql.Append("YX_DengJiZong='" + SqlText(model.YX_DengJiZong) + "',");
                strSql.Append("YX_YingYUKouYu='" + SqlText(model.YX_YingYUKouYu) + "',");
                strSql.Append("YX_BiYeXueXiao='" + SqlText(model.YX_BiYeXueXiao) + "',");
                strSql.Append("YX_ZhuanYeLeiBie='" + SqlText(model.YX_ZhuanYeLeiBie) + "',");
                strSql.Append("YX_ZhuanYeName='" + SqlText(model.YX_ZhuanYeName) + "',");
                strSql.Append("YX_StartXueXi='" + SqlText(model.YX_StartXueXi) + "',");
                strSql.Append("YX_EndXueXi='" + SqlText(model.YX_EndXueXi) + "',");
                strSql.Append("YX_ChengShi='" + SqlText(model.YX_ChengShi) + "',");
                strSql.Append("YX_ZhuanYeMiaoShu='" + SqlText(model.YX_ZhuanYeMiaoShu) + "',");
                strSql.Append("YX_GongZuoJingLi='" + SqlText(model.YX_GongZuoJingLi) + "',");
                strSql.Append("YX_YueXing='" + SqlText(model.YX_YueXing) + "',");
                strSql.Append("YX_GongZuohangye='" + SqlText(model.YX_GongZuohangye) + "',");
                strSql.Append("YX_GongZuoZhiYe='" + SqlText(model.YX_GongZuoZhiYe) + "',");
                strSql.Append("YX_GongZuoDiQu='" + SqlText(model.YX_GongZuoDiQu) + "',");
                strSql.Append("YX_DaoGangShiJian='" + model.YX_DaoGangShiJian + "'");
                strSql.Append(" where YX_ID=" + model.YX_ID + "");
                return  SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), null);
            }
            catch
            {
                return -1;
            }

        }

        /// <summary>
        /// Loads every row for one owner and type as models. Both values are sent as SqlParameter
        /// strings, and SQL Server converts them to the column types. ("0", "15") selects the rows
        /// with YX_ComType 0 and YX_UserID 15. A non-numeric string makes the conversion fail,
        /// which the catch turns into an empty list.
        /// </summary>
        public List<ObriFen.Model.YX_Jianli> GetCurrentProfileList(string __TypeId, string YX_PublishId)
        {
            List<ObriFen.Model.YX_Jianli> listJianli = new List<ObriFen.Model.YX_Jianli>();
            try
            {
      // Unlike most queries in this class, the filter values travel as parameters rather than as
      // text inside the statement.
      string      strSql = "select * from YX_Jianli where YX_ComType=@YX_ComType and YX_UserID=@YX_UserID";
           SqlParameter[] parms = { new SqlParameter("@YX_ComType", __TypeId), new SqlParameter("@YX_UserID", YX_PublishId) };
           // The reader is opened before the using block; if ExecuteReader itself throws, the
           // catch returns the empty list.
           SqlDataReader  reader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql, parms);

               // The using block disposes the reader both when the loop ends and when a mapping
               // step throws, so it is closed before the catch runs.
               using (reader)
               {
                   while (reader.Read())
                   {
                       ObriFen.Model.YX_Jianli jianli = new ObriFen.Model.YX_Jianli();
                       // Columns read with GetInt32 or GetString have no null check. A NULL throws
                       // SqlNullValueException, and the column must already be of the matching SQL
                       // type. Such a throw ends the whole loop, so the caller gets only the rows
                       // mapped before the bad one, with no sign that more existed.
                       jianli.YX_ID = reader.GetInt32(reader.GetOrdinal("YX_ID"));
                       jianli.YX_Name = reader.GetString(reader.GetOrdinal("YX_Name"));
                       // Nullable numeric and date columns are compared with DBNull.Value first,
                       // leaving the model default when the column is NULL.
                       if (reader["YX_Sex"] != DBNull.Value)
                       {
                           jianli.YX_Sex = reader.GetInt32(reader.GetOrdinal("YX_Sex"));
                       }
                       jianli.YX_JieHun = reader.GetString(reader.GetOrdinal("YX_JieHun"));
                       if (reader["YX_ShengRi"] != DBNull.Value)
                       {
                           jianli.YX_ShengRi = reader.GetDateTime(reader.GetOrdinal("YX_ShengRi"));
                       }
                       jianli.YX_GuoJi = reader.GetString(reader.GetOrdinal("YX_GuoJi"));
                       jianli.YX_MingZhu = reader.GetString(reader.GetOrdinal("YX_MingZhu"));
                       jianli.YX_QiuZhiZhuangTai = reader.GetString(reader.GetOrdinal("YX_QiuZhiZhuangTai"));
                       jianli.YX_NowAddress = reader.GetString(reader.GetOrdinal("YX_NowAddress"));
                       jianli.YX_HuKouAddress = reader.GetString(reader.GetOrdinal("YX_HuKouAddress"));
                       jianli.YX_ZhenJianType = reader.GetString(reader.GetOrdinal("YX_ZhenJianType"));
                       jianli.YX_ZhenJianCode = reader.GetString(reader.GetOrdinal("YX_ZhenJianCode"));
                       // YX_GongZuoAge, like the id and the text columns read with GetString, has
                       // no DBNull check here, so a NULL stops the loop.
                       jianli.YX_GongZuoAge = reader.GetInt32(reader.GetOrdinal("YX_GongZuoAge"));
                       jianli.YX_GongZuoXingZhi = reader.GetString(reader.GetOrdinal("YX_GongZuoXingZhi"));
                       jianli.YX_XueLi = reader.GetString(reader.GetOrdinal("YX_XueLi"));
                       if (reader["YX_BiYeYear"] != DBNull.Value)
                       {
                           jianli.YX_BiYeYear = reader.GetInt32(reader.GetOrdinal("YX_BiYeYear"));
                       }
                       if (reader["YX_BiYeYue"] != DBNull.Value)
                       {
                           jianli.YX_BiYeYue = reader.GetInt32(reader.GetOrdinal("YX_BiYeYue"));
                       }
                       jianli.YX_ZhengZhiMao = reader.GetString(reader.GetOrdinal("YX_ZhengZhiMao"));
                       jianli.YX_Mail = reader.GetString(reader.GetOrdinal("YX_Mail"));
                       jianli.YX_LinkTyPe3 = reader.GetString(reader.GetOrdinal("YX_LinkTyPe3"));
                       // From here on, text columns go through the indexer and ToString, so a NULL
                       // becomes "" instead of throwing; the columns read earlier with GetString
                       // do not get that tolerance.
                       jianli.YX_LianXiNeiRong3 = reader["YX_LianXiNeiRong3"].ToString();
                       jianli.YX_LinkTyPe2 = reader["YX_LinkTyPe2"].ToString();
                       jianli.YX_LianXiNeiRong2 = reader["YX_LianXiNeiRong2"].ToString();
                       jianli.YX_LinkTyPe1 = reader["YX_LinkTyPe1"].ToString();
                       jianli.YX_LianXiNeiRong1 = reader["YX_LianXiNeiRong1"].ToString();
                       jianli.YX_Postalcode = reader["YX_Postalcode"].ToString();
                       jianli.YX_Http = reader["YX_Http"].ToString();
                       jianli.YX_Pic = reader["YX_Pic"].ToString();
                       // The numeric columns from here on use the ToString-then-int.Parse pattern,
                       // where the empty-string test serves as the NULL test because
                       // DBNull.ToString() is empty.
                       if (reader["YX_IsShowPic"].ToString() != "")
                       {
                           jianli.YX_IsShowPic = int.Parse(reader["YX_IsShowPic"].ToString());
                       }
                       jianli.YX_PingJia = reader["YX_PingJia"].ToString();
                       // YX_UserID is copied, but YX_ComType is not read anywhere in this mapping.
                       // Every returned model therefore keeps the model's default for YX_ComType,
                       // even though the query filtered on it.
                       jianli.YX_UserID = Convert.ToInt32 ( reader["YX_UserID"] );
                       jianli.YX_MingCheng = reader["YX_MingCheng"].ToString();
                       if (reader["YX_Hit"].ToString() != "")
                       {
                           jianli.YX_Hit = int.Parse(reader["YX_Hit"].ToString());
                       }
                       if (reader["YX_IsShiYong"].ToString() != "")
                       {
                           jianli.YX_IsShiYong = int.Parse(reader["YX_IsShiYong"].ToString());
                       }
                       if (reader["YX_JianLiType"].ToString() != "")
                       {
                           jianli.YX_JianLiType = int.Parse(reader["YX_JianLiType"].ToString());
                       }
                       jianli.YX_TongXinAddress = reader["YX_TongXinAddress"].ToString();
                       jianli.YX_FuJian = reader["YX_FuJian"].ToString();
                       jianli.YX_YuYan1 = reader["YX_YuYan1"].ToString();
                       jianli.YX_DengJi1 = reader["YX_DengJi1"].ToString();
                       jianli.YX_YuYan2 = reader["YX_YuYan2"].ToString();
                       jianli.YX_DengJi2 = reader["YX_DengJi2"].ToString();
                       jianli.YX_YuYan3 = reader["YX_YuYan3"].ToString();
                       jianli.YX_DengJi3 = reader["YX_DengJi3"].ToString();
                       jianli.YX_DengJiZong = reader["YX_DengJiZong"].ToString();
                       jianli.YX_YingYUKouYu = reader["YX_YingYUKouYu"].ToString();
                       jianli.YX_BiYeXueXiao = reader["YX_BiYeXueXiao"].ToString();
                       jianli.YX_ZhuanYeLeiBie = reader["YX_ZhuanYeLeiBie"].ToString();
                       jianli.YX_ZhuanYeName = reader["YX_ZhuanYeName"].ToString();
                       jianli.YX_StartXueXi = reader["YX_StartXueXi"].ToString();
                       jianli.YX_EndXueXi = reader["YX_EndXueXi"].ToString();
                       jianli.YX_ChengShi = reader["YX_ChengShi"].ToString();
                       jianli.YX_ZhuanYeMiaoShu = reader["YX_ZhuanYeMiaoShu"].ToString();
                       jianli.YX_GongZuoJingLi = reader["YX_GongZuoJingLi"].ToString();
                       jianli.YX_YueXing = reader["YX_YueXing"].ToString();
                       jianli.YX_GongZuohangye = reader["YX_GongZuohangye"].ToString();
                       jianli.YX_GongZuoZhiYe = reader["YX_GongZuoZhiYe"].ToString();
                       jianli.YX_GongZuoDiQu = reader["YX_GongZuoDiQu"].ToString();
                       if (reader["YX_DaoGangShiJian"].ToString() != "")
                       {
                           // YX_DaoGangShiJian is read as text and reparsed with DateTime.Parse,
                           // so it depends on current-culture formatting, unlike YX_ShengRi, which
                           // GetDateTime reads directly.
                           jianli.YX_DaoGangShiJian = DateTime.Parse(reader["YX_DaoGangShiJian"].ToString());
                       }
                        listJianli.Add(jianli);
                   }
               }
            }
            catch
            {
             
            }

            // Rows mapped before any exception are still returned, so an empty list can mean
            // either no rows or an early failure.
            return listJianli;   
        }

        /// <summary>
        /// Deletes by an id given as text, passed as a parameter, and returns the affected-row
        /// count. "12" deletes row 12 and returns 1, and an unknown id returns 0. Text that SQL
        /// Server cannot convert to the int id raises an error that comes back as -1.
        /// </summary>
        public int Delete(string yx_id)
        {
            try
            {
                string cmdText = "delete from YX_Jianli where yx_id=@yx_id";
                SqlParameter[] parms = { new SqlParameter("@yx_id", yx_id) };
    
               return   SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, cmdText, parms);
            }
            catch
            {
               return -1;
            }
            
        }

		#endregion  Method
        /// <summary>
        /// 根据类型，获取用户个人信息
        /// </summary>
        public IList<ObriFen.Model.YX_Jianli> GetAllInof(int type)
        {
            // Loads every row whose YX_ComType equals type, mapped with the same per-column rules
            // as GetCurrentProfileList. type is an int, so the formatted text holds only digits.
            List<ObriFen.Model.YX_Jianli> listModel = new List<ObriFen.Model.YX_Jianli>();
            try
            {
                // This ExecuteReader call passes only the formatted text, with no parameter array.
                SqlDataReader read = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, string.Format("select * from YX_Jianli where YX_ComType={0}", type));

                using (read)
                {
                    // Each Read advances one row, and a fresh model is made per row, so no values
                    // carry over from the previous row.
                    while (read.Read())
                    {
                        ObriFen.Model.YX_Jianli jianli = new ObriFen.Model.YX_Jianli();
                        // Every value is looked up by column name through GetOrdinal or the
                        // indexer, so the order of columns returned by select * does not matter to
                        // this mapping.
                        jianli.YX_ID = read.GetInt32(read.GetOrdinal("YX_ID"));
                        jianli.YX_Name = read.GetString(read.GetOrdinal("YX_Name"));
                        if (read["YX_Sex"] != DBNull.Value)
                        {
                            jianli.YX_Sex = read.GetInt32(read.GetOrdinal("YX_Sex"));
                        }
                        jianli.YX_JieHun = read.GetString(read.GetOrdinal("YX_JieHun"));
                        if (read["YX_ShengRi"] != DBNull.Value)
                        {
                            jianli.YX_ShengRi = read.GetDateTime(read.GetOrdinal("YX_ShengRi"));
                        }
                        jianli.YX_GuoJi = read.GetString(read.GetOrdinal("YX_GuoJi"));
                        jianli.YX_MingZhu = read.GetString(read.GetOrdinal("YX_MingZhu"));
                        jianli.YX_QiuZhiZhuangTai = read.GetString(read.GetOrdinal("YX_QiuZhiZhuangTai"));
                        jianli.YX_NowAddress = read.GetString(read.GetOrdinal("YX_NowAddress"));
                        jianli.YX_HuKouAddress = read.GetString(read.GetOrdinal("YX_HuKouAddress"));
                        jianli.YX_ZhenJianType = read.GetString(read.GetOrdinal("YX_ZhenJianType"));
                        jianli.YX_ZhenJianCode = read.GetString(read.GetOrdinal("YX_ZhenJianCode"));
                        jianli.YX_GongZuoAge = read.GetInt32(read.GetOrdinal("YX_GongZuoAge"));
                        jianli.YX_GongZuoXingZhi = read.GetString(read.GetOrdinal("YX_GongZuoXingZhi"));
                        jianli.YX_XueLi = read.GetString(read.GetOrdinal("YX_XueLi"));
                        if (read["YX_BiYeYear"] != DBNull.Value)
                        {
                            jianli.YX_BiYeYear = read.GetInt32(read.GetOrdinal("YX_BiYeYear"));
                        }
                        if (read["YX_BiYeYue"] != DBNull.Value)
                        {
                            jianli.YX_BiYeYue = read.GetInt32(read.GetOrdinal("YX_BiYeYue"));
                        }
                        jianli.YX_ZhengZhiMao = read.GetString(read.GetOrdinal("YX_ZhengZhiMao"));
                        jianli.YX_Mail = read.GetString(read.GetOrdinal("YX_Mail"));
                        jianli.YX_LinkTyPe3 = read.GetString(read.GetOrdinal("YX_LinkTyPe3"));
                        jianli.YX_LianXiNeiRong3 = read["YX_LianXiNeiRong3"].ToString();
                        jianli.YX_LinkTyPe2 = read["YX_LinkTyPe2"].ToString();
                        jianli.YX_LianXiNeiRong2 = read["YX_LianXiNeiRong2"].ToString();
                        jianli.YX_LinkTyPe1 = read["YX_LinkTyPe1"].ToString();
                        jianli.YX_LianXiNeiRong1 = read["YX_LianXiNeiRong1"].ToString();
                        jianli.YX_Postalcode = read["YX_Postalcode"].ToString();
                        jianli.YX_Http = read["YX_Http"].ToString();
                        jianli.YX_Pic = read["YX_Pic"].ToString();
                        if (read["YX_IsShowPic"].ToString() != "")
                        {
                            jianli.YX_IsShowPic = int.Parse(read["YX_IsShowPic"].ToString());
                        }
                        jianli.YX_PingJia = read["YX_PingJia"].ToString();
                        jianli.YX_UserID = Convert.ToInt32(read["YX_UserID"]);
                        jianli.YX_MingCheng = read["YX_MingCheng"].ToString();
                        if (read["YX_Hit"].ToString() != "")
                        {
                            jianli.YX_Hit = int.Parse(read["YX_Hit"].ToString());
                        }
                        if (read["YX_IsShiYong"].ToString() != "")
                        {
                            jianli.YX_IsShiYong = int.Parse(read["YX_IsShiYong"].ToString());
                        }
                        if (read["YX_JianLiType"].ToString() != "")
                        {
                            jianli.YX_JianLiType = int.Parse(read["YX_JianLiType"].ToString());
                        }
                        jianli.YX_TongXinAddress = read["YX_TongXinAddress"].ToString();
                        jianli.YX_FuJian = read["YX_FuJian"].ToString();
                        jianli.YX_YuYan1 = read["YX_YuYan1"].ToString();
                        jianli.YX_DengJi1 = read["YX_DengJi1"].ToString();
                        jianli.YX_YuYan2 = read["YX_YuYan2"].ToString();
                        jianli.YX_DengJi2 = read["YX_DengJi2"].ToString();
                        jianli.YX_YuYan3 = read["YX_YuYan3"].ToString();
                        jianli.YX_DengJi3 = read["YX_DengJi3"].ToString();
                        jianli.YX_DengJiZong = read["YX_DengJiZong"].ToString();
                        jianli.YX_YingYUKouYu = read["YX_YingYUKouYu"].ToString();
                        jianli.YX_BiYeXueXiao = read["YX_BiYeXueXiao"].ToString();
                        jianli.YX_ZhuanYeLeiBie = read["YX_ZhuanYeLeiBie"].ToString();
                        jianli.YX_ZhuanYeName = read["YX_ZhuanYeName"].ToString();
                        jianli.YX_StartXueXi = read["YX_StartXueXi"].ToString();
                        jianli.YX_EndXueXi = read["YX_EndXueXi"].ToString();
                        jianli.YX_ChengShi = read["YX_ChengShi"].ToString();
                        jianli.YX_ZhuanYeMiaoShu = read["YX_ZhuanYeMiaoShu"].ToString();
                        jianli.YX_GongZuoJingLi = read["YX_GongZuoJingLi"].ToString();
                        jianli.YX_YueXing = read["YX_YueXing"].ToString();
                        jianli.YX_GongZuohangye = read["YX_GongZuohangye"].ToString();
                        jianli.YX_GongZuoZhiYe = read["YX_GongZuoZhiYe"].ToString();
                        jianli.YX_GongZuoDiQu = read["YX_GongZuoDiQu"].ToString();
                        jianli.YX_UserID = read.GetInt32(read.GetOrdinal("YX_UserID"));
                        if (read["YX_DaoGangShiJian"].ToString() != "")
                        {
                            jianli.YX_DaoGangShiJian = DateTime.Parse(read["YX_DaoGangShiJian"].ToString());
                        }
                        listModel.Add(jianli);
                    }
                }

                
            }
            catch
            {

            }
            return listModel;
        }


        /// <summary>
        /// 按条件查询个人信息
        /// </summary>
        public IList<ObriFen.Model.YX_Jianli> GetAllInof(string conition)
        {
            // Returns models for the rows matching a caller-written predicate, or for the whole
            // table when conition is null or empty.
            List<ObriFen.Model.YX_Jianli> listModel = new List<ObriFen.Model.YX_Jianli>();
            try
            {
                string selectText = "select * from YX_Jianli";

                // With conition "YX_ComType=0 and YX_Hit>10", the query becomes "select * from
                // YX_Jianli where YX_ComType=0 and YX_Hit>10". The text is appended verbatim, so
                // it must be a complete T-SQL condition with its own quoting of any literals.
                if (conition != null && conition != "")
                {
                    selectText += " where " + conition;
                }
                // Declaring the reader in the using statement means it is disposed however the
                // loop ends, including when a column conversion throws.
                using (SqlDataReader read = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, selectText))
                {

                    while (read.Read())
                    {
                        ObriFen.Model.YX_Jianli jianli = new ObriFen.Model.YX_Jianli();
                        // This mapping repeats the one in GetAllInof(int) statement for statement.
                        // A new column has to be added to each reader mapping and to GetModel
                        // before it appears in returned models.
                        jianli.YX_ID = read.GetInt32(read.GetOrdinal("YX_ID"));
                        jianli.YX_Name = read.GetString(read.GetOrdinal("YX_Name"));
                        if (read["YX_Sex"] != DBNull.Value)
                        {
                            jianli.YX_Sex = read.GetInt32(read.GetOrdinal("YX_Sex"));
                        }
                        jianli.YX_JieHun = read.GetString(read.GetOrdinal("YX_JieHun"));
                        if (read["YX_ShengRi"] != DBNull.Value)
                        {
                            jianli.YX_ShengRi = read.GetDateTime(read.GetOrdinal("YX_ShengRi"));
                        }
                        jianli.YX_GuoJi = read.GetString(read.GetOrdinal("YX_GuoJi"));
                        jianli.YX_MingZhu = read.GetString(read.GetOrdinal("YX_MingZhu"));
                        jianli.YX_QiuZhiZhuangTai = read.GetString(read.GetOrdinal("YX_QiuZhiZhuangTai"));
                        jianli.YX_NowAddress = read.GetString(read.GetOrdinal("YX_NowAddress"));
                        jianli.YX_HuKouAddress = read.GetString(read.GetOrdinal("YX_HuKouAddress"));
                        jianli.YX_ZhenJianType = read.GetString(read.GetOrdinal("YX_ZhenJianType"));
                        jianli.YX_ZhenJianCode = read.GetString(read.GetOrdinal("YX_ZhenJianCode"));
                        jianli.YX_GongZuoAge = read.GetInt32(read.GetOrdinal("YX_GongZuoAge"));
                        jianli.YX_GongZuoXingZhi = read.GetString(read.GetOrdinal("YX_GongZuoXingZhi"));
                        jianli.YX_XueLi = read.GetString(read.GetOrdinal("YX_XueLi"));
                        if (read["YX_BiYeYear"] != DBNull.Value)
                        {
                            jianli.YX_BiYeYear = read.GetInt32(read.GetOrdinal("YX_BiYeYear"));
                        }
                        if (read["YX_BiYeYue"] != DBNull.Value)
                        {
                            jianli.YX_BiYeYue = read.GetInt32(read.GetOrdinal("YX_BiYeYue"));
                        }
                        jianli.YX_ZhengZhiMao = read.GetString(read.GetOrdinal("YX_ZhengZhiMao"));
                        jianli.YX_Mail = read.GetString(read.GetOrdinal("YX_Mail"));
                        jianli.YX_LinkTyPe3 = read.GetString(read.GetOrdinal("YX_LinkTyPe3"));
                        jianli.YX_LianXiNeiRong3 = read["YX_LianXiNeiRong3"].ToString();
                        jianli.YX_LinkTyPe2 = read["YX_LinkTyPe2"].ToString();
                        jianli.YX_LianXiNeiRong2 = read["YX_LianXiNeiRong2"].ToString();
                        jianli.YX_LinkTyPe1 = read["YX_LinkTyPe1"].ToString();
                        jianli.YX_LianXiNeiRong1 = read["YX_LianXiNeiRong1"].ToString();
                        jianli.YX_Postalcode = read["YX_Postalcode"].ToString();
                        jianli.YX_Http = read["YX_Http"].ToString();
                        jianli.YX_Pic = read["YX_Pic"].ToString();
                        if (read["YX_IsShowPic"].ToString() != "")
                        {
                            jianli.YX_IsShowPic = int.Parse(read["YX_IsShowPic"].ToString());
                        }
                        jianli.YX_PingJia = read["YX_PingJia"].ToString();
                        jianli.YX_UserID = Convert.ToInt32(read["YX_UserID"]);
                        jianli.YX_MingCheng = read["YX_MingCheng"].ToString();
                        if (read["YX_Hit"].ToString() != "")
                        {
                            jianli.YX_Hit = int.Parse(read["YX_Hit"].ToString());
                        }
                        if (read["YX_IsShiYong"].ToString() != "")
                        {
                            jianli.YX_IsShiYong = int.Parse(read["YX_IsShiYong"].ToString());
                        }
                        if (read["YX_JianLiType"].ToString() != "")
                        {
                            jianli.YX_JianLiType = int.Parse(read["YX_JianLiType"].ToString());
                        }
                        jianli.YX_TongXinAddress = read["YX_TongXinAddress"].ToString();
                        jianli.YX_FuJian = read["YX_FuJian"].ToString();
                        jianli.YX_YuYan1 = read["YX_YuYan1"].ToString();
                        jianli.YX_DengJi1 = read["YX_DengJi1"].ToString();
                        jianli.YX_YuYan2 = read["YX_YuYan2"].ToString();
                        jianli.YX_DengJi2 = read["YX_DengJi2"].ToString();
                        jianli.YX_YuYan3 = read["YX_YuYan3"].ToString();
                        jianli.YX_DengJi3 = read["YX_DengJi3"].ToString();
                        jianli.YX_DengJiZong = read["YX_DengJiZong"].ToString();
                        jianli.YX_YingYUKouYu = read["YX_YingYUKouYu"].ToString();
                        jianli.YX_BiYeXueXiao = read["YX_BiYeXueXiao"].ToString();
                        jianli.YX_ZhuanYeLeiBie = read["YX_ZhuanYeLeiBie"].ToString();
                        jianli.YX_ZhuanYeName = read["YX_ZhuanYeName"].ToString();
                        jianli.YX_StartXueXi = read["YX_StartXueXi"].ToString();
                        jianli.YX_EndXueXi = read["YX_EndXueXi"].ToString();
                        jianli.YX_ChengShi = read["YX_ChengShi"].ToString();
                        jianli.YX_ZhuanYeMiaoShu = read["YX_ZhuanYeMiaoShu"].ToString();
                        jianli.YX_GongZuoJingLi = read["YX_GongZuoJingLi"].ToString();
                        jianli.YX_YueXing = read["YX_YueXing"].ToString();
                        jianli.YX_GongZuohangye = read["YX_GongZuohangye"].ToString();
                        jianli.YX_GongZuoZhiYe = read["YX_GongZuoZhiYe"].ToString();
                        jianli.YX_GongZuoDiQu = read["YX_GongZuoDiQu"].ToString();
                        jianli.YX_UserID = read.GetInt32(read.GetOrdinal("YX_UserID"));
                        if (read["YX_DaoGangShiJian"].ToString() != "")
                        {
                            jianli.YX_DaoGangShiJian = DateTime.Parse(read["YX_DaoGangShiJian"].ToString());
                        }
                        listModel.Add(jianli);
                    }
                }
            }
            catch
            {

            }

            // A failure before or during reading leaves whatever was collected, so a malformed
            // conition shows up as an empty or short list, not as an exception.
            return listModel;
        }

        /// <summary>
        /// 转义字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside a T-SQL string literal; it's
            // becomes it''s. Null is returned unchanged, and the concatenation in the callers
            // turns it into an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }
	}
}
