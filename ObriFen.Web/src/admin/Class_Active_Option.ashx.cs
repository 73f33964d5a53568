/*
 * HTTP handler that returns a channel's classes as one comma-separated string of "label|id" pairs,
 * starting with a fixed top-level entry whose id is 0. Channel_Class_Menu reads the classes
 * through VelvilixChannelClass and prefixes each name with "┝".
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.Text;
using ObriFen.DBUtility;
using System.Data.SqlClient;
using ObriFen.BLL;

namespace ObriFen.Web.admin
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Class_Active_Option : System.Web.IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";
            // Only an empty string is excluded here; a missing channelId is null and still reaches
            // Channel_Class_Menu.
            if (HttpContext.Current.Request["channelId"] != "")
            {
                string re = Channel_Class_Menu(HttpContext.Current.Request["channelId"]);
                context.Response.Write(re);
            }
        }

        public string Channel_Class_Menu(string channelId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("→顶级类别|0");
            VelvilixChannelClass newsClass = new VelvilixChannelClass();
            SqlDataReader red = newsClass.SelectChannelClass_Reader(channelId);
            while (red.Read())
            {
                string cla = "";
                string n = "";
                for (int i = 1; i < Convert.ToInt32(red["Class_Depth"]); i++)
                {
                    n += "";
                }
                cla = n + "┝" + red[1].ToString();
                // Column 1 is taken as the name and column 0 as the id, so class 5 named News adds
                // ",┝News|5" after the fixed first entry.
                sb.Append("," + cla + "|" + red[0].ToString());
            }
            red.Close();
            return sb.ToString();
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
