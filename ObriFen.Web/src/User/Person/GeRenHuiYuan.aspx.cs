/*
 * Fills two counters for the person's member page. tongzhi counts the user's YX_WorkShenQing rows
 * with YX_Type 3, and shouchang counts those with YX_Type 1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;
using System.Data.SqlClient;

namespace ObriFen.Web.User.Person
{
    public partial class GeRenHuiYuan : PageBase
    { 
        public string shu = "";
        public string tongzhi = "";
        public string shouchang = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            ObriFen.BLL.YX_WorkShenQing action = new ObriFen.BLL.YX_WorkShenQing();
            // Single quotes are doubled because the name is placed inside a SQL string literal. A
            // missing session value becomes an empty string.
            string userName = Convert.ToString(Session["YX_UserName"]).Replace("'", "''");
            try
            {
                // A failed count leaves the field as an empty string, which the page then shows.
                tongzhi = action.Count("select count(*) as tongzhi from YX_WorkShenQing where YX_UserName='" + userName + "' and YX_Type=3").ToString();
            }
            catch { }
            try
            {
                shouchang = action.Count("select count(*) as tongzhi from YX_WorkShenQing where YX_UserName='" + userName + "' and YX_Type=1").ToString();
            }
            catch { }
        }

        
    }
}
