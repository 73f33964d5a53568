/*
 * Lists YX_OrganInfo rows of one YX_Type, fifteen per page, under the KindName found for the
 * userType value. The filter is kept in ViewState["condition"]. The first load sets it to the type
 * and may add one condition from the query string, and bind passes it to Pager. The search box and
 * the state links build a new condition value and redirect, so each filter change arrives as a
 * fresh first load.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ObriFen.Common;
using ObriFen.DBUtility;
using System.Text.RegularExpressions;
using ObriFen.BLL;

namespace ObriFen.Web.admin
{
  public class WebFormOtherInsite : System.Web.UI.Page
  {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected AdminValidate AdminValidate1;
    protected Label msg;
    protected TextBox txtKey;
    protected DropDownList ddlType;
    protected Button btnSearch;
    protected LinkButton LinkButton2;
    protected LinkButton LinkButton3;
    protected LinkButton LinkButton4;
    protected GridView GridView1;
    protected HiddenField valuelist;
    protected Button Button1;
    protected Button Button3;
    protected Button Button2;
    public int pageIndexNow=1;
    public string ShowPageText="";

    protected void Page_Load(object sender, EventArgs e)
    {
      if (!IsPostBack)
      {
        if (Session["admin"] == null)
        {
          alert.RedirectUrl("Default.aspx");
        }
        else
        {
          ViewState["condition"] = " 1=1 ";
          string type = Request.QueryString["userType"];

          // userType must be one or more digits: 12 passes, 1a fails. Anything else stops with an
          // alert and no list.
          Regex r = new Regex("^[0-9]{1,}$");
          if (type == null || !r.Match(type).Success)
          {
            ClientScript.RegisterStartupScript(this.GetType(), "error", "alert('参数错误');", true);
            return;
          }

          if (Request.QueryString["page"] != null)
          {
            // Convert throws on a non-numeric page value. pageIndexNow is set only on first load,
            // so a rebind after a postback shows page 1.
            pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
          }
          else
          {
            pageIndexNow = 1;
          }

          YX_OtherComType otherbll = new YX_OtherComType();
          DataSet ds2 = otherbll.GetList(" TypeID="+type); 
          if (ds2 != null && ds2.Tables[0] != null && ds2.Tables[0].Rows.Count > 0)
          {
              DataRow dr = ds2.Tables[0].Rows[0];
              
              msg.Text = dr["KindName"].ToString();
              // From here the condition is YX_Type=<type>, replacing the 1=1 start.
              ViewState["condition"] = " YX_Type=" + type.ToString();

              if (!string.IsNullOrEmpty(Request.QueryString["condition"]))
              {
                  string cond = Server.UrlDecode(Request.QueryString["condition"]);
                  // Two shapes are accepted. The first is YX_Flag=0, 1 or 2 from the state links.
                  // The second is col='value' from the search, where col must be an item of
                  // ddlType and any quote inside the value is doubled; col='ab''c' passes, but
                  // col='ab'c' does not. A value that fails both shapes is dropped silently.
                  Match cm = Regex.Match(cond, "^(\\w+)='(?:[^']|'')*'$");
                  if (Regex.IsMatch(cond, "^YX_Flag=[012]$") || (cm.Success && ddlType.Items.FindByValue(cm.Groups[1].Value) != null))
                  {
                      ViewState["condition"] = ViewState["condition"].ToString() + " and " + ObriFen.DBUtility.WebUtility.replaceStr(cond);
                  }
              }

              bind();
          }
          else
          {
              // An unknown type leaves the grid unbound.
              ClientScript.RegisterStartupScript(this.GetType(), "error", "alert('不存在的编号');", true);
          }
        }
      }
    }

    void bind()
    {
      Pager p = new Pager();
      // bind reads the filter from ViewState, so a postback such as a row delete keeps the filter
      // set on first load.
      GridView1.DataSource = p.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_OrganInfo", "*", "YX_id", 15, pageIndexNow, 1, ViewState["condition"].ToString());
      GridView1.DataKeyNames = new string[] { "YX_ID" };
      GridView1.DataBind();
      ShowPageText = p.PageText("WebFormOtherInsite.aspx?userType=" + Request.QueryString["userType"] + "&condition=" + Server.UrlEncode(Request.QueryString["condition"]));
    }

    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
      // Deletes through InterRegInfo.InterDelete by the row's YX_ID key, then rebinds.
      int iRet = new InterRegInfo().InterDelete(int.Parse(GridView1.DataKeys[e.RowIndex].Value.ToString()));
      bind();
    }


    protected string CutString(string value)
    {
      if (value.Length > 20)
      {
        // Values longer than 20 characters keep their first 20 plus three dots; a 25-character
        // value shows 20 characters and "...".
        return value.Substring(0, 20) + "...";
      }
      return value;
    }

    public string ShowMsg(string _flag)
    {
      // Null, empty or any value other than 1 or 2 keep the default text. A value of 1 gives red
      // text, and 2 gives the email text.
      string str = "未审核";
      if (!string.IsNullOrEmpty(_flag))
      {
        if (_flag == "1")
        {
          str = "<font color='red'>已审核</font>";
        }
        if (_flag == "2")
        {
          str = "邮箱未验证";
        }
      }
      return str;
    }

    protected void BatchOperation_OnClick(object sender, System.EventArgs e)
    {
      BatchOperation.Operation(valuelist, sender, "YX_OrganInfo");
      Response.Redirect(Request.Url.ToString());
    }

    protected void Operation_OnClick(object sender, System.EventArgs e)
    {
      string cmdName = ((LinkButton)sender).CommandName;
      string value = ((LinkButton)sender).CommandArgument;
      string sqlStr = "";
      switch (cmdName)
      {
          case "Flag":
          // The CASE swaps 0 and 1 and leaves 2 unchanged.
          sqlStr = "update YX_OrganInfo set YX_Flag=(Select case YX_Flag when 0 then 1 when 1 then 0 when 2 then 2 end from YX_OrganInfo where YX_ID=@id)where YX_ID=@id";
          SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sqlStr, new SqlParameter[] { new SqlParameter("@id", value) });
          break;
      }
      // Redirecting reloads the list with the current URL and its filter.
      Response.Redirect(Request.Url.AbsoluteUri);
    }

    protected void StateLB_OnClick(object sender, System.EventArgs e)
    {
      string cmdName = ((LinkButton)sender).CommandName;
      string conditionStr = "";
      switch (cmdName)
      {
        case "Yes":
          conditionStr = "YX_Flag=1";
          break;
        case "No":
          conditionStr = "YX_Flag=0";
          break;
        case "No_Email":
          conditionStr = "YX_Flag=2";
          break;
      }

      // An unknown CommandName leaves conditionStr empty, and Page_Load adds no filter for an
      // empty condition. No_Email sends condition=YX_Flag%3d2, which passes Page_Load's YX_Flag
      // pattern.
      string url = WebUtility.ReplacePager(WebUtility.UrlOperation(WebUtility.ReplaceUrlKey(Request.Url.AbsoluteUri, "condition"))) + "condition=" + Server.UrlEncode(conditionStr);
      Response.Redirect(url);
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
      string strKey = WebUtility.InputText(txtKey.Text.Trim());
      // Any lone single quote still in the key makes the text fail Page_Load's pattern, so that
      // search is dropped. An empty key gives col='', which passes.
      string conditionStr = ddlType.Text + "='" + strKey + "'";
      string url = WebUtility.ReplacePager(WebUtility.UrlOperation(WebUtility.ReplaceUrlKey(Request.Url.AbsoluteUri, "condition"))) + "condition=" + Server.UrlEncode(conditionStr);

      Response.Redirect(url);
    }

  }
}
