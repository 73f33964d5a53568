/*
 * Shows one résumé, read-only, to an enterprise user. Page_Load takes JL_ID from the query string,
 * and BindData loads the résumé through Enterprise.GetModel with the enterprise id from the
 * session and "0". It writes the fields into labels, HTML-encoding free text, turning area codes
 * into names through Area.ShowAreaName, and formatting dates. It adds an attachment link built
 * from the configured site URL. The class derives from Page, not PageBase, and reads the
 * enterprise id from Session["Enterprise_UserId"] itself.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.TemplateAction;

namespace ObriFen.Web.User.Company
{
    public class ViewScJL : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label userName;
        protected Label jlName;
        protected Label xueli;
        protected Label diqu;
        protected Label tupian;
        protected Label sex;
        protected Label born;
        protected Label mc;
        protected Label hukou;
        protected Label zzmm;
        protected Label nowaddr;
        protected Label contact;
        protected Label gerenjianli;
        protected Label email;
        protected Label ownpinjia;
        protected Label qzstatus;
        protected Label qwhy;
        protected Label qwzy;
        protected Label qwdq;
        protected Label qwdgdate;
        protected Label qwyx;
        protected Label jinli;
        protected Label studysch;
        protected Label studylb;
        protected Label studystart;
        protected Label studyend;
        protected Label studyzy;
        protected Label studyEn;
        protected Label studyEnk;
        protected Label eduDes;
        protected Label jlfujian;

        public string _JL_ID = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request.QueryString["JL_ID"]))
            {
                _JL_ID = Request.QueryString["JL_ID"].ToString();
            }
            else
            {
                // A missing JL_ID sends the user back to JLShouC.aspx with an error message.
                alert.showAndGo("参数传递错误!", "JLShouC.aspx");
            }
            if (!Page.IsPostBack)
            {
                BindData(_JL_ID);
            }
        }

        public void BindData(string _jlId)
        {
            ObriFen.Model.YX_Jianli jlmodel = new ObriFen.Model.YX_Jianli();
            Enterprise _enBll = new Enterprise();
            try
            {
                // If GetModel throws, jlmodel stays the blank model created above and the labels
                // below show its defaults.
                jlmodel = _enBll.GetModel(_jlId, Convert.ToString(Session["Enterprise_UserId"]), "0");
            }
            catch { }
            userName.Text = HttpUtility.HtmlEncode(jlmodel.YX_Name);
            jlName.Text = HttpUtility.HtmlEncode(jlmodel.YX_MingCheng);
            xueli.Text = HttpUtility.HtmlEncode(jlmodel.YX_XueLi);
            Area areaBll = new Area();
            try
            {
                // Both addresses are stored as "province-city" codes. For "A-B" the label reads
                // the name of A looked up as "prov", a dash, then the name of B looked up as
                // "city". A value with no dash throws and is caught; because both lines share one
                // try, a failure on the current address also leaves the registered-address label
                // empty.
                diqu.Text = areaBll.ShowAreaName(jlmodel.YX_NowAddress.Split('-')[0], "prov") + "-" + areaBll.ShowAreaName(jlmodel.YX_NowAddress.Split('-')[1], "city");
                hukou.Text = areaBll.ShowAreaName(jlmodel.YX_HuKouAddress.Split('-')[0], "prov") + "-" + areaBll.ShowAreaName(jlmodel.YX_HuKouAddress.Split('-')[1], "city");
            }
            catch
            { }
            mc.Text = HttpUtility.HtmlEncode(jlmodel.YX_MingZhu);
            ObriFen.Model.YX_GeRenInfo mdlInfo = new ObriFen.Model.YX_GeRenInfo();
            ObriFen.BLL.YX_GeRenInfo bllInfo = new ObriFen.BLL.YX_GeRenInfo();
            string zhaopian = "";
            if (!string.IsNullOrEmpty(zhaopian))
            {
                tupian.Text = "<img src=../../" + zhaopian + " border='0'>";
            }
            else
            {
                tupian.Text = "<font color='gray'>暂无图片</font>";
            }
            // A value of 1 shows male (男); any other value shows female (女).
            sex.Text = jlmodel.YX_Sex == 1 ? "男" : "女";
            // Shown as a short date in the server's culture; a conversion error here is not
            // caught, unlike the arrival date below.
            born.Text = Convert.ToDateTime(jlmodel.YX_ShengRi).ToShortDateString();
            zzmm.Text = HttpUtility.HtmlEncode(jlmodel.YX_ZhengZhiMao);
            // Shows the raw stored address, codes included, while the area label above shows the
            // looked-up names.
            nowaddr.Text = HttpUtility.HtmlEncode(jlmodel.YX_NowAddress);
            // The three contact values are each encoded and joined with &nbsp;, which the label
            // renders as spaces.
            contact.Text = HttpUtility.HtmlEncode(jlmodel.YX_LinkTyPe1) + "&nbsp;" + HttpUtility.HtmlEncode(jlmodel.YX_LinkTyPe2) + "&nbsp;" + HttpUtility.HtmlEncode(jlmodel.YX_LinkTyPe3);
            email.Text = HttpUtility.HtmlEncode(jlmodel.YX_Mail);
            ownpinjia.Text = HttpUtility.HtmlEncode(jlmodel.YX_PingJia);
            jinli.Text = HttpUtility.HtmlEncode(jlmodel.YX_GongZuoJingLi);
            eduDes.Text = HttpUtility.HtmlEncode(jlmodel.YX_ZhuanYeMiaoShu);
            qwhy.Text = HttpUtility.HtmlEncode(jlmodel.YX_GongZuohangye);
            qwzy.Text = HttpUtility.HtmlEncode(jlmodel.YX_GongZuoZhiYe);
            qwdq.Text = HttpUtility.HtmlEncode(jlmodel.YX_GongZuoDiQu);
            try
            {
                // An arrival date that cannot be converted leaves the label empty.
                qwdgdate.Text = Convert.ToDateTime(jlmodel.YX_DaoGangShiJian).ToShortDateString();
            }
            catch { }
            qwyx.Text = HttpUtility.HtmlEncode(jlmodel.YX_YueXing);
            studysch.Text = HttpUtility.HtmlEncode(jlmodel.YX_BiYeXueXiao);
            studylb.Text = HttpUtility.HtmlEncode(jlmodel.YX_ZhuanYeLeiBie);
            studystart.Text = HttpUtility.HtmlEncode(jlmodel.YX_StartXueXi);
            studyend.Text = HttpUtility.HtmlEncode(jlmodel.YX_EndXueXi);
            studyzy.Text = HttpUtility.HtmlEncode(jlmodel.YX_ZhuanYeName);
            studyEn.Text = HttpUtility.HtmlEncode(jlmodel.YX_DengJiZong);
            studyEnk.Text = HttpUtility.HtmlEncode(jlmodel.YX_YingYUKouYu);
            qzstatus.Text = HttpUtility.HtmlEncode(jlmodel.YX_QiuZhiZhuangTai);
            gerenjianli.Text = HttpUtility.HtmlEncode(jlmodel.YX_Http);
            if (!string.IsNullOrEmpty(jlmodel.YX_FuJian))
            {
                try
                {
                    VelvilixConfig ConfigBLL = new VelvilixConfig();
                    // The link is the configured webUrl, a slash and the encoded attachment path,
                    // and it opens in a new window. If the config cannot be read, no link is
                    // shown.
                    jlfujian.Text = "<font color='red'>简历附件：</font><a href='" + ConfigBLL.GetBasicConfig().webUrl + "/" + HttpUtility.HtmlEncode(jlmodel.YX_FuJian) + "' target='_blank'><Font color='blue'>附件</font></a>";
                }
                catch { }
            }
        }
    }
}
