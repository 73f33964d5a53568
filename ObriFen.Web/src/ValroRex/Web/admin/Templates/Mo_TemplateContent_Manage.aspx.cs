/*
 * Lists rows of YX_Templates, twenty per page, filtered by Mo_Tp, Mo_Channel, Mo_Type and
 * Mo_IsDefault from the TP_ID, Channel_ID, Type_ID and IsDefault query values. Page_Load reads the
 * page number and, on first load, calls BindData only when TP_ID is present. The copy and delete
 * buttons each act on the Mo_ID in their CommandArgument through TemplateDo, then bind again with
 * the same four query values.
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
using ObriFen.DBUtility;
using ObriFen.TemplateAction;

namespace ValroRex.Web.admin.Templates
{
  public class Mo_TemplateContent_Manage : ObriFen.Web.admin.AdminValidatePages
  {

    #region PageUserControl

    protected System.Web.UI.HtmlControls.HtmlForm form1;    
    #endregion

    protected System.Web.UI.WebControls.Repeater Templates_List;
    public int pageIndexNow=1;
    public string ShowPageText="";

    protected void Page_Load(object sender, EventArgs e)
    {
      if (Request.QueryString["page"] != null)
      {
        try
        {
          pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
        }
        catch
        {
          pageIndexNow = 1;
        }
      }
      else
      {
        pageIndexNow = 1;
      }

      if (!IsPostBack)
      {
        if (!string.IsNullOrEmpty(Request["TP_ID"]))
        {
          BindData(Request["TP_ID"], Request["Channel_ID"], Request["Type_ID"], Request["IsDefault"]);
        }
      }
    }


    public void BindData(string _tp_Id, string _channelId, string _type, string _isDefault)
    {

      // Starting with Mo_ID<>0 lets every later filter be appended with "and".
      string condition = " Mo_ID<>0 ";
      string orderByFiled = "";
      if (!string.IsNullOrEmpty(_tp_Id))
      {
        condition = condition + "  and   Mo_Tp=" + int.Parse(_tp_Id);
        // The sort column follows the narrowest filter given. For TP_ID=3 and Channel_ID=5, the
        // condition becomes Mo_ID<>0 and Mo_Tp=3 and Mo_Channel=5, ordered by Mo_Type. With
        // neither value, orderByFiled stays empty. These int.Parse calls run before the try, so a
        // non-numeric value throws out of BindData.
        orderByFiled = "Mo_Channel";
      }
      if (!string.IsNullOrEmpty(_channelId))
      {
        condition = condition + "  and   Mo_Channel=" + int.Parse(_channelId);
        orderByFiled = "Mo_Type";
      }
      if (!string.IsNullOrEmpty(_type))
      {
        condition = condition + "  and   Mo_Type=" + int.Parse(_type);
      }
      // Only the exact string 1 adds the default filter; any other IsDefault value leaves it out.
      if (_isDefault == "1")
      {
        condition = condition + "  and   Mo_IsDefault=1";
      }

      DataSelect select = new DataSelect();
      try
      {
        Templates_List.DataSource = select.GetData("YX_Templates", pageIndexNow, 20, "Mo_ID,Mo_Name,Mo_Tp,Mo_Channel,Mo_Type,Mo_Content,Mo_IsDefault", "Mo_ID", condition, orderByFiled);
        Templates_List.DataBind();
        // The paging links repeat all four filters so later pages keep them.
        ShowPageText = select.PageText("?TP_ID=" + Request["TP_ID"] + "&Channel_ID=" + Request["Channel_ID"] + "&Type_ID=" + Request["Type_ID"] + "&IsDefault=" + Server.UrlEncode(Request["IsDefault"]));
      }
      catch
      {
      }
    }


    protected void copyBTN_OnClick(object sender, System.EventArgs e)
    {
      string mo_id = ((LinkButton)sender).CommandArgument;
      TemplateDo.CopyTemplateContent(int.Parse(mo_id));
      // Page_Load binds only on first load, so without this rebind the list would still show the
      // rows from before the change.
      BindData(Request["TP_ID"], Request["Channel_ID"], Request["Type_ID"], Request["IsDefault"]);
    }


    protected void delBtn_OnClick(object sender, System.EventArgs e)
    {
      string mo_id = ((LinkButton)sender).CommandArgument;
      TemplateDo.DelTemplateContent(int.Parse(mo_id));
      BindData(Request["TP_ID"], Request["Channel_ID"], Request["Type_ID"], Request["IsDefault"]);
    }
  }
}
