/*
 * Shows a job seeker's profile to a company user. Page_Load takes the seeker id from the UserId
 * query value and, on the first request only, BindData loads the YX_GeRenInfo record through the
 * BLL and copies its fields into labels, with contact details shown only when an enterprise user
 * id is in the session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.Common;
using ObriFen.BLL;
using ObriFen.Model;

namespace ObriFen.Web.User.Company
{
    public partial class ViewJobUser : System.Web.UI.Page
    {
        /// <summary>
        /// Seeker id from the query string; it stays empty when UserId is absent or empty.
        /// </summary>
        public string _userId = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request.QueryString["UserId"]))
            {
                _userId = Request.QueryString["UserId"].ToString();
            }
            else
            {
                alert.showAndGo("参数传递错误!", "JLShouC.aspx");
            }

            if (!Page.IsPostBack)
            {
                BindData(_userId);
            }
        }


        /// <summary>
        /// 显示求职者的个人信息
        /// </summary>
        /// <param name="_id"></param>
        public void BindData(string _id)
        {
            ObriFen.Model.YX_GeRenInfo model = new ObriFen.Model.YX_GeRenInfo();
            ObriFen.BLL.YX_GeRenInfo dal = new ObriFen.BLL.YX_GeRenInfo();

            // If GetModel throws, the empty model created above is kept, so the labels below show
            // that model's default values.
            try { model = dal.GetModel(_id); }
            catch { }
            // Name, contact type, ID document, mail and homepage are filled only for a signed-in
            // enterprise user; other visitors see just the remaining fields.
            if (Session["Enterprise_UserId"] != null)
            {
                username.Text = model.YX_Name;
                lianxi.Text = model.YX_LinkType;
                zhengjian.Text = model.YX_ZhenJianType + ":" + model.YX_ZhenJianCode;
                email.Text = model.YX_Mail;
                homepage.Text = model.YX_Http;
            }
            // A YX_Sex of 1 shows 男; any other value, including 0, shows 女.
            sex.Text = (model.YX_Sex == 1) ? "男" : "女";
            hyin.Text = model.YX_JieHun;
            // The parts are joined without zero padding, so month 3 and day 7 print as year-3-7.
            born.Text = model.YX_ShengRi.Year.ToString() + "-" + model.YX_ShengRi.Month.ToString() + "-" + model.YX_ShengRi.Day.ToString();
            guoji.Text = model.YX_GuoJi;
            mingc.Text = model.YX_MingZhu;
            qiuzhistatus.Text = model.YX_QiuZhiZhuangTai;
            ObriFen.BLL.Area bll = new ObriFen.BLL.Area();
            xueli.Text = model.YX_XueLi;
            // Graduation year and month are also unpadded, so month 6 prints as year-6.
            bydate.Text = model.YX_BiYeYear.ToString() + "-" + model.YX_BiYeYue.ToString();
            zzmm.Text = model.YX_ZhengZhiMao;
            addr.Text = model.YX_TongXinAddress;
            postcode.Text = model.YX_Postalcode;
        }
    }
}
