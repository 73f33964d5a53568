/*
 * Shows one person's profile read-only. Page_Load takes the UserId query value, and on the first
 * load BindData fetches the record through YX_GeRenInfo.GetModel. It writes each field to a label
 * and turns area IDs into names with Area.ShowAreaName.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class ViewJobUser : System.Web.UI.Page
    {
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
            if (!this.Page.IsPostBack)
            {
                BindData(_userId);
            }
        }

        public void BindData(string _id)
        {
            ObriFen.BLL.YX_GeRenInfo bllE = new ObriFen.BLL.YX_GeRenInfo();
            ObriFen.Model.YX_GeRenInfo modE = bllE.GetModel(_id);
            username.Text=modE.YX_Name;
            // Sex code 1 shows as male; any other value shows as female.
            sex.Text = modE.YX_Sex == 1 ? "男" : "女";
            hyin.Text = modE.YX_JieHun;
            // Month and day are not zero-padded, so single-digit parts print as one digit.
            born.Text =modE.YX_ShengRi.Year.ToString()+"-"+modE.YX_ShengRi.Month.ToString()+"-"+modE.YX_ShengRi.Day.ToString();
            guoji.Text = modE.YX_GuoJi;
            mingc.Text = modE.YX_MingZhu;
            qiuzhistatus.Text = modE.YX_QiuZhiZhuangTai;
            ObriFen.BLL.Area bll = new ObriFen.BLL.Area();
            // Addresses are stored as province ID, hyphen, city ID. Appending a hyphen before
            // splitting guarantees that index 1 exists: "12" becomes "12-" and gives an empty city
            // ID, while "12-34" gives "34".
            nowarea.Text = bll.ShowAreaName(modE.YX_NowAddress.Split('-')[0], "prov") + "-" + bll.ShowAreaName((modE.YX_NowAddress + "-").Split('-')[1], "city");
            hukouarea.Text = bll.ShowAreaName(modE.YX_HuKouAddress.Split('-')[0], "prov") + "-" + bll.ShowAreaName((modE.YX_HuKouAddress + "-").Split('-')[1], "city");
            zhengjian.Text = modE.YX_ZhenJianType + ":" + modE.YX_ZhenJianCode;
            xueli.Text = modE.YX_XueLi;
            // Graduation shows as year, hyphen, month.
            bydate.Text = modE.YX_BiYeYear.ToString() + "-" + modE.YX_BiYeYue.ToString();
            zzmm.Text = modE.YX_ZhengZhiMao;
            lianxi.Text = modE.YX_LinkType;
            addr.Text =modE.YX_TongXinAddress;
            postcode.Text = modE.YX_Postalcode;
            homepage.Text = modE.YX_Http;
        }
    }
}
