/*
 * Provides data access for the YX_OtherComType table through SqlHelper on
 * ConnectionStringLocalTransactionHr, with parameters keyed on YX_ID. Only GetList has a catch,
 * and it rethrows, so database and conversion exceptions reach the caller from every method. Add
 * returns the new identity value. Update and Delete return nothing, so affected counts are not
 * reported. GetModel returns null for an id with no row.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using ObriFen.IDAL;
using ObriFen.DBUtility;//Please add references

namespace ObriFen.DAL
{
    /// <summary>
    /// 数据访问类:YX_OtherComType
    /// </summary>
    public class YX_OtherComType : ObriFen.IDAL.IYX_OtherComType
    {


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int YX_ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YX_OtherComType");
            strSql.Append(" where YX_ID= @YX_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@YX_ID", SqlDbType.Int,4)			};
            parameters[0].Value = YX_ID;

            // The count for a single id is converted with ToInt16 and compared with 0. There is no
            // catch here, so connection or SQL errors reach the caller.
            return Convert.ToInt16(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters)) > 0;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(ObriFen.Model.YX_OtherComType model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into YX_OtherComType(");
            strSql.Append("KindName,KindContent,TypeID,RoleList,IsReg,IsFlag,RegDesc)");
            strSql.Append(" values (");
            strSql.Append("@KindName,@KindContent,@TypeID,@RoleList,@IsReg,@IsFlag,@RegDesc)");
            // Running SELECT @@IDENTITY in the same batch makes ExecuteScalar return the identity
            // value generated by this insert. That value arrives as a decimal, which
            // Convert.ToInt32 turns into an int, so 42.0 becomes 42.
            strSql.Append(";select @@IDENTITY");
            // KindContent and RegDesc use the Text type with no size set. KindName is capped at 50
            // characters and RoleList at 500.
            SqlParameter[] parameters = {
					new SqlParameter("@KindName", SqlDbType.VarChar,50),
					new SqlParameter("@KindContent", SqlDbType.Text),
					new SqlParameter("@TypeID", SqlDbType.Int,4),
					new SqlParameter("@RoleList", SqlDbType.VarChar,500),
					new SqlParameter("@IsReg", SqlDbType.Int,4),
					new SqlParameter("@IsFlag", SqlDbType.Int,4),
					new SqlParameter("@RegDesc", SqlDbType.Text)};
            parameters[0].Value = model.KindName;
            parameters[1].Value = model.KindContent;
            parameters[2].Value = model.TypeID;
            parameters[3].Value = model.RoleList;
            parameters[4].Value = model.IsReg;
            parameters[5].Value = model.IsFlag;
            parameters[6].Value = model.RegDesc;

            return  Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters));
           
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ObriFen.Model.YX_OtherComType model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update YX_OtherComType set ");
            strSql.Append("KindName=@KindName,");
            strSql.Append("KindContent=@KindContent,");
            strSql.Append("TypeID=@TypeID,");
            strSql.Append("RoleList=@RoleList,");
            strSql.Append("IsReg=@IsReg,");
            strSql.Append("IsFlag=@IsFlag,");
            strSql.Append("RegDesc=@RegDesc");
            strSql.Append(" where YX_ID=@YX_ID");
            // Parameters are bound by name, so listing YX_ID first does not conflict with its
            // place in the WHERE clause.
            SqlParameter[] parameters = {
					new SqlParameter("@YX_ID", SqlDbType.Int,4),
					new SqlParameter("@KindName", SqlDbType.VarChar,50),
					new SqlParameter("@KindContent", SqlDbType.Text),
					new SqlParameter("@TypeID", SqlDbType.Int,4),
					new SqlParameter("@RoleList", SqlDbType.VarChar,500),
					new SqlParameter("@IsReg", SqlDbType.Int,4),
					new SqlParameter("@IsFlag", SqlDbType.Int,4),
					new SqlParameter("@RegDesc", SqlDbType.Text)};
            parameters[0].Value = model.YX_ID;
            parameters[1].Value = model.KindName;
            parameters[2].Value = model.KindContent;
            parameters[3].Value = model.TypeID;
            parameters[4].Value = model.RoleList;
            parameters[5].Value = model.IsReg;
            parameters[6].Value = model.IsFlag;
            parameters[7].Value = model.RegDesc;

            // The affected count is discarded, so updating a missing id completes without any
            // change or signal.
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int YX_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete YX_OtherComType ");
            strSql.Append(" where YX_ID=@YX_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@YX_ID", SqlDbType.Int,4)			};
            parameters[0].Value = YX_ID;

            // Deleting a missing id removes nothing and reports nothing to the caller.
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
		public ObriFen.Model.YX_OtherComType GetModel(int YX_ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YX_OtherComType ");
			strSql.Append(" where YX_ID=@YX_ID");
			SqlParameter[] parameters = {
					new SqlParameter("@YX_ID", SqlDbType.Int,4)			};
			parameters[0].Value = YX_ID;

			ObriFen.Model.YX_OtherComType model=new ObriFen.Model.YX_OtherComType();
			DataSet ds=SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,strSql.ToString(),parameters);
			// YX_ID is set from the argument before the row check, but that model is dropped when
			// no row is found.
			model.YX_ID=YX_ID;
			if(ds.Tables[0].Rows.Count>0)
			{
                model.KindName = ds.Tables[0].Rows[0]["KindName"].ToString();
                model.KindContent = ds.Tables[0].Rows[0]["KindContent"].ToString();
				// A NULL column reads as DBNull, whose ToString is empty, so this check leaves
				// TypeID at its default instead of letting int.Parse fail. IsReg and IsFlag follow
				// the same rule.
				if(ds.Tables[0].Rows[0]["TypeID"].ToString()!="")
				{
					model.TypeID=int.Parse(ds.Tables[0].Rows[0]["TypeID"].ToString());
				}
				model.RoleList=ds.Tables[0].Rows[0]["RoleList"].ToString();
				if(ds.Tables[0].Rows[0]["IsReg"].ToString()!="")
				{
					model.IsReg=int.Parse(ds.Tables[0].Rows[0]["IsReg"].ToString());
				}
				if(ds.Tables[0].Rows[0]["IsFlag"].ToString()!="")
				{
					model.IsFlag=int.Parse(ds.Tables[0].Rows[0]["IsFlag"].ToString());
				}
                model.RegDesc = ds.Tables[0].Rows[0]["RegDesc"].ToString();
				return model;
			}
			else
			{
				// Unlike YX_Meta.GetModel, a missing id gives null here, so the result needs a
				// null check before use.
				return null;
			}
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet ds = new DataSet();
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select [YX_ID],[KindName],[KindContent],[TypeID],[RoleList],[IsReg],[IsFlag],[RegDesc] ");
                strSql.Append(" FROM YX_OtherComType ");
                // A blank strWhere returns all rows with the columns listed above; non-blank text
                // is added after WHERE as given. A null strWhere throws on Trim, and because the
                // catch rethrows, the exception reaches the caller.
                if (strWhere.Trim() != "")
                {
                    strSql.Append(" where " + strWhere);
                }
                ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString());
            }
            catch
            {
                throw;
            }
            return ds;
        }


    }
}
