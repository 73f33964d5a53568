/*
 * Code-behind for the employment management admin page; its Page_Load does nothing on load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ObriFen.Web.admin
{
    /// <summary>
    /// 功能：就业信息管理模块
    /// </summary>
    public partial class EmploymentMangent : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
