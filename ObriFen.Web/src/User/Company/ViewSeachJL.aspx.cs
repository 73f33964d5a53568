/*
 * Shows one résumé, read-only, to a company user. Page_Load copies the résumé id, the owner's user
 * id and a third id from the query string into public fields, and can add one to the résumé's hit
 * counter. On the first request, BindData loads the résumé model and writes HTML-encoded values
 * into labels. The two click handlers reuse those same fields: one adds the résumé to the
 * logged-in enterprise's collection, and the other forwards the ids to SendFace.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.Model;

namespace ObriFen.Web.User.Company
{
    public partial class ViewSeachJL : System.Web.UI.Page
    {
        /// <summary>
        /// These hold query-string values as strings. On a postback, Page_Load fills them again
        /// before any click handler reads them.
        /// </summary>
        public string _JL_ID = "";
        public string _uid = "";
        public string _id = "";
        public string YX_JobID = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // All three parameters must be present. If any is missing, the fields stay empty and
            // alert.showAndGo is called with JL_Manage.aspx.
            if (!string.IsNullOrEmpty(Request.QueryString["JL_ID"]) && !string.IsNullOrEmpty(Request.QueryString["uid"]) && !string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                try
                {
                    _JL_ID = Request.QueryString["JL_ID"].ToString();
                    _uid = Request.QueryString["uid"].ToString();
                    _id = Request.QueryString["id"].ToString();

                }
                catch
                { }
            }
            else
            {
                alert.showAndGo("参数传递错误!", "JL_Manage.aspx");
            }


            //浏览简历时，判断是否为个人账户请求访问，如果是，则增加简历的点击率+1
            if (Request["flag"] == "User")
            {
                try
                {
                    // This runs on every load that has flag=User, postbacks included, so each
                    // click on this page also adds one hit. Convert.ToInt32 throws on a
                    // non-numeric id before the SQL runs, and the empty catch ignores that.
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Jianli set YX_Hit=YX_Hit+1 where YX_ID=" + Convert.ToInt32(_JL_ID), new SqlParameter[] { });
                }
                catch
                { }
            }

            if (!this.Page.IsPostBack)
            {
                // Labels are filled only on the first request. On postback they keep their text
                // through view state.
                BindData(_JL_ID);
            }
        }

        public void BindData(string _jlId)
        {
            ObriFen.Model.YX_Jianli model = new ObriFen.Model.YX_Jianli();
            ObriFen.BLL.YX_Jianli bll = new ObriFen.BLL.YX_Jianli();
            // If the lookup throws, the labels below are filled from the empty model created
            // above.
            try
            {
                model = bll.GetModel(Convert.ToInt32(_jlId));
            }
            catch
            { }
            userName.Text = HttpUtility.HtmlEncode(model.YX_Name);
            jlName.Text = HttpUtility.HtmlEncode(model.YX_MingCheng);

            xueli.Text = HttpUtility.HtmlEncode(model.YX_XueLi);

            ObriFen.BLL.Area BArea = new ObriFen.BLL.Area();

            mc.Text = HttpUtility.HtmlEncode(model.YX_MingZhu);

            ObriFen.Model.YX_GeRenInfo mGeRenInfo = new ObriFen.Model.YX_GeRenInfo();
            ObriFen.BLL.YX_GeRenInfo bGeRenInfo = new ObriFen.BLL.YX_GeRenInfo();

            string ApHtml = "";
            if (!string.IsNullOrEmpty(ApHtml))
            {
                tupian.Text = "<img src=../../" + ApHtml + " border='0'>";
            }
            else
            {
                tupian.Text = "<font color='gray'>暂无图片</font>";
            }
            // Any YX_Sex value other than 1 is shown as female.
            sex.Text = model.YX_Sex == 1 ? "男" : "女";
            born.Text = Convert.ToDateTime(model.YX_ShengRi).ToShortDateString();

            //户口
            try
            {
                // Address fields are stored as "province-city" codes, and Area.ShowAreaName turns
                // each part into a name. A value with no '-' throws on index [1], which skips the
                // rest of this block and leaves its remaining labels empty.
                hukou.Text = BArea.ShowAreaName(model.YX_HuKouAddress.Split('-')[0], "prov") + "-" + BArea.ShowAreaName(model.YX_HuKouAddress.Split('-')[1], "city");
                nowaddr.Text = BArea.ShowAreaName(model.YX_NowAddress.Split('-')[0], "prov") + "-" + BArea.ShowAreaName(model.YX_NowAddress.Split('-')[1], "city");
                //意向行业 、职业
                ObriFen.BLL.Trade_Class tradclass = new ObriFen.BLL.Trade_Class();
                qwhy.Text = tradclass.ShowTradeClassName(model.YX_GongZuohangye, "2");
                qwzy.Text = tradclass.ShowTradeClassName(model.YX_GongZuoZhiYe, "1");
                qwdq.Text = BArea.ShowAreaName(model.YX_GongZuoDiQu.Split('-')[0], "prov") + "-" + BArea.ShowAreaName(model.YX_GongZuoDiQu.Split('-')[1], "city");
            }
            catch
            { }
            zzmm.Text = HttpUtility.HtmlEncode(model.YX_ZhengZhiMao);

            //首选、次选、其他
            contact.Text = HttpUtility.HtmlEncode(model.YX_LinkTyPe1) + "&nbsp;" + HttpUtility.HtmlEncode(model.YX_LinkTyPe2) + "&nbsp;" + HttpUtility.HtmlEncode(model.YX_LinkTyPe3);
            //email
            email.Text = HttpUtility.HtmlEncode(model.YX_Mail);
            ownpinjia.Text = HttpUtility.HtmlEncode(model.YX_PingJia);
            jinli.Text = HttpUtility.HtmlEncode(model.YX_GongZuoJingLi);

            eduDes.Text = HttpUtility.HtmlEncode(model.YX_ZhuanYeMiaoShu);
            qwdgdate.Text = Convert.ToDateTime(model.YX_DaoGangShiJian).ToShortDateString();
            qwyx.Text = HttpUtility.HtmlEncode(model.YX_YueXing);


            studysch.Text = HttpUtility.HtmlEncode(model.YX_BiYeXueXiao);
            studylb.Text = HttpUtility.HtmlEncode(model.YX_ZhuanYeLeiBie);
            studystart.Text = HttpUtility.HtmlEncode(model.YX_StartXueXi);
            studyend.Text = HttpUtility.HtmlEncode(model.YX_EndXueXi);
            studyzy.Text = HttpUtility.HtmlEncode(model.YX_ZhuanYeName);
            studyEn.Text = HttpUtility.HtmlEncode(model.YX_DengJiZong);
            studyEnk.Text = HttpUtility.HtmlEncode(model.YX_YingYUKouYu);
            qzstatus.Text = HttpUtility.HtmlEncode(model.YX_QiuZhiZhuangTai);

            gerenjianli.Text = HttpUtility.HtmlEncode(model.YX_Http);

            //jlfujian
            if (!string.IsNullOrEmpty(model.YX_FuJian))
            {
                try
                {
                    ObriFen.BLL.VelvilixConfig basicPage = new ObriFen.BLL.VelvilixConfig();
                    // The link is the site base URL from the basic config, then "/", then the
                    // HTML-encoded attachment path. Any exception here leaves the label empty.
                    jlfujian.Text = "<font color='red'>简历附件：</font><a href='" + basicPage.GetBasicConfig().webUrl + "/" + HttpUtility.HtmlEncode(model.YX_FuJian) + "' target='_blank'><Font color='blue'>附件</font></a>";
                }
                catch { }
            }
        }

        protected void scJL_Click(object sender, EventArgs e)
        {
            if (Session["Enterprise_UserId"] != null)
            {
                ObriFen.BLL.Enterprise _enterprise = new ObriFen.BLL.Enterprise();
                // The enterprise id comes from session. _JL_ID was set by Page_Load earlier in
                // this same postback.
                _enterprise.Enterprise_SCJL(Session["Enterprise_UserId"].ToString(), _JL_ID, "0");
                alert.showOnly("收藏成功！");
            }
            else
            {
                alert.showOnly("对不起，请登录后进行此操作！");
            }
        }
        /// <summary>
        /// 发送站内信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void sendFace_Click(object sender, EventArgs e)
        {
            // This only acts when Page_Load captured an owner id. The résumé id and the third id
            // go along to SendFace.aspx in the query string.
            if (!string.IsNullOrEmpty(this._uid))
            {
                alert.GoHref("SendFace.aspx?uid=" + _uid + "&jlid=" + _JL_ID + "&id=" + _id + "&YX_JobID=" + YX_JobID);
            }
        }   
    }
}
