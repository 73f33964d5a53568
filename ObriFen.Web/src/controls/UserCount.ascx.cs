/*
 * Shows the number of rows in yx_company in the qyusers label, querying the database on every
 * load.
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
using ObriFen.Common;
using System.Web.Configuration;
using ObriFen.DBUtility;

namespace ObriFen.Web.controls
{
    public partial class UserCount : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // SQL Server returns COUNT(*) as an int, so the direct cast holds.
            int result = (int)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select count(*) from yx_company", null);  
                qyusers.Text =result.ToString();     
        }
    }
}
