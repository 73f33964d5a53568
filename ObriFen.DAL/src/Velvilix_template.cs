/*
 * Manages rows of the Velvilix_template table on the ConnectionStringLocalTransaction connection.
 * Add inserts a row and then creates a folder named by YX_Template_Dir under the mapped skin path,
 * returning 1 or 0. Update, Delete and SetUse run their SQL on a connection they open themselves,
 * then call alert.showAndGo with a message and managerTemplate.aspx. SetUse keeps
 * YX_Template_SelectedFlag at 1 on the chosen row by clearing every flagged row first. GetModel
 * and GetList read rows back, as a model or as a DataSet.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using ObriFen.Common;
using ObriFen.DBUtility;
using ObriFen.Model;
using ObriFen.IDAL;
namespace ObriFen.DAL
{

	/// <summary>
	/// 数据访问类:Velvilix_template
	/// </summary>
	public class Velvilix_template:IVelvilix_template
	{
		public Velvilix_template()
		{}
		#region  BasicMethod
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return 1;
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int YX_ID)
		{
            return false;
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ObriFen.Model.Velvilix_template model)
		{
			// Name, folder and description go in as parameters, while the flag is appended as
			// literal text; for example a flag of 0 ends the statement with
			// "@YX_Template_Desc,0)".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Velvilix_template(");
			strSql.Append("YX_Template_Name,YX_Template_Dir,YX_Template_Desc,YX_Template_SelectedFlag");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@YX_Template_Name,");
			strSql.Append("@YX_Template_Dir,");
			strSql.Append("@YX_Template_Desc,");
			strSql.Append(model.YX_Template_SelectedFlag);
			strSql.Append(")");
			SqlParameter[] parameters = {
				new SqlParameter("@YX_Template_Name", (object)model.YX_Template_Name ?? ""),
				new SqlParameter("@YX_Template_Dir", (object)model.YX_Template_Dir ?? ""),
				new SqlParameter("@YX_Template_Desc", (object)model.YX_Template_Desc ?? "")
			};
            try
            {
                using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionStringLocalTransaction))
                {
                    // The connection is opened here and handed to SqlHelper, and the using block
                    // closes it after the folder step.
                    conn.Open();
                    SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString(), parameters);
                    // MapPath resolves "../../skin" against the current request, then a backslash
                    // and YX_Template_Dir are added; for a folder "blue" this gives the mapped
                    // skin folder plus "\blue". Without a current HttpContext this throws, and the
                    // catch returns 0.
                    if (TemplateCategory.CreateCategory(System.Web.HttpContext.Current.Server.MapPath("../../skin") + @"\" + model.YX_Template_Dir))
                    {
                        // 1 means the row was inserted and CreateCategory returned true.
                        return 1;
                    }
                    else
                    {
                        // The insert has already run at this point, so a 0 here can follow a
                        // stored row.
                        return 0;
                    }
                }
            }
            catch
            {
                // Every exception, from the insert or from the folder step, maps to 0.
                return 0;
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ObriFen.Model.Velvilix_template model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Velvilix_template set ");
			strSql.Append("YX_Template_Name=@YX_Template_Name,");
			strSql.Append("YX_Template_Dir=@YX_Template_Dir,");
			strSql.Append("YX_Template_Desc=@YX_Template_Desc");
			// YX_ID is appended as text, and the other three columns go in as parameters.
			strSql.Append(" where YX_ID="+model.YX_ID+" ");
			SqlParameter[] parameters = {
				new SqlParameter("@YX_Template_Name", (object)model.YX_Template_Name ?? ""),
				new SqlParameter("@YX_Template_Dir", (object)model.YX_Template_Dir ?? ""),
				new SqlParameter("@YX_Template_Desc", (object)model.YX_Template_Desc ?? "")
			};

            // There is no catch, so SQL errors reach the caller, and alert.showAndGo runs only
            // after the update succeeds.
            using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionStringLocalTransaction))
            {
                conn.Open();
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString(), parameters);
                alert.showAndGo("模版修改成功！", "managerTemplate.aspx");
            }
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int YX_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// T-SQL accepts DELETE without FROM, so this removes the row whose YX_ID is appended
			// below.
			strSql.Append("delete Velvilix_template ");
			strSql.Append(" where YX_ID="+YX_ID+" ");
            using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionStringLocalTransaction))
            {
                conn.Open();
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString());
                alert.showAndGo("风格删除成功！", "managerTemplate.aspx");
            }
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ObriFen.Model.Velvilix_template GetModel(int YX_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select   ");
			strSql.Append(" YX_ID,YX_Template_Name,YX_Template_Dir,YX_Template_Desc,YX_Template_SelectedFlag ");
			strSql.Append(" from Velvilix_template ");
			strSql.Append(" where YX_ID="+YX_ID+" ");
			ObriFen.Model.Velvilix_template model=new ObriFen.Model.Velvilix_template();
			// Reading Tables[0] below takes for granted that the DataSet has at least one table.
			DataSet ds=SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransaction,strSql.ToString());
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() yields an empty string, so a NULL column skips int.Parse and
				// leaves the model's default value.
				if(ds.Tables[0].Rows[0]["YX_ID"].ToString()!="")
				{
					model.YX_ID=int.Parse(ds.Tables[0].Rows[0]["YX_ID"].ToString());
				}
				model.YX_Template_Name=ds.Tables[0].Rows[0]["YX_Template_Name"].ToString();
				model.YX_Template_Dir=ds.Tables[0].Rows[0]["YX_Template_Dir"].ToString();
				model.YX_Template_Desc=ds.Tables[0].Rows[0]["YX_Template_Desc"].ToString();
				if(ds.Tables[0].Rows[0]["YX_Template_SelectedFlag"].ToString()!="")
				{
					model.YX_Template_SelectedFlag=int.Parse(ds.Tables[0].Rows[0]["YX_Template_SelectedFlag"].ToString());
				}
				// Only the first row is used.
				return model;
			}
			else
			{
				// A missing id returns null here. YX_Region.GetModel instead returns an empty
				// model.
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select YX_ID,YX_Template_Name,YX_Template_Dir,YX_Template_Desc,YX_Template_SelectedFlag ");
			strSql.Append(" FROM Velvilix_template ");
			// strWhere must not be null because Trim is called on it. An empty or blank value
			// returns all rows. Anything else is placed after " where ", so
			// "YX_Template_SelectedFlag=1" returns the selected rows.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransaction,strSql.ToString());
		}

        /// <summary>
        /// 选择风格
        /// </summary>
		public void SetUse(int YX_ID)
		{
            
			// Clears the flag on whichever rows are currently selected.
			string zeroflag = "update Velvilix_template set YX_Template_SelectedFlag=0 where YX_Template_SelectedFlag=1";
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Velvilix_template ");
			strSql.Append(" set YX_Template_SelectedFlag=1 where YX_ID="+YX_ID+" ");
            using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionStringLocalTransaction))
            {
                conn.Open();
                // The clear must run before the set; in the other order the row just chosen would
                // be cleared as well. An id that matches no row leaves no row selected.
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, zeroflag);
                SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString());
                alert.showAndGo("风格启用成功！", "managerTemplate.aspx");
            }
		}
        #endregion  BasicMethod
    }
}
