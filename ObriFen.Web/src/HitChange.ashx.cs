/*
 * Increments the hits counter of one row in Velvilix_Article when the request has a numeric id and
 * Type=NewHr, and it writes nothing back except a plain-text content type. Any other Type value, a
 * missing parameter or a non-integer id ends the request silently, and the outer catch swallows
 * database errors.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.DBUtility;
using System.Data.SqlClient;
using ObriFen.Common;

namespace ObriFen.Web
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
   
    public class HitChange : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            try
            {
                context.Response.ContentType = "text/plain";
                if (!string.IsNullOrEmpty(context.Request.QueryString["id"]))//首先判断用户传入的新闻编号是否为空
                {
                    try
                    {
                        // The parsed value is thrown away, so this line serves only as a check: a
                        // non-integer id throws into the catch below and no update runs.
                        int.Parse(context.Request.QueryString["id"]);//整型判断
                        if (!string.IsNullOrEmpty(context.Request.QueryString["Type"]))
                        {
                            string sql = "";
                            string Type = context.Request.QueryString["Type"].ToString();
                            switch (Type)
                            {
                                case "NewHr":
                                    // The id is parsed again here, so only an int reaches the SQL
                                    // text; for example, id=42 gives "...where articleID=42".
                                    sql = "Update Velvilix_Article set hits=hits+1 where articleID=" + int.Parse(context.Request.QueryString["id"]);
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql);//更新浏览量
                                    break;
                            }

                        }
                        else
                        {
                            return;
                        }
                    }
                    catch
                    {
                        return;//转向链接中传值非int型 return退出  不接收任何参数
                    }
                }
                else
                {
                    return;
                }
            }
            catch
            {
            }
            return;

        }
     
        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request instead of
        /// reusing one.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
