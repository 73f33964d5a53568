/*
 * Admin edit form for one YX_Curricula row identified by newsId. On a first load, BindData fills
 * the text boxes and the checkbox from the row. UpdatePwd_Click writes every field back under the
 * same id and returns to CurriculaManage.aspx on success.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Common;
using System.Data.SqlClient;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    public partial class ModiCurricula : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only an explicitly empty newsId triggers the alert; a missing key is null and falls
            // through to BindData.
            if (Request["newsId"] == "")
            {
                alert.showAndGo("参数传递错误！", "CurriculaManage.aspx");
            }
            if (!IsPostBack)
            {
                BindData();
            }
        }

        public void BindData()
        {
            SqlDataReader dr = null;
            dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from YX_Curricula where YX_ID=@ID", new SqlParameter("@ID", Request["newsId"]));
            // If no row matches, the controls keep their markup defaults.
            while (dr.Read())
            {

                kckind.Text = dr["YX_Kind"].ToString();
                kcName.Text = dr["YX_Name"].ToString();
                kcPrice.Text = dr["YX_Price"].ToString();
                kcDes.Text = dr["YX_Content"].ToString();
                status.Checked = (dr["YX_Flag"].ToString() == "1" ? true : false);
                // The date is shown in the server culture's short date format, and that same text
                // is sent back as @Addtime on save.
                kcDate.Text = Convert.ToDateTime(dr["YX_Addtime"]).ToShortDateString();
            }
            dr.Close();

        }



        protected void UpdatePwd_Click(object sender, EventArgs e)
        {
            {
                // An empty kind skips the update and shows no message.
                if (kckind.Text !="")
                {
                    try
                    {
                        int flag = (status.Checked == true) ? 1 : 0;
                        // flag is 1 or 0 from the checkbox and is the only value placed in the SQL
                        // text; every other value is a parameter.
                        string sql = "update YX_Curricula set YX_Name=@Name, YX_Price=@Price, YX_Content=@Content, YX_Flag=" + flag + ", YX_Addtime=@Addtime, YX_Kind=@Kind where YX_ID=@ID";
                        SqlParameter[] parms = {
                            new SqlParameter("@Name", WebUtility.InputText(kcName.Text)),
                            new SqlParameter("@Price", WebUtility.InputText(kcPrice.Text)),
                            new SqlParameter("@Content", WebUtility.InputText(kcDes.Text)),
                            new SqlParameter("@Addtime", WebUtility.InputText(kcDate.Text)),
                            new SqlParameter("@Kind", WebUtility.InputText(kckind.Text)),
                            new SqlParameter("@ID", Request["newsId"])
                        };
                        int count = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, parms);
                        // Zero affected rows, such as an id with no row, shows nothing and stays
                        // on the page.
                        if (count > 0)
                        {
                            alert.showAndGo("修改成功!", "CurriculaManage.aspx");
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception text is placed inside an alert call on the client.
                        ClientScript.RegisterStartupScript(this.GetType(), "Error", "alert('" + ex.ToString() + "')", true);
                    }
                } 
            }
        }

        
    }
}
