/*
 * Lets an admin view and edit one YX_Jianli row, chosen by the YX_ID request value. On the first
 * load it checks that the row exists, loads its model and copies each field into the form
 * controls, splitting "prov-city" strings into hidden fields. Button1_Click reads the controls and
 * the posted region and trade values back into a new model and keeps the stored owner id. It then
 * updates the row, shows a message and goes to JianliGuanLi.aspx. Addresses are written as
 * prov-city with a hyphen, the same form the load splits.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ObriFen.Web.admin.GeRenMange
{
    public partial class JianLiZhong : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
                // With no admin session, sends the request to the admin default page through
                // alert.RedirectUrl.
                if (Session["admin"] == null)
                {
                    Common.alert.RedirectUrl("../Default.aspx");
                }
                if (!IsPostBack)
                {
                    // The existence check passes SQL text built from the id to jl.Exists; isO
                    // stays false unless it reports a match.
                    BLL.YX_Jianli jl = new BLL.YX_Jianli();
                    bool isO=false;
                    try
                    {
                         // Convert.ToInt32 gives 0 for a missing YX_ID and throws for a
                         // non-numeric one; the throw is swallowed, isO stays false and the form
                         // is left empty.
                         string thestr = "select YX_UserID from YX_Jianli where YX_ID="+Convert.ToInt32(Request["YX_ID"]);
                        isO = jl.Exists(thestr);
                    }
                    catch
                    {
                    }
                    if (isO)
                    {
                        BLL.YX_Jianli jll = new BLL.YX_Jianli();

                        Model.YX_Jianli jlm=null;
                        try
                        {
                            // GetModel gets the same converted id that the existence check used.
                            jlm = jll.GetModel(Convert.ToInt32(Request["YX_ID"]));
                        }
                        catch
                        { }
                        TextBox1.Text = jlm.YX_Name;
                        // Sex 0 checks RadioButton2 and any other value checks RadioButton1;
                        // Button1_Click writes back 1 for RadioButton1 and 0 otherwise.
                        if (jlm.YX_Sex == 0)
                        {
                            this.RadioButton2.Checked = true;

                        }
                        else
                        {

                            this.RadioButton1.Checked = true;
                        }
                        this.DropDownList4.SelectedValue = jlm.YX_LinkTyPe1;
                        TextBox3.Text = jlm.YX_LianXiNeiRong1;
                        this.TextBox21.Text = (jlm.YX_GongZuoAge).ToString();
                        this.DropDownList13.SelectedValue = jlm.YX_LinkTyPe2;
                        TextBox8.Text = jlm.YX_LianXiNeiRong2;
                        this.DropDownList10.SelectedValue = jlm.YX_LinkTyPe3;

                        TextBox9.Text = jlm.YX_LianXiNeiRong3;
                        // Dates are shown with ToShortDateString in the server culture, and the
                        // save path parses them back with Convert.ToDateTime in that same culture.
                        TextBox2.Text = (jlm.YX_ShengRi).ToShortDateString();
                        DropDownList1.SelectedValue = jlm.YX_XueLi;
                        TextBox5.Text = jlm.YX_GuoJi;
                        TextBox22.Text = jlm.YX_MingZhu;
                        DropDownList5.SelectedValue = jlm.YX_QiuZhiZhuangTai;
                        // A stored flag of 0 clears CheckBox1 and any other value sets it,
                        // matching the 1 or 0 written on save.
                        if (jlm.YX_IsShowPic == 0)
                        {
                            CheckBox1.Checked = false;
                        }
                        else
                        {
                            CheckBox1.Checked = true;
                        }
                        // Graduation year, month and ID type are turned into strings to match
                        // against the list item values.
                        this.DropDownList6.SelectedValue = jlm.YX_BiYeYear.ToString();
                        this.DropDownList7.SelectedValue = jlm.YX_BiYeYue.ToString();
                        this.DropDownList31.SelectedValue = jlm.YX_ZhenJianType.ToString();

                        this.TextBox4.Text = jlm.YX_ZhenJianCode.ToString();
                        this.DropDownList8.SelectedValue = jlm.YX_JieHun.ToString();
                        this.DropDownList9.SelectedValue = jlm.YX_ZhengZhiMao.ToString();

                        try
                        {
                            // For "12-345", the province gets "12" and the city gets "345"; a
                            // value with no hyphen sets the province, then the missing index
                            // throws and the city hidden field keeps its prior value.
                            this.provBak.Value = jlm.YX_NowAddress.Split('-')[0];
                            this.cityBak.Value = jlm.YX_NowAddress.Split('-')[1];
                        }
                        catch
                        {
                        }

                        // An empty stored path shows the default image under images.
                        if (jlm.YX_Pic == "")
                        {
                            Image1.ImageUrl = "images/xiangxijieshao2_07.gif";
                        }
                        else
                        {
                            Image1.ImageUrl = jlm.YX_Pic.ToString();
                        }

                        try
                        {
                            this.prov1Bak.Value = jlm.YX_HuKouAddress.Split('-')[0];
                            this.city1Bak.Value = jlm.YX_HuKouAddress.Split('-')[1];
                        }
                        catch
                        {
                        }
                        TextBox6.Text = jlm.YX_Postalcode.ToString();
                        TextBox7.Text = jlm.YX_TongXinAddress.ToString();
                        TextBox20.Text = jlm.YX_Mail.ToString();


                        this.DropDownList13.SelectedValue = jlm.YX_LinkTyPe2.ToString();
                        TextBox8.Text = jlm.YX_LianXiNeiRong2.ToString();
                        this.DropDownList10.SelectedValue = jlm.YX_LinkTyPe3.ToString();
                        TextBox9.Text = jlm.YX_LianXiNeiRong3.ToString();
                        TextBox10.Text = jlm.YX_Http.ToString();
                        TextBox11.Text = jlm.YX_PingJia.ToString();

                        // The work type text picks a list index: 全职 gives 1, 兼职 gives 2 and 不限
                        // gives 3; other text leaves the list's default selection.
                        if (jlm.YX_GongZuoXingZhi == "全职")
                        { this.RadioButtonList1.SelectedIndex = 1; }
                        if (jlm.YX_GongZuoXingZhi == "兼职")
                        { this.RadioButtonList1.SelectedIndex = 2; }
                        if (jlm.YX_GongZuoXingZhi == "不限")
                        { this.RadioButtonList1.SelectedIndex = 3; }
                        this.tradeClassBak.Value = jlm.YX_GongZuohangye.ToString();
                        this.tradeClassSecBak.Value = jlm.YX_GongZuoZhiYe.ToString();
                        try
                        {
                            this.prov2Bak.Value = jlm.YX_GongZuoDiQu.Split('-')[0];
                            this.city2Bak.Value = jlm.YX_GongZuoDiQu.Split('-')[1];
                        }
                        catch
                        {
                        }
                        TextBox12.Text = jlm.YX_DaoGangShiJian.ToShortDateString();
                        DropDownList20.SelectedValue = jlm.YX_YueXing.ToString();
                        TextBox13.Text = jlm.YX_GongZuoJingLi.ToString();
                         
                        TextBox14.Text = jlm.YX_BiYeXueXiao;
                        this.TextBox15.Text = jlm.YX_StartXueXi;
                        // Both pairs share one try, so prov3 and city3 are set only when the
                        // work-area value splits into two parts.
                        try
                        {
                            this.prov2Bak.Value = jlm.YX_GongZuoDiQu.Split('-')[0];
                            this.city2Bak.Value = jlm.YX_GongZuoDiQu.Split('-')[1];
                            this.prov3Bak.Value = jlm.YX_ChengShi.Split('-')[0];
                            this.city3Bak.Value = jlm.YX_ChengShi.Split('-')[1];
                        }
                        catch
                        {
                        }
                        TextBox16.Text = jlm.YX_EndXueXi;
                        TextBox17.Text = jlm.YX_ZhuanYeName;
                        TextBox18.Text = jlm.YX_ZhuanYeMiaoShu;
                        DropDownList24.SelectedValue = jlm.YX_YuYan1;
                        DropDownList25.SelectedValue = jlm.YX_DengJi1;
                        DropDownList18.SelectedValue = jlm.YX_YuYan2;
                        DropDownList26.SelectedValue = jlm.YX_DengJi2;
                        DropDownList27.SelectedValue = jlm.YX_YuYan3;
                        this.DropDownList28.SelectedValue = jlm.YX_DengJi3;
                        this.DropDownList29.SelectedValue = jlm.YX_DengJiZong;
                        DropDownList30.SelectedValue = jlm.YX_YingYUKouYu;
                        TextBox19.Text = jlm.YX_MingCheng;
                    }
                }
         }

        #region
        private string Username = "";
        
        #endregion
        /// <summary>
        /// Builds a name from the current year, month, day, hour, minute and millisecond with no
        /// padding, so month 1 day 12 and month 11 day 2 both give 112 in that position; seconds
        /// are left out.
        /// </summary>
        public string sjname()
        {
            string rtnname = null;
            rtnname = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString() + System.DateTime.Now.TimeOfDay.Hours.ToString() + System.DateTime.Now.TimeOfDay.Minutes.ToString() + System.DateTime.Now.TimeOfDay.Milliseconds.ToString();
            return rtnname;
        }
        protected void Button1_Click(object sender, EventArgs e)
        { try
            {
            //web绑定model
                Model.YX_Jianli jl = new Model.YX_Jianli();
                // The picture path is carried over from the image shown on load; this method does
                // not change it.
                jl.YX_Pic = Image1.ImageUrl.ToString();
                // Free-text fields pass through WebUtility.InputText before storage, while list
                // and radio values are stored as selected.
                jl.YX_Name = WebUtility.InputText(TextBox1.Text);
                if (RadioButton1.Checked == true)
                {
                    jl.YX_Sex = 1;
                }
                else
                {
                    jl.YX_Sex = 0;
                }
                try
                {
                   // An unparseable birth date returns from the method with no save and no
                   // message; the default assigned first is never stored.
                   jl.YX_ShengRi = Convert.ToDateTime(TextBox2.Text);
                }
                catch 
                {
                    jl.YX_ShengRi = Convert.ToDateTime("1999-1-1");
                    return;
                }
               
                jl.YX_XueLi = DropDownList1.SelectedValue;
                jl.YX_GuoJi = WebUtility.InputText(TextBox5.Text);
                jl.YX_MingZhu = WebUtility.InputText(TextBox22.Text);
                jl.YX_QiuZhiZhuangTai = DropDownList5.SelectedValue;
                String province = Request["prov"];
                String cityId = Request["city"];
                // Region values come from the posted prov and city form fields, not from the
                // hidden fields set on load, and are joined with a hyphen so the load can split
                // them again.
                jl.YX_NowAddress = province + "-" + cityId;
                String proId = Request["prov1"];
                String cityId1 = Request["city1"];
                jl.YX_HuKouAddress = proId + "-" + cityId1;
                jl.YX_ZhenJianType = DropDownList31.SelectedValue;
                jl.YX_ZhenJianCode = WebUtility.InputText(TextBox4.Text);
                jl.YX_JieHun = DropDownList8.SelectedValue.ToString();
                // Graduation year and month must be integers; a failed conversion goes to the
                // outer catch and shows the save-failed alert.
                jl.YX_BiYeYear = Convert.ToInt32(DropDownList6.SelectedValue.ToString());
                jl.YX_BiYeYue = Convert.ToInt32(DropDownList7.SelectedValue.ToString());
                jl.YX_ZhengZhiMao = DropDownList9.SelectedValue.ToString();
                jl.YX_Mail = WebUtility.InputText(TextBox20.Text);
                jl.YX_LinkTyPe1 = DropDownList4.SelectedValue.ToString();
                jl.YX_LianXiNeiRong1 = WebUtility.InputText(TextBox3.Text);
               
                jl.YX_LinkTyPe2 = DropDownList13.SelectedValue.ToString();
                jl.YX_LianXiNeiRong2 = WebUtility.InputText(TextBox8.Text);
               
                jl.YX_LinkTyPe3 = DropDownList10.SelectedValue.ToString();
                jl.YX_LianXiNeiRong3 = WebUtility.InputText(TextBox9.Text);
                jl.YX_Postalcode = WebUtility.InputText(TextBox6.Text);
                jl.YX_Http = WebUtility.InputText(TextBox10.Text);
                if (CheckBox1.Checked == true)
                {
                    jl.YX_IsShowPic = 1;
                }
                else
                {
                    jl.YX_IsShowPic = 0;
                }
                jl.YX_PingJia = WebUtility.InputText(TextBox11.Text);
                jl.YX_MingCheng = WebUtility.InputText(TextBox19.Text);
                jl.YX_Hit = 0;
                jl.YX_JianLiType = 1;
                // YX_FuJian becomes the upload result only when a file name is given and the
                // result has no "error" text; otherwise it is set to an empty string.
                if (FileUpload1.PostedFile != null)
                {
                    string scFilePath = "";
                    if (FileUpload1.FileName != "")
                    {
                        String str = DBUtility.UploadFile.UploadPicFile(FileUpload1, "Upphoto", "YX_FuJian", 200);//返回一个路径，或是错误消息
                        if (str.IndexOf("error") == -1)
                        {
                            scFilePath = str;
                        }
                    }
                    jl.YX_FuJian = scFilePath;
                }
                jl.YX_YuYan1 = DropDownList24.SelectedValue.ToString();
                jl.YX_DengJi1 = DropDownList25.SelectedValue.ToString();
                jl.YX_YuYan2 = DropDownList18.SelectedValue.ToString();
                jl.YX_DengJi2 = DropDownList26.SelectedValue.ToString();
                jl.YX_YuYan3 = DropDownList27.SelectedValue.ToString();
                jl.YX_DengJi3 = DropDownList28.SelectedValue.ToString();
                jl.YX_DengJiZong = DropDownList29.SelectedValue.ToString();
                jl.YX_YingYUKouYu = DropDownList30.SelectedValue.ToString();
                
                
                
                jl.YX_BiYeXueXiao = WebUtility.InputText(TextBox14.Text);
                jl.YX_ZhuanYeName = WebUtility.InputText(TextBox17.Text);
               
                if (TextBox15.Text == null)
                {
                    jl.YX_StartXueXi = null;
                }
                else
                {
                    jl.YX_StartXueXi = WebUtility.InputText(TextBox15.Text);
                   
                }
                if (TextBox15.Text == null)
                {
                    jl.YX_EndXueXi = null;
                }
                else
                {
                    jl.YX_EndXueXi = WebUtility.InputText(TextBox16.Text);
                }
                String province2 = Request["prov2"];
                String cityId2 = Request["city2"];
                jl.YX_GongZuoDiQu = province2 + "-" + cityId2;
                
                // Trade and sub-trade are stored as the posted strings, without conversion.
                jl.YX_GongZuohangye = Request["tradeClass"];
                jl.YX_GongZuoZhiYe = Request["tradeClassSec"];
               
                
                String province3 = Request["prov3"];
                String cityId3 = Request["city3"];
                jl.YX_ChengShi = province3 + "-" + cityId3;
                
                jl.YX_ZhuanYeMiaoShu = WebUtility.InputText(TextBox18.Text);
                jl.YX_GongZuoJingLi = WebUtility.InputText(TextBox13.Text);
                
                jl.YX_YueXing = DropDownList20.SelectedValue.ToString();
                
                // The selected value is stored, while the load selects by index, so the two agree
                // only when the item values equal the work-type text.
                jl.YX_GongZuoXingZhi = RadioButtonList1.SelectedValue.ToString();
              
                try
                {
                    // A bad start date registers an alert script and returns, so nothing is saved.
                    jl.YX_DaoGangShiJian = Convert.ToDateTime(TextBox12.Text);
                }
                catch 
                {
                    // 这里写报JS错误信息的
                   ClientScript.RegisterStartupScript(GetType(), "error", "alert('到工时间有误')", true);
                   return;
                }

                jl.YX_TongXinAddress = WebUtility.InputText(TextBox7.Text);
           

                // The existing row is read again to copy its YX_UserID, so the update keeps the
                // owner.
                jl.YX_ID = Convert.ToInt32(Request["YX_ID"]);
                jl.YX_UserID = new BLL.YX_Jianli().GetModel(jl.YX_ID).YX_UserID;
                 // Work age must be an integer; otherwise the outer catch shows the save-failed
                 // alert.
                 jl.YX_GongZuoAge =Convert.ToInt32(TextBox21.Text);
               //调用更新方法
                 BLL.YX_Jianli jl_content = new BLL.YX_Jianli();
                 jl_content.Update(jl);

                 // common 里边的 alert类
         
               
                }
             catch
             {
                 // Any failure above registers the save-failed alert and returns before the
                 // redirect below.
                 ClientScript.RegisterStartupScript(GetType(), "error", "alert('保存失败！')", true);
                 return;
                }
            // Reached only when the try finished without returning or throwing.
            Common.alert.showAndGo("保存成功！", "JianliGuanLi.aspx");

        }
    }
}
