/*
 * Confirms a member's registration link. Page_Load reads name, value and type from the query
 * string, chooses a table by type, and loads that member's row whose status column is 2. The
 * expected code is the MD5 hex of the row's time value. If value matches, the flag is rewritten
 * from the Is_Flag setting, a cookie records the member, and a startup script counts down and then
 * navigates to a page for that type. A mismatch or a missing row shows the Error panel; an unknown
 * type or any exception leaves both panels hidden.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using System.Text;
using ObriFen.BLL;
using System.Web.Configuration;
using ObriFen.Model;
using System.Data.SqlClient;
using ObriFen.DBUtility;

namespace ObriFen.Web.User
{
    public partial class Reg_OK : System.Web.UI.Page
    {
        protected string url = "../default1.aspx";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                string userName = WebUtility.InputText(Request.QueryString["name"]);
                string userCode = WebUtility.InputText(Request.QueryString["value"]);
                string type = WebUtility.InputText(Request.QueryString["type"]);
                string selectsql = string.Empty;
                // Each table aliases its own columns to id and time, so the reader code below
                // stays the same for all three types.
                switch (type)
                {
                    case "person"://个人会员
                        selectsql = "Select YX_ID as id,AddDate as time from YX_GeRenInfo where YX_UserName=@UserName and Flag=2";
                        break;
                    case "com"://企业会员
                        selectsql = "Select YX_id as id,YX_Addtime as time from YX_Company where YX_UserName=@UserName and isPass=2";
                        break;
                    case "other"://协会会员
                        selectsql = "Select YX_ID as id,yx_regTime as time from YX_OrganInfo where YX_UserName=@UserName and YX_Flag=2";
                        break;
                    default: return;
                }
                try
                {
                    // The name is bound as a parameter, and a null name becomes an empty string,
                    // which simply matches no row.
                    SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, selectsql, new SqlParameter("@UserName", userName ?? string.Empty));
                    if (dr.Read())
                    {
                        //这里进行验证
                        string code = FormsAuthentication.HashPasswordForStoringInConfigFile(dr["time"].ToString(), "MD5");
                        // The code is recomputed from the stored time using FormsAuthentication's
                        // MD5 hashing, and it goes through the same InputText filter as the
                        // incoming value, so both sides are transformed alike before they are
                        // compared.
                        if (userCode == WebUtility.InputText(code))
                        {
                            OK.Visible = true;
                            string id = dr["id"].ToString();
                            // status is 1 only when the setting is exactly "1", otherwise 0. It
                            // replaces the pending value 2 that the query required, so the same
                            // link no longer finds a row.
                            string status =new VelvilixConfig().GetKey_Value("Is_Flag")=="1"?"1":"0"; //若为1,则为开启,0则关闭
                            switch (type)
                            {
                                case "person"://个人会员
                                    new ObriFen.BLL.YX_GeRenInfo().UpdateFlag(int.Parse(id), int.Parse(status));
                                    // The first setCookie argument is 1, 2 or 3 for person, com
                                    // and other respectively.
                                    Cookie.setCookie(1, userName, id);
                                    url = "Individual/Index.aspx";
                                    break;
                                case "com"://企业会员
                                    new ObriFen.BLL.Enterprise().UpdateFlag(int.Parse(id), int.Parse(status));
                                    Cookie.setCookie(2, userName, id);
                                    url = "Enterprise/login_ok.html";
                                    break;
                                case "other"://协会会员
                                    new InterRegInfo().UpdateFlag(int.Parse(id), int.Parse(status));
                                    Cookie.setCookie(3, userName, id);
                                    url = "Inter/Admin_Index.aspx";
                                    break;
                                default: return;
                            }
                            // href(n) writes n into time_href, decrements it and schedules another
                            // call a second later; a call with a value below 1 navigates to url
                            // instead. Started with href(5), the script shows 5, 4, 3, 2 and 1,
                            // then navigates on the sixth call.
                            StringBuilder scp = new StringBuilder();
                            scp.Append("<script type=\"text/javascript\">");
                            scp.Append("function href(date)");
                            scp.Append("{");
                            scp.Append("if(date<1)");
                            scp.Append("{");
                            scp.Append("location.href='"+url+"';");//根据状态进入不同连接
                            scp.Append("clearInterval(tt);");
                            scp.Append("return;");
                            scp.Append("}");
                            scp.Append("document.getElementById(\"time_href\").innerHTML=date;");
                            scp.Append("date-=1;");
                            scp.Append("var tt = setInterval(\"href(\"+date+\")\",1000);");
                            scp.Append("}");
                            scp.Append("</script>");
                            ClientScript.RegisterStartupScript(this.GetType(), "OK", scp.ToString());
                            // This is registered after the function definition, under its own key,
                            // so the call runs once href exists.
                            ClientScript.RegisterStartupScript(this.GetType(), "OK1", "<script type=\"text/javascript\">href(5);</script>");
                        }
                        else
                        {
                            // A row exists, but the link's code does not match its time value.
                            Error.Visible = true;
                        }
                    }
                    else
                    {
                        // No row for this name still has the pending status in the chosen table,
                        // for example after the link was already used.
                        Error.Visible = true;
                    }

                    dr.Close();
                }
                catch
                { }
            }
        }
    }
}
