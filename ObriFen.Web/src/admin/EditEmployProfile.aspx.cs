/*
 * Admin page for editing one resume record, chosen by the YX_ID query value. On first load,
 * Page_Load copies the model's fields into the form and splits each stored "province-city" value
 * into a pair of *Bak controls. Button1_Click reads the form, plus the raw posted prov/city and
 * tradeClass fields, into a new model. It joins those pairs with '-' again and passes the model to
 * UpdateProfile. A positive update result reloads the page for the same id, and any exception
 * while building or saving is shown in a browser alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using ObriFen.DBUtility;
using System.Data.SqlClient;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class EditEmployProfile : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (!IsPostBack)
            {
                BLL.YX_Jianli bll = new BLL.YX_Jianli();
                BLL.YX_Jianli jlbll = new BLL.YX_Jianli();
                // Convert.ToInt32 turns a missing YX_ID into 0.
                ObriFen.Model.YX_Jianli model = jlbll.GetModel(Convert.ToInt32(Request.QueryString["YX_ID"]));
                this.TextBox1.Text = model.YX_Name;
                // Sex 0 checks RadioButton2 and any other value checks RadioButton1; Button1_Click
                // maps RadioButton1 back to 1 and everything else to 0.
                if (model.YX_Sex==0)
                {
                    this.RadioButton2.Checked = true;
                }
                else
                {
                    this.RadioButton1.Checked = true; 
                }
               
                // Each SelectedValue assigned below has to match the value of an item already in
                // that list.
                this.DropDownList4.SelectedValue = model.YX_LinkTyPe1;
                this.TextBox3.Text = model.YX_LianXiNeiRong1;

               

                this.TextBox21.Text = model.YX_GongZuoAge.ToString();


                this.DropDownList13.SelectedValue =model.YX_LinkTyPe2;
                this.TextBox8.Text = model.YX_LianXiNeiRong2;
                this.DropDownList10.SelectedValue =model.YX_LinkTyPe3;
                this.TextBox9.Text = model.YX_LianXiNeiRong3;
                
                // ToShortDateString uses the current culture, and Button1_Click parses the text
                // back with DateTime.Parse under the same culture.
                this.TextBox2.Text =Convert.ToDateTime(model.YX_ShengRi).ToShortDateString();

                this.DropDownList1.SelectedValue=model.YX_XueLi;
                this.TextBox5.Text = model.YX_GuoJi;
                this.TextBox22.Text = model.YX_MingZhu;


                this.DropDownList5.SelectedValue = model.YX_QiuZhiZhuangTai;
                this.DropDownList6.SelectedValue = model.YX_BiYeYear.ToString();
                this.DropDownList7.SelectedValue = model.YX_BiYeYue.ToString();
                this.DropDownList31.SelectedValue = model.YX_ZhenJianType.ToString();
                this.TextBox4.Text = model.YX_ZhenJianCode.ToString();
                this.DropDownList8.SelectedValue = model.YX_JieHun.ToString();
                this.DropDownList9.SelectedValue = model.YX_ZhengZhiMao.ToString();

                // Stored addresses have the form "prov-city", so "A-B" puts A in provBak and B in
                // cityBak; a value with no '-' splits into one element, and index [1] throws.
                // HuKou, GongZuoDiQu and ChengShi use the same layout, and Button1_Click reads
                // them back from prov1/city1, prov2/city2 and prov3/city3.
                provBak.Value = model.YX_NowAddress.Split('-')[0];
                cityBak.Value = model.YX_NowAddress.Split('-')[1];

                prov1Bak.Value = model.YX_HuKouAddress.Split('-')[0];
                city1Bak.Value = model.YX_HuKouAddress.Split('-')[1];
                this.TextBox6.Text =model.YX_Postalcode.ToString();
                this.TextBox7.Text=model.YX_TongXinAddress.ToString();
                this.TextBox20.Text = model.YX_Mail.ToString();
                this.DropDownList13.SelectedValue = model.YX_LinkTyPe2.ToString();
                this.TextBox8.Text =model.YX_LianXiNeiRong2.ToString();
                this.DropDownList10.SelectedValue = model.YX_LinkTyPe3.ToString();
                this.TextBox9.Text = model.YX_LianXiNeiRong3.ToString();
                this.TextBox10.Text = model.YX_Http.ToString();
                this.TextBox11.Text=model.YX_PingJia.ToString();

                // Maps the stored work-type text to list positions 1, 2 and 3; any other text
                // leaves the list's default selection, and position 0 is never chosen here.
                if (model.YX_GongZuoXingZhi == "全职")
                {
                    this.RadioButtonList1.SelectedIndex = 1;
                }
                if (model.YX_GongZuoXingZhi == "兼职")
                {
                    this.RadioButtonList1.SelectedIndex = 2;
                }
                if (model.YX_GongZuoXingZhi == "不限")
                {
                    this.RadioButtonList1.SelectedIndex = 3;
                }
                // These hold the stored trade and occupation; the save reads them back from the
                // posted tradeClass and tradeClassSec fields.
                this.tradeClassBak.Value = model.YX_GongZuohangye.ToString();
                this.tradeClassSecBak.Value = model.YX_GongZuoZhiYe.ToString();


                prov2Bak.Value = model.YX_GongZuoDiQu.Split('-')[0];
                city2Bak.Value = model.YX_GongZuoDiQu.Split('-')[1];

                this.TextBox12.Text = Convert.ToDateTime(model.YX_DaoGangShiJian).ToShortDateString();
                this.DropDownList20.SelectedValue = model.YX_YueXing.ToString();
                this.TextBox13.Text = model.YX_GongZuoJingLi.ToString();
                this.TextBox14.Text = model.YX_BiYeXueXiao;
                this.TextBox15.Text = model.YX_StartXueXi;

                prov2Bak.Value = model.YX_GongZuoDiQu.Split('-')[0];
                city2Bak.Value = model.YX_GongZuoDiQu.Split('-')[1];

                this.TextBox16.Text = model.YX_EndXueXi;
                this.TextBox17.Text = model.YX_ZhuanYeName;

                prov3Bak.Value = model.YX_ChengShi.Split('-')[0];
                city3Bak.Value = model.YX_ChengShi.Split('-')[1];
                this.TextBox18.Text=model.YX_ZhuanYeMiaoShu;
                this.DropDownList24.SelectedValue=model.YX_YuYan1;
                this.DropDownList25.SelectedValue=model.YX_DengJi1;

                this.DropDownList18.SelectedValue=model.YX_YuYan2;
                this.DropDownList26.SelectedValue=model.YX_DengJi2;

                this.DropDownList27.SelectedValue=model.YX_YuYan3;
                this.DropDownList28.SelectedValue=model.YX_DengJi3;
                this.DropDownList29.SelectedValue=model.YX_DengJiZong;

                this.DropDownList30.SelectedValue = model.YX_YingYUKouYu;

                this.TextBox19.Text = model.YX_MingCheng;
            }

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Builds a fresh model from the form rather than reloading the stored record, so any
            // field not set here keeps the model's default.
            ObriFen.Model.YX_Jianli model = new ObriFen.Model.YX_Jianli();
            model.YX_Name = this.TextBox1.Text.ToString();
            if (this.RadioButton1.Checked == true)
            {
                model.YX_Sex = 1;
            }
            else
            {
                model.YX_Sex = 0;
            }
          
            // An unparsable birthday sets 1999-1-1 and then returns, so nothing is saved and no
            // message is shown.
            try
            {
                model.YX_ShengRi = DateTime.Parse(this.TextBox2.Text.ToString());
            }
            catch
            {
                model.YX_ShengRi = Convert.ToDateTime("1999-1-1");
                return;
            }
            // Everything from here to the update runs inside one try block, so the first parse or
            // conversion failure skips the save and ends in the alert below.
            try
            {
                model.YX_XueLi = this.DropDownList1.SelectedValue.ToString();
                model.YX_GuoJi = WebUtility.InputText(TextBox5.Text);
                model.YX_MingZhu = WebUtility.InputText(TextBox22.Text);
                model.YX_QiuZhiZhuangTai = this.DropDownList5.SelectedValue.ToString();
                // prov and city come from raw posted fields; prov=A with city=B stores "A-B", and
                // missing fields give "-".
                string Prov = Request["prov"];
                string city = Request["city"];
                model.YX_NowAddress = Prov + "-" + city;
                string Prov1 = Request["prov1"];
                string city1 = Request["city1"];
                model.YX_HuKouAddress = Prov1 + "-" + city1;
                
                model.YX_ZhenJianType = this.DropDownList31.SelectedValue.ToString();
                model.YX_ZhenJianCode = WebUtility.InputText(TextBox4.Text);
                model.YX_JieHun = this.DropDownList8.SelectedValue.ToString();

                model.YX_BiYeYear = Convert.ToInt32(this.DropDownList6.SelectedValue.ToString());
                model.YX_BiYeYue = Convert.ToInt32(this.DropDownList7.SelectedValue.ToString());

                model.YX_ZhengZhiMao = this.DropDownList9.SelectedValue.ToString();
                model.YX_Mail =WebUtility.InputText(TextBox20.Text);
                model.YX_LinkTyPe1 = this.DropDownList4.SelectedValue.ToString();
                model.YX_LianXiNeiRong1 = WebUtility.InputText(TextBox3.Text);
                model.YX_LinkTyPe2 = this.DropDownList13.SelectedValue.ToString();

                model.YX_LianXiNeiRong2 = WebUtility.InputText(TextBox8.Text);
                model.YX_LinkTyPe3 = this.DropDownList10.SelectedValue.ToString();
                model.YX_LianXiNeiRong3 = WebUtility.InputText(TextBox9.Text);
                model.YX_Postalcode = this.TextBox6.Text;
                model.YX_Http = WebUtility.InputText(TextBox10.Text);
                model.YX_PingJia = WebUtility.InputText(TextBox11.Text);
                model.YX_MingCheng = WebUtility.InputText(TextBox19.Text);

                // Hit count 0, IsShiYong 0 and JianLiType 1 are set on the model on every save.
                model.YX_Hit = 0;
                model.YX_IsShiYong = 0;
                model.YX_JianLiType = 1;
                // When a posted file has a non-empty name, UploadPicFile stores it; a returned
                // path containing "error" leaves ImgPath empty. With an empty file name, YX_FuJian
                // is also set to "", and it is left unset only when PostedFile is null.
                if (FileUpload1.PostedFile != null)
                {
                    string ImgPath = "";
                    if (FileUpload1.FileName.ToString() != "")
                    {
                        string objPath = DBUtility.UploadFile.UploadPicFile(FileUpload1, "Upphoto", "YX_FuJian" ,200);
                        if (objPath.IndexOf("error") == -1)
                        {
                            ImgPath = objPath;
                        }
                    }
                    model.YX_FuJian = ImgPath;
                }
                model.YX_YuYan1 = this.DropDownList24.SelectedValue.ToString();
                model.YX_DengJi1 = this.DropDownList25.SelectedValue.ToString();
                model.YX_YuYan2 = this.DropDownList18.SelectedValue.ToString();

                model.YX_DengJi2 = this.DropDownList26.SelectedValue.ToString();
                model.YX_YuYan3 = this.DropDownList27.SelectedValue.ToString();
                model.YX_DengJi3 = this.DropDownList28.SelectedValue.ToString();
                model.YX_DengJiZong = this.DropDownList29.SelectedValue.ToString();
                model.YX_YingYUKouYu = this.DropDownList30.SelectedValue.ToString();

                model.YX_BiYeXueXiao = WebUtility.InputText(this.TextBox14.Text);

                model.YX_ZhuanYeName = WebUtility.InputText(TextBox17.Text);
                if(TextBox15.Text==null)
                {
                    model.YX_StartXueXi=null;
                }
                else
                {
                    model.YX_StartXueXi=WebUtility.InputText(this.TextBox15.Text);
                }

                if(TextBox15.Text==null)
                {
                    model.YX_EndXueXi=null;
                }
                else
                {
                    model.YX_EndXueXi=WebUtility.InputText(this.TextBox16.Text);
                }
               
                string prov2 = Request["prov2"];
                string city2 = Request["city2"];
                model.YX_GongZuoDiQu = prov2 + "-" + city2;

                model.YX_GongZuohangye = Request["tradeClass"];
                model.YX_GongZuoZhiYe = Request["tradeClassSec"];
                

                string prov3 = Request["prov3"];
                string city3 = Request["city3"];
                model.YX_ChengShi = prov3 + "-" + city3;
                model.YX_ZhuanYeMiaoShu=WebUtility.InputText(this.TextBox18.Text);

                model.YX_GongZuoJingLi = WebUtility.InputText(this.TextBox13.Text);
                model.YX_YueXing = this.DropDownList20.SelectedValue.ToString();
                model.YX_GongZuoXingZhi = this.RadioButtonList1.SelectedValue.ToString();
                // Empty or non-date text makes Convert.ToDateTime throw, and non-numeric text in
                // TextBox21 does the same at the GongZuoAge line; both end in the alert.
                model.YX_DaoGangShiJian = Convert.ToDateTime(this.TextBox12.Text);
                model.YX_TongXinAddress = WebUtility.InputText(this.TextBox7.Text);
                // The id comes from the request, so the record updated is the one named by YX_ID
                // when the page was opened.
                model.YX_ID = Convert.ToInt32(Request["YX_ID"]);
                model.YX_GongZuoAge = Convert.ToInt32(TextBox21.Text);
                BLL.YX_Jianli bll = new BLL.YX_Jianli();
                int n = bll.UpdateProfile(model);
                // Only a positive result reloads the page for the same id, which shows the stored
                // values again; 0 or less leaves the posted form as it is.
                if (n > 0)
                {
                    Response.Redirect("EditEmployProfile.aspx?YX_ID=" + Request.QueryString["YX_ID"]);
                }
            }
            catch (Exception exp)
            {
                // Escapes the exception text for a single-quoted JavaScript string. Backslashes
                // are doubled first so that the backslashes added next are not doubled again. For
                // example, a'b, a newline, then c becomes a\'b\nc, which the alert shows as a'b
                // and c on two lines.
                string message = exp.ToString().Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "").Replace("\n", "\\n");
                // The true flag makes ASP.NET wrap the call in script tags, so the alert runs when
                // the page loads.
                ClientScript.RegisterStartupScript(this.GetType(), "Error", "alert('" + message + "')", true);
            }
        }
    }
}
