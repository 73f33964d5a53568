/*
 * Admin page that adds or edits a YX_OtherComType record; the presence of an "id" value in the
 * request selects edit over add at each step. On first load the roles check list is built from
 * SqlHelper.OtherTypeRoleList, and a numeric id makes BindData copy the stored record into the
 * form. On submit the type number is checked with GetExists and the model is filled from the form.
 * An edit then runs Update and InterRegInfo.UodateType; a new record runs Add.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Web;
using System.Text.RegularExpressions;
using System.Text;
using ObriFen.Model;
using ObriFen.DBUtility;
using ObriFen.BLL;

namespace ObriFen.Web.admin.Other
{
    public partial class TypeOperation : System.Web.UI.Page
    {
        /// <summary>
        /// Empty until BindData loads a record, then the record's TypeID as text.
        /// </summary>
        protected string _typeid = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    string strList = SqlHelper.OtherTypeRoleList;
                    // Each entry is a "value-text" pair, so "1-Admin,2-Editor" yields items with
                    // text "Admin", value "1" and text "Editor", value "2". An entry without "-"
                    // throws, and the empty catch ends the page setup.
                    string[] sc = strList.Split(',');
                    foreach (string strTemp in sc)
                    {
                        string tempStr = strTemp;
                        roles.Items.Add(new ListItem(tempStr.Split('-')[1], strTemp.Split('-')[0]));
                    }
                    if (Request["id"] != null)
                    {
                        string _id=Request["id"];
                        // Only all-digit ids are loaded; any other id alerts and returns to
                        // TypeManage.aspx.
                        Regex reg = new Regex("^[0-9]+$");
                        if (reg.Match(_id).Success)
                        {
                            BindData(_id);
                        }
                        else
                        {
                            ClientScript.RegisterStartupScript(this.GetType(), "Error", "alert('参数错误');location.href='TypeManage.aspx';", true);
                        }
                    }
                }
                catch
                { }
            }
        }

        private void BindData(string  id)
        {
            try
            {
                ObriFen.BLL.YX_OtherComType bll = new ObriFen.BLL.YX_OtherComType();
                ObriFen.Model.YX_OtherComType ct = new ObriFen.Model.YX_OtherComType();
                ct = bll.GetModel(int.Parse(id));
                if (ct != null)
                {
                    txtName.Text = WebUtility.HtmlToString(ct.KindName);
                    txtTypeContent.Value = WebUtility.HtmlToString(ct.KindContent);
                    txtTypeID.Text = WebUtility.HtmlToString(ct.TypeID.ToString());                   
                    string str = "";
                    if (ct.RoleList != null && ct.RoleList != "")
                    {
                        str = ct.RoleList;
                        foreach (ListItem item in roles.Items)
                        {
                            // Roles are matched as substrings of the stored list, so a stored
                            // "12," checks the items valued "1", "2" and "12".
                            if (str.Contains(item.Value))
                            {
                                item.Selected = true;
                            }
                        }
                    }
                    rbtReg.SelectedValue=ct.IsReg.ToString();
                    rbtFalg.SelectedValue = ct.IsFlag.ToString();
                    txtRegDesc.Value = WebUtility.HtmlToString(ct.RegDesc);
                    _typeid = ct.TypeID.ToString();
                    // The client-side typechange() handler is attached only when a record was
                    // loaded.
                    txtTypeID.Attributes.Add("onchange", "typechange()");
                }
                else
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "Error", "alert('没找到该记录信息');location.href='TypeManage.aspx';", true);
                }
            }
            catch
            { }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                ObriFen.BLL.YX_OtherComType bll = new ObriFen.BLL.YX_OtherComType();
                ObriFen.Model.YX_OtherComType ct = new ObriFen.Model.YX_OtherComType();
                // Stays 0 for a new record; for an edit it holds the stored TypeID before the
                // change and is later passed to UodateType.
                int oldTyoe=0;
                //如果是一条新纪录添加时检查表中是否已经存该类型号码
                if (Request["id"] == null)
                {
                    // A false result from GetExists is taken to mean the number is in use: the
                    // alert shows and nothing is saved.
                    if (!bll.GetExists(WebUtility.StringToHtml(txtTypeID.Text)))
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "Ok", "alert('该类型号码已经存在，请更改后在提交');", true);
                        return;
                    }
                }
                else //修改时检查该类型号码是否进行过更改
                {
                    // An edit starts from the stored model, so properties not assigned below keep
                    // their stored values.
                    ct = bll.GetModel(int.Parse(Request.QueryString["id"]));
                    oldTyoe = ct.TypeID;
                    // The number is checked only when it changed, so a record may keep its own
                    // number. Non-numeric text throws, and the outer catch ends the click
                    // silently.
                    if (oldTyoe != int.Parse(txtTypeID.Text.Trim()))
                    {
                        if (!bll.GetExists(WebUtility.StringToHtml(txtTypeID.Text)))
                        {
                            ClientScript.RegisterStartupScript(this.GetType(), "Ok", "alert('该类型号码已经存在，请更改后在提交');", true);
                            return;
                        }
                    }
                }
                ct.KindName =WebUtility.StringToHtml(txtName.Text);
                ct.KindContent = WebUtility.StringToHtml(txtTypeContent.Value);
                ct.TypeID = int.Parse(WebUtility.StringToHtml(txtTypeID.Text));
              
                StringBuilder sb = new StringBuilder();
                foreach (ListItem item in roles.Items)
                {
                    if (item.Selected)
                    {
                        // Each selected value is followed by a comma, e.g. "1,3,"; with none
                        // selected RoleList is "".
                        sb.Append(item.Value + ",");
                    }
                }

          
                ct.RoleList = sb.ToString();
                // Text on a RadioButtonList returns the selected item's value.
                ct.IsReg = int.Parse(rbtReg.Text);
                ct.IsFlag = int.Parse(rbtFalg.Text);
                ct.RegDesc = WebUtility.StringToHtml(txtRegDesc.Value);
                if (Request["id"] != null)
                {
                    try
                    {
                        string Kindid=Request["id"];
                        ct.YX_ID = int.Parse(Kindid);
                        // If UodateType throws after Update succeeded, the failure alert shows
                        // even though the record is already changed.
                        bll.Update(ct);
                        ObriFen.BLL.InterRegInfo ir = new ObriFen.BLL.InterRegInfo();
                        ir.UodateType(oldTyoe, ct.TypeID);
                        ClientScript.RegisterStartupScript(this.GetType(), "Ok", "alert('修改类型成功');location.href='TypeManage.aspx';", true);
                    }
                    catch
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "Ok", "alert('修改类型失败，请检查参数后在试')", true);
                    }
                }
                else
                {
                   
                    // Only a result above 0 counts as an added record.
                    if (bll.Add(ct) > 0)
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "Ok", "alert('添加新类型成功');location.href='TypeManage.aspx';", true);
                    }
                    else
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "Ok", "alert('添加新类型失败，请检查参数后在试')", true);
                    }
                }
            }
            catch
            { }

        }
    }
}
