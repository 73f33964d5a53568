/*
 * Publishes a course for a signed-in user holding role 4. The first load fills the category list
 * with that user's professional records and sends the user to AddProfessional.aspx when the list
 * is empty. The button then inserts one course row linked to the chosen category, user ID and user
 * type, and moves on to the course list.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.Common;

namespace ObriFen.Web.User.Organization
{
    public partial class Curricula : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!userrole.Contains("|4|"))
            {
                Response.Redirect("Admin_Index.aspx");
            }
            if (!IsPostBack)
            {
                BindDropDownListData(userid, usertype);
                // An empty list can also come from a failed query, since BindDropDownListData
                // swallows errors; either way the user is sent to add a professional first.
                if (kckind.Items.Count > 0)
                {
                
                }
                else
                {
                    alert.showAndGo("请先添加专业后才发布课程!", "AddProfessional.aspx");
                }
            }
        }

        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        /// <param name="_comid"></param>
        /// <param name="_type"></param>
        public void BindDropDownListData(string _comid, string _type)
        {
            try
            {
                // Both IDs pass through int.Parse, so only numeric text is joined into the query;
                // non-numeric IDs throw and leave the list empty.
                kckind.DataSource = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, "select YX_ID,YX_ZhuanYeName from  YX_ZhuanYeManage  where YX_ShoolID=" + int.Parse(_comid) + "  and YX_TypeId=" + int.Parse(_type));
                kckind.DataTextField = "YX_ZhuanYeName";
                kckind.DataValueField = "YX_ID";
                kckind.DataBind();
            }
            catch { }
        }

        protected void UpdatePwd_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                // All three checks must pass; otherwise the click does nothing and shows no
                // message.
                if (kckind.Items.Count > 0)
                {
                    if (kckind.SelectedIndex != -1)
                    {
                        // The check box maps to 1 when ticked and 0 otherwise.
                        int flag=status.Checked?1:0;
                        string sqlPro = "INSERT INTO YX_Curricula(YX_Name, YX_Price, YX_Content, YX_Flag, YX_Addtime, YX_Kind,YX_ComID,YX_Type)VALUES(@Name,@Price,@Content,@Flag,@Addtime,@Kind,@ComID,@Type)";
                        // Name, price, description and date go in as the raw text of their boxes;
                        // the category value is the selected YX_ID.
                        SqlParameter[] parms = {
                            new SqlParameter("@Name", kcName.Text),
                            new SqlParameter("@Price", kcPrice.Text),
                            new SqlParameter("@Content", kcDes.Text),
                            new SqlParameter("@Flag", (object)flag),
                            new SqlParameter("@Addtime", kcDate.Text),
                            new SqlParameter("@Kind", kckind.SelectedValue.ToString()),
                            new SqlParameter("@ComID", (object)userid ?? DBNull.Value),
                            new SqlParameter("@Type", (object)usertype ?? DBNull.Value)
                        };
                        try
                        {
                            // Errors are swallowed and zero affected rows shows nothing, so only a
                            // successful insert gives feedback.
                            int flag1 = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sqlPro, parms);
                            if (flag1 > 0)
                            {
                                alert.showAndGo("添加成功!", "CurriculaManage.aspx");
                            }
                        }
                        catch { }
                    }
                }
            }
        }
    }
}
