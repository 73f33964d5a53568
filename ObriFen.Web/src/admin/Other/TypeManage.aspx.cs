/*
 * Lists the YX_OtherComType types in a repeater and handles its link buttons. "del" deletes a type
 * only when no users are registered under it, and "edit" sends the admin to TypeOperation.aspx
 * with the type id. The repeater is filled from the database only on the first request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;

namespace ObriFen.Web.admin.Other
{
    public partial class TypeManage : System.Web.UI.Page
    {
        #region -FirstInit, BindData -
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindData();    //The First Bind of the Page
            }
        }
        /// <summary>
        /// Bind Data
        /// </summary>
        private void BindData()
        {
            try
            {
                ObriFen.BLL.YX_OtherComType bll = new ObriFen.BLL.YX_OtherComType();

                rptTypeManage.DataSource = bll.GetAllList();

                rptTypeManage.DataBind();
            }
            catch
            { }
        }
        #endregion

        #region  - Repeater Event 【Delete,Select,or Edit】 -
        /// <summary>
        /// 获得CommandArgument 和 CommandName 有操作权限的按钮就有这两个属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Operation_OnClick(object sender, EventArgs e)
        {
            try
            {
                string _commandName = ((LinkButton)sender).CommandName;
                // CommandArgument carries the type's numeric id. A non-numeric value makes
                // int.Parse throw, and the outer catch ends the click silently.
                int _id = int.Parse(((LinkButton)sender).CommandArgument);
                switch (_commandName)
                {
                    case "del":    
                        ObriFen.BLL.YX_OtherComType model = new ObriFen.BLL.YX_OtherComType();
                        try
                        {
                            InterRegInfo t = new InterRegInfo();
                            // Users are counted by the TypeID read from the stored record, not by
                            // the row id passed in. A count above zero stops the delete with an
                            // alert.
                            if(t.UserCount(model.GetModel(_id).TypeID)>0)
                            { 
                            ClientScript.RegisterStartupScript(this.GetType(), "DelOk", "alert('改类型下含有用户，请先删除用户后在删除类型')", true);
                                return;
                            }
                            model.Delete(_id);
                            ClientScript.RegisterStartupScript(this.GetType(), "DelOk", "alert('删除成功')", true);
                            // Page.DataBind binds the page and all of its child controls, the
                            // repeater included.
                            this.DataBind();
                        }
                        catch
                        {
                            // Any exception from the lookup, the count or the delete lands here
                            // and shows the failure alert instead of the success one.
                            ClientScript.RegisterStartupScript(this.GetType(), "DelError", "alert('删除失败')", true);
                        }
                        break;
                    case "edit":
                        Response.Redirect("TypeOperation.aspx?id=" + _id);     //跳转到修改类型页面
                        break;
                }
            }
            catch
            { }
        }

        #endregion
    }
}
