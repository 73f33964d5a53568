/*
 * Public message form that stores a visitor's name, phone, other contact and message in the
 * onlinemsg table. Each value passes through StringToHtml before the parameterized insert, and the
 * visitor is then sent to msg.htm.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
using System.Data.SqlClient;
using ObriFen.Web;

namespace ObriFen.Web
{
    public partial class onlineMsg : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            WebUtility.WebControlOnblur(msguser);
            WebUtility.WebControlOnblur(tel);
            WebUtility.WebControlOnblur(other);
        }
        /// <summary>
        /// Sting类型转化成Html
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public static string StringToHtml(string strText)
        {

            // Angle brackets and single quotes are removed before CRLF becomes "<br />", so the
            // inserted tag survives; e.g. "a<b>\r\nc's" becomes "ab<br />cs".
            string strReturn = strText;


            strReturn = strReturn.Replace("<", "");
            strReturn = strReturn.Replace(">", "");
            strReturn = strReturn.Replace("'", "");
            strReturn = strReturn.Replace("\r\n", "<br />");

            return strReturn;
        }

        protected void addmsgBtn_Click(object sender, EventArgs e)
        {
            // Name and message are required; phone and other may be empty.
            if (!string.IsNullOrEmpty(msguser.Text) && !string.IsNullOrEmpty(msg.Text))
            {
                string sql = "insert into onlinemsg(msguser,tel,other,msg)values(@msguser,@tel,@other,@msg)";
                try
                {
                    SqlParameter[] param = { new SqlParameter("@msguser", SqlDbType.VarChar, 50), new SqlParameter("@tel", SqlDbType.VarChar, 50), new SqlParameter("@other", SqlDbType.VarChar, 50), new SqlParameter("@msg", SqlDbType.Text) };
                    param[0].Value = StringToHtml(msguser.Text);
                    param[1].Value = StringToHtml(tel.Text);
                    param[2].Value = StringToHtml(other.Text);
                    param[3].Value = StringToHtml(msg.Text);
                    int i = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, param);
                    // ExecuteNonQuery returns the affected row count, so any value from 0 up
                    // counts as done.
                    if (i > -1)
                    {
                        msguser.Text = "";
                        tel.Text = "";
                        other.Text = "";
                        msg.Text = "";
                        Response.Redirect("msg.htm");
                    }
                }
                catch
                {
                    // On any exception the fields are also cleared and the visitor reaches
                    // msg.htm, so the page looks the same whether or not the row was saved.
                    msguser.Text = "";
                    tel.Text = "";
                    other.Text = "";
                    msg.Text = "";
                                        Response.Redirect("msg.htm");
                }
            }
        }
    }
}
