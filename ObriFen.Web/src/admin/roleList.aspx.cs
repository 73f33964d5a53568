/*
 * Admin page for choosing which roles an administrator account holds. The role checkboxes are
 * built from SqlHelper.RoleList, and the ones already stored for the "uid" account are ticked; on
 * submit the ticked roles are saved back for that account. The save needs both a uid in the
 * request and an admin session.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class roleList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Request["uid"]))
            {
                alert.showAndGo("参数传递错误！", "Admin_Add.aspx");
            }
            if (!IsPostBack)
            {
                // The user name is HTML-encoded before it goes into the label.
                uname.Text = HttpUtility.HtmlEncode(Request["uname"]);
                BindData();
            }
        }
        public void BindData()
        {

            string roleList = SqlHelper.RoleList;
            foreach (string s in roleList.Split(new char[] { ',' }))
            {
                // RoleList is a comma-separated list of value-text pairs joined by '-': an entry
                // "3-Editor" gives an item with text "Editor" and value "3". An entry without a
                // '-' throws here.
                roles.Items.Add(new ListItem(s.Split(new char[] { '-' })[1], s.Split(new char[] { '-' })[0]));
            }

            string str = "";
            // If no row matches the uid, str stays empty and no box is ticked.
            SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select top 1 roleList from velvilix_admin where id=@uid", new SqlParameter[] { new SqlParameter("@uid", (object)Request["uid"] ?? DBNull.Value) });
            while (dr.Read())
            {
                str = dr[0].ToString();
            }
            dr.Close();

            foreach (ListItem li in roles.Items)
            {
                // A role is ticked when its value appears anywhere inside the stored string, which
                // is a substring test and not a match on whole entries.
                if (str.Contains(li.Value))
                {
                    li.Selected = true;
                }
            }

        }
        protected void modiBtn_Click(object sender, EventArgs e)
        {
            //验证
            if (!string.IsNullOrEmpty(Request["uid"]))
            {
                if (Session["admin"] != null)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    foreach (ListItem li in roles.Items)
                    {
                        if (li.Selected)
                        {
                            // Each ticked value is followed by a comma, so roles 1 and 3 are
                            // stored as "1,3,", and ticking none stores an empty string.
                            sb.Append(li.Value +",");
                        }
                    }
                    int num = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "update  Velvilix_admin set roleList=@roleList where ID=@uid", new SqlParameter[] { new SqlParameter("@roleList", sb.ToString()), new SqlParameter("@uid", Request["uid"]) });
                    // Any result other than -1 counts as success and sends the user back to the
                    // admin list.
                    if (num != -1)
                    {
                        alert.showAndGo("修改成功！", "Admin_Add.aspx");
                    }
                }
                else
                    alert.RedirectUrl("Default.aspx");
            }
        
        }
    }
}
