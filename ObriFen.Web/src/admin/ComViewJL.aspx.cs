/*
 * Shows one résumé record read-only to an administrator. Page_Load checks for an admin session,
 * takes the record id from the JL_ID query string and, on the first request only, passes it to
 * BindData. BindData loads the résumé through the business layer and loads the owner's
 * personal-info record to get the photo. It then turns stored area and trade codes into display
 * names before filling the page's labels.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ObriFen.Web.admin
{
    public partial class ComViewJL : System.Web.UI.Page
    {
        #region 变量
        /// <summary>
        /// Holds the raw JL_ID query value; it stays empty when the parameter is missing.
        /// </summary>
        public string _JL_ID = "";
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            if(Session["admin"]==null)
            {
                Common.alert.RedirectUrl("Default.aspx");
            }
            //传入的参数判断
            if (!string.IsNullOrEmpty(Request.QueryString["JL_ID"]))
            {
                _JL_ID = Request.QueryString["JL_ID"].ToString();
            }
            else
            {
                Common.alert.showAndGo("参数传递错误!", "ComJLManage.aspx");
            }
            // BindData runs only on the first request, not on postbacks.
            if (!this.Page.IsPostBack)
            { 
                //绑定
                BindData(_JL_ID);
            }
        }


        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="_jlId"></param>
        public void BindData(string _jlId)
        {
            ObriFen.Model.YX_Jianli j = new ObriFen.Model.YX_Jianli();
            ObriFen.BLL.YX_Jianli jl = new ObriFen.BLL.YX_Jianli();
            // Convert.ToInt32 throws FormatException if the id is not a whole number.
            j = jl.GetModel(Convert.ToInt32(_jlId));
            
            userName.Text = j.YX_Name;
            jlName.Text = j.YX_MingCheng;
            zhuanye.Text = j.YX_ZhuanYeLeiBie;
            xueli.Text = j.YX_XueLi;
            //地区
            ObriFen.BLL.Area arc = new ObriFen.BLL.Area();
            mc.Text = j.YX_MingZhu;
            //图片
            ObriFen.Model.YX_GeRenInfo geren = new ObriFen.Model.YX_GeRenInfo();
            ObriFen.BLL.YX_GeRenInfo biz = new ObriFen.BLL.YX_GeRenInfo();
            // The photo comes from the personal-info record keyed by the résumé's YX_UserID, not
            // from the résumé itself.
            geren = biz.GetModel(j.YX_UserID);
            string _photo = geren.YX_Photo;
            if (!string.IsNullOrEmpty(_photo))
            {
                // The stored photo path is prefixed with "../../", so the browser resolves it two
                // folders above this page's URL.
                tupian.Text = "<img src=../../" + _photo + " border='0'>";
            }
            else
                tupian.Text = "<font color='gray'>暂无图片</font>";            
            ObriFen.BLL.Trade_Class trClass = new ObriFen.BLL.Trade_Class();
            // Only a value of 1 shows 男; any other value shows 女.
            sex.Text = j.YX_Sex == 1 ? "男" : "女";
            born.Text = Convert.ToDateTime(j.YX_ShengRi).ToShortDateString();
            //现住地址
            try
            {
                // Address fields are stored as a province code and a city code joined by '-'; for
                // example "12-34" becomes ShowAreaName("12","prov") + "-" +
                // ShowAreaName("34","city"). If a value is null or has no '-', the lookup throws
                // and the empty catch swallows it. This label and every later label in the try
                // block then stay unset.
                diqu.Text = arc.ShowAreaName(j.YX_NowAddress.Split('-')[0], "prov") + "-" + arc.ShowAreaName(j.YX_NowAddress.Split('-')[1], "city");
                //户口地址
                hukou.Text = arc.ShowAreaName(j.YX_HuKouAddress.Split('-')[0], "prov") + "-" + arc.ShowAreaName(j.YX_HuKouAddress.Split('-')[1], "city");


                // The second argument selects the class kind: "2" is used for the desired
                // industry, "1" for the desired occupation below.
                qwhy.Text = trClass.ShowTradeClassName(j.YX_GongZuohangye, "2");

                //期望职业
                qwzy.Text = trClass.ShowTradeClassName(j.YX_GongZuoZhiYe, "1");

                //期望地区
                qwdq.Text = arc.ShowAreaName(j.YX_GongZuoDiQu.Split('-')[0], "prov") + "-" + arc.ShowAreaName(j.YX_GongZuoDiQu.Split('-')[1], "city");
            
            }
             catch
            {  
            }
            //政治面貌
            zzmm.Text = j.YX_ZhengZhiMao;
            //联系方式
            contact.Text = j.YX_LinkTyPe1 + "&nbsp;" + j.YX_LinkTyPe2 + "&nbsp;" + j.YX_LinkTyPe3;
            //电子邮箱
            email.Text = j.YX_Mail;
            //个人评价
            ownpinjia.Text = j.YX_PingJia;
            //工作经历
            jinli.Text = j.YX_GongZuoJingLi;
            //专业描述
            eduDes.Text = j.YX_ZhuanYeMiaoShu;
            //期望入职
            qwdgdate.Text = Convert.ToDateTime(j.YX_DaoGangShiJian).ToShortDateString();
            //期望月薪
            qwyx.Text = j.YX_YueXing;
            //毕业院校
            studysch.Text = j.YX_BiYeXueXiao;
            //专业类别
            studylb.Text = j.YX_ZhuanYeLeiBie;
            //开始学习
            studystart.Text = j.YX_StartXueXi;
            //结束学习
            studyend.Text = j.YX_EndXueXi;
            //专业名称
            studyzy.Text = j.YX_ZhuanYeName;
            //等级
            studyEn.Text = j.YX_DengJiZong;
            //口语等级
            studyEnk.Text = j.YX_YingYUKouYu;
            //求职状态
            qzstatus.Text = j.YX_QiuZhiZhuangTai;
            //个人简历
            gerenjianli.Text = j.YX_Http;


        }
    }
}
