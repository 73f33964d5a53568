/*
 * Writes a row of links for the types returned by YX_OtherComType.GetAllList; base.Render is not
 * called, so no child markup is output.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;

namespace ObriFen.Web.controls
{
    /// <summary>
    /// 机构会员类型导航：列出权限列表包含 Type 的会员类型，链接到 Url?type=类型编号
    /// </summary>
    public partial class OtherData : System.Web.UI.UserControl
    {
        public string Url = "";
        public string Type = "";

        protected override void Render(HtmlTextWriter writer)
        {
            DataSet ds = new ObriFen.BLL.YX_OtherComType().GetAllList();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Contains is a substring test: Type "1" also matches a RoleList holding "12", and
                // an empty Type matches every row.
                if (dr["RoleList"].ToString().Contains(Type))
                {
                    writer.Write("<a href=\"" + Url + "?type=" + dr["TypeID"] + "\">" + HttpUtility.HtmlEncode(dr["KindName"].ToString()) + "</a>&nbsp;");
                }
            }
        }
    }
}
