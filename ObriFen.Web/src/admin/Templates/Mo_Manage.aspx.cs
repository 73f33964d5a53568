/*
 * Admin page that lists template schemes and acts on them through request values on a first load.
 * delaction=del with TPID deletes a scheme, and action with TPID switches its status; if both are
 * present, both run in that order. The list is rebound after these actions so it shows their
 * result, and nowTp holds the default scheme's ID for the markup. Copying runs as a postback from
 * a LinkButton and rebinds the list itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ObriFen.Model;
using ObriFen.TemplateAction;
using ObriFen.DBUtility;
using ObriFen.Common;
using ObriFen.Web;

namespace ObriFen.Web.admin.Templates
{
    public partial class Mo_Manage : AdminValidatePages
    {
        public string nowTp = "0";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request.QueryString["TPID"]) && Request["delaction"] == "del")
                {
                    try
                    {
                        int id = Convert.ToInt32(Request.QueryString["TPID"]);
                        DelAction(id);
                    }
                    catch { }
                }
                if (!string.IsNullOrEmpty(Request.QueryString["action"]) && !string.IsNullOrEmpty(Request.QueryString["TPID"]))
                {
                    try
                    {
                        int id = Convert.ToInt32(Request.QueryString["TPID"]);
                        OpenOrCloseAction(Request.QueryString["action"], id);
                    }
                    catch { }
                }
                BindData();
                nowTp = GetNowTP().ToString();
            }

        }
        public void BindData()
        {
            Templates_List.DataSource = TemplateDo.GetTemplateList();
            Templates_List.DataBind();
        }
        public void OpenOrCloseAction(string _action, int _id)
        {
            // "off" sets status 0; any other action value sets 1.
            if (_action == "off")
            {
                TemplateDo.UpdateTemplateStatus(0, _id);
            }
            else
            {
                TemplateDo.UpdateTemplateStatus(1, _id);
            }
        }
        public int GetNowTP()
        {
            try
            {
              // With no default row, ExecuteScalar returns null, which Convert.ToInt32 turns into
              // 0; any error also gives 0.
              return  Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select top 1 TP_ID from  YX_TemplateProgramme where TP_IsDefault=1", null));
            }
            catch
            {
                return 0;
            }
        }
        public void DelAction(int _id)
        {
            TemplateDo.DelTemplate(_id);
        }
        protected void copyBTN_OnClick(object sender, EventArgs e)
        {
            try
            {
                // The clicked LinkButton's CommandArgument carries the template ID. A non-numeric
                // value or a failed copy is swallowed without rebinding.
                string id = ((LinkButton)sender).CommandArgument;
                TemplateDo.CopyTemplate(int.Parse(id));
                BindData();
            }
            catch { }
        }
    }
}
