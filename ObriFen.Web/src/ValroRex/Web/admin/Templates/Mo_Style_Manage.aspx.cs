/*
 * Admin list of the stylesheet records in YX_Css. On the first load, a request with Css_ID,
 * cssName and action=del removes that row and the matching .css file under ~/skins/. All rows are
 * then bound to the repeater. ShowTP turns a template programme id into its TP_Name for display,
 * returning "" when the id is empty or the lookup fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ValroRex.Web.admin.Templates
{
    public class Mo_Style_Manage : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Repeater Css_List;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request["Css_ID"]) && !string.IsNullOrEmpty(Request["cssName"]) && Request["action"] == "del")
                {
                    DelAction(Request["Css_ID"], Request["cssName"]);
                }
                BindData();
            }
        }

        public void DelAction(string _id, string _cssName)
        {
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Css where Css_ID=@Css_ID", new SqlParameter("@Css_ID", (object)_id ?? DBNull.Value));
                ObriFen.DBUtility.fileHelper fh = new ObriFen.DBUtility.fileHelper();
                // The skins folder is made absolute and given a trailing separator, so the prefix
                // test below cannot match a sibling folder such as "skins2".
                string skinsDir = Path.GetFullPath(Server.MapPath("~/skins/"));
                if (!skinsDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    skinsDir += Path.DirectorySeparatorChar;
                }
                // For cssName "blue" this resolves to the skins folder plus "blue.css". A name
                // such as "../x" resolves outside the folder and fails the test below.
                string cssPath = Path.GetFullPath(Path.Combine(skinsDir, _cssName + ".css"));
                // The file is deleted only when its resolved path lies inside the skins folder;
                // the database row is deleted either way.
                if (cssPath.StartsWith(skinsDir, StringComparison.OrdinalIgnoreCase))
                {
                    fh.Delete(cssPath);//删除文件
                }
            }
            catch { }
        }
        public void BindData()
        {
            try
            {
                string strSql = "select * from YX_Css";
                Css_List.DataSource = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql);
                Css_List.DataBind();
            }
            catch { }
        }

        public string ShowTP(string _id)
        {
            string tpName = "";
            if (!string.IsNullOrEmpty(_id))
            {
                try
                {
                    // Any exception, including a failed cast of the scalar result to string,
                    // leaves tpName as "".
                    tpName = (string)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select TP_Name from YX_TemplateProgramme where TP_ID=@TP_ID", new SqlParameter("@TP_ID", _id));
                }
                catch { }
            }
            return tpName;
        }
    }    
}
