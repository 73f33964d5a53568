/*
 * Reads and writes template records in the Velvilix_CMSModel table through SqlHelper. Add inserts
 * a row, Update and Delete change the row with a given YX_ID, GetModel loads one row into a model
 * object, and GetList returns rows as a DataSet. Each method builds its own SQL text and
 * connection, so no state is shared between calls. Integer fields go into the SQL text directly,
 * while the four string columns are sent as parameters.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using ObriFen.IDAL;
using ObriFen.DBUtility;
using ObriFen.Common;
using ObriFen.Model;
namespace ObriFen.DAL
{
	/// <summary>
	/// 数据访问类:Velvilix_CMSModel
	/// </summary>
    public class Velvilix_CMSModel : IVelvilix_CMSModel
	{
        public Velvilix_CMSModel()
		{}
		#region  BasicMethod

        public int GetMaxId()
        {
            return 1;
        }

        public bool Exists(int YX_ID)
        {
            return false;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(ObriFen.Model.Velvilix_CMSModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Velvilix_CMSModel(");
			strSql.Append("YX_TemplateType,YX_CMSModelName,YX_CMSType,YX_CMSSM,YX_CMSUrl,ChannelID");
			strSql.Append(")");
			strSql.Append(" values (");
			// YX_TemplateType and ChannelID are written as their number text, for example 2 and 5
			// give "values (2,@YX_CMSModelName,...,5)".
			strSql.Append(model.YX_TemplateType + ",");
			strSql.Append("@YX_CMSModelName,");
			strSql.Append("@YX_CMSType,");
			strSql.Append("@YX_CMSSM,");
			strSql.Append("@YX_CMSUrl,");
			strSql.Append(model.ChannelID );
			strSql.Append(")");
			try
			{
                // A null string property is sent as an empty string, so each of the four
                // parameters always carries a value.
                SqlParameter[] parameters = {
                    new SqlParameter("@YX_CMSModelName", (object)model.YX_CMSModelName ?? string.Empty),
                    new SqlParameter("@YX_CMSType", (object)model.YX_CMSType ?? string.Empty),
                    new SqlParameter("@YX_CMSSM", (object)model.YX_CMSSM ?? string.Empty),
                    new SqlParameter("@YX_CMSUrl", (object)model.YX_CMSUrl ?? string.Empty) };
                using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionStringLocalTransaction))
				{
                    conn.Open();
                    SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString(), parameters);
				    // Returns 1 once the statement completes, without checking the affected row
				    // count.
				    return 1;
				}
			}
			catch
			{

                // Any exception, from opening the connection or from running the insert, ends here
                // and is reported only as 0.
                return 0;
			}
		}
		/// <summary>
		/// 更新模板
		/// </summary>
        public void Update(ObriFen.Model.Velvilix_CMSModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Velvilix_CMSModel set ");
			strSql.Append("YX_TemplateType=" + model.YX_TemplateType + ",");
			strSql.Append("YX_CMSModelName=@YX_CMSModelName,");
			strSql.Append("YX_CMSType=@YX_CMSType,");
			strSql.Append("YX_CMSSM=@YX_CMSSM,");
			strSql.Append("YX_CMSUrl=@YX_CMSUrl,");
			strSql.Append("ChannelID=" + model.ChannelID );
			// All six columns are overwritten for the row whose YX_ID matches, so a property left
			// null on the model clears that string column to an empty string.
			strSql.Append(" where YX_ID=" + model.YX_ID+" ");

            SqlParameter[] parameters = {
                new SqlParameter("@YX_CMSModelName", (object)model.YX_CMSModelName ?? string.Empty),
                new SqlParameter("@YX_CMSType", (object)model.YX_CMSType ?? string.Empty),
                new SqlParameter("@YX_CMSSM", (object)model.YX_CMSSM ?? string.Empty),
                new SqlParameter("@YX_CMSUrl", (object)model.YX_CMSUrl ?? string.Empty) };
            using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionStringLocalTransaction))
			{
                conn.Open();
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString(), parameters);
                // Reached only after ExecuteNonQuery returns; if the update throws, this call is
                // skipped and the exception reaches the caller.
                alert.showAndGo("风格修改成功！", "mamanerModel.aspx");
				
			}
		}
		/// <summary>
		/// 删除模板
		/// </summary>
		public void Delete(int YX_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Velvilix_CMSModel ");
			strSql.Append(" where YX_ID="+YX_ID+" ");
			
			using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionStringLocalTransaction))
			{
                conn.Open();
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString());
                // Like Update, this runs only after the delete succeeds, and it runs even when no
                // row had that YX_ID.
                alert.showAndGo("风格删除成功！", "mamanerModel.aspx");
				
			}
		}

		/// <summary>
		/// 得到一个模板实体
		/// </summary>
        public ObriFen.Model.Velvilix_CMSModel GetModel(int YX_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select   ");
            strSql.Append(" YX_ID,YX_TemplateType,YX_CMSModelName,YX_CMSType,YX_CMSSM,YX_CMSUrl,ChannelID ");
			strSql.Append(" from Velvilix_CMSModel ");
			strSql.Append(" where YX_ID="+YX_ID+" ");
            ObriFen.Model.Velvilix_CMSModel model = new ObriFen.Model.Velvilix_CMSModel();
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransaction, strSql.ToString());
            // With no matching row the result is null; otherwise only the first row is read.
            if (ds.Tables[0].Rows.Count > 0)
			{
                // DBNull turns into "" through ToString, so a null column is skipped and the
                // property keeps its default value.
                if (ds.Tables[0].Rows[0]["YX_ID"].ToString() != "")
				{
                    model.YX_ID = int.Parse(ds.Tables[0].Rows[0]["YX_ID"].ToString());
				}
                if (ds.Tables[0].Rows[0]["YX_TemplateType"].ToString() != "")
				{
                    model.YX_TemplateType = int.Parse(ds.Tables[0].Rows[0]["YX_TemplateType"].ToString());
				}
                // The string columns are copied as-is, and a DBNull value becomes an empty string.
                model.YX_CMSModelName = ds.Tables[0].Rows[0]["YX_CMSModelName"].ToString();
                model.YX_CMSType = ds.Tables[0].Rows[0]["YX_CMSType"].ToString();
                model.YX_CMSSM = ds.Tables[0].Rows[0]["YX_CMSSM"].ToString();
                model.YX_CMSUrl = ds.Tables[0].Rows[0]["YX_CMSUrl"].ToString();
                if (ds.Tables[0].Rows[0]["ChannelID"].ToString() != "")
				{
                    model.ChannelID = int.Parse(ds.Tables[0].Rows[0]["ChannelID"].ToString());
				}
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
        public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select YX_ID,YX_TemplateType,YX_CMSModelName,YX_CMSType,YX_CMSSM,YX_CMSUrl,ChannelID ");
			strSql.Append(" FROM Velvilix_CMSModel ");
			// strWhere is appended as given, for example "ChannelID=3" gives "... where
			// ChannelID=3". An empty or blank value returns every row, and a null value throws on
			// Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransaction, strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
