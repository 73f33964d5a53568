/*
 * Creates or edits a personal member's resume of the zhongwen type. Page_Load first guards the
 * request: without YX_ID it caps the user at five such resumes, and with YX_ID it checks that the
 * resume belongs to the user. On the first request it then handles an action=del attachment
 * removal, fills the form from the existing YX_Jianli or, for a new resume, prefills it from the
 * member's YX_GeRenInfo profile. Button1_Click maps the form back into a YX_Jianli, updating when
 * the id belongs to the user and adding otherwise.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.IO;
using ObriFen.Common;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.DBUtility;
using System.Drawing;
namespace ObriFen.Web.User.Person
{
    public partial class JianLiZhong : PageBase
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {

            // Without YX_ID the request is for a new resume, so only the per-user count is
            // checked.
            if (Request.QueryString["YX_ID"] == null)
            {
                ObriFen.BLL.YX_Jianli jianLi = new ObriFen.BLL.YX_Jianli();

                int count = jianLi.Count(int.Parse(userid), CommonEnum.JianLiType.zhongwen);


                // Five existing zhongwen resumes block a new one: the registered script alerts and
                // moves the browser to the list, and return skips all form binding. A count of 4
                // still opens the form.
                if (count >= 5)
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "CountOverflow", "alert('你的简历数量已经超出最高数，请删除错时简历在添加');location.href='JianLiLeiBiao.aspx'", true);
                    return;

                }


            }
            else
            {

                // The type value is formatted into the SQL text, while YX_ID and the user id go in
                // as parameters. A zero count means the id is unknown or belongs to another user.
                string strCount = string.Format("Select count(0) from YX_Jianli where YX_ID=@YX_ID and YX_UserID=@YX_UserID and YX_ComType={0}", (int)ObriFen.Common.CommonEnum.JianLiType.zhongwen);
                SqlParameter[] countParms = new SqlParameter[] { new SqlParameter("@YX_ID", Request.QueryString["YX_ID"]), new SqlParameter("@YX_UserID", userid) };

                // If the ownership query throws, the error is ignored and the page goes on
                // loading.
                try
                {
                    int i = Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strCount, countParms));

                    if (i < 1)
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "CountOverflow", "alert('你的参数错误');location.href='JianLiLeiBiao.aspx'", true);
                        return;
                    }
                }
                catch
                { }


            }
            if (!IsPostBack)
            {

                // Wires client-side handlers named checkDateTime and isNumber to the four date
                // boxes and the work-years box.
                TextBox2.Attributes.Add("onblur", "checkDateTime(this)");
                TextBox12.Attributes.Add("onblur", "checkDateTime(this)");
                TextBox15.Attributes.Add("onblur", "checkDateTime(this)");
                TextBox16.Attributes.Add("onblur", "checkDateTime(this)");
                TextBox21.Attributes.Add("onblur", "isNumber(this.value)");

                #region
                ObriFen.BLL.YX_Jianli jianLi = new ObriFen.BLL.YX_Jianli();

                bool isjl = false;

                string YX_ID = "";
                try
                {
                    // Exists receives a whole SQL statement here. Convert.ToInt32 keeps the id
                    // numeric and turns a missing YX_ID into 0. This check is by id only; the
                    // ownership test is the count query above.
                    YX_ID = "select * from YX_Jianli where YX_ID=" + Convert.ToInt32(Request["YX_ID"]);
                    isjl = jianLi.Exists(YX_ID);
                }
                catch { }

                if (isjl)
                {
                    // Deletion is triggered by action=del, and the file removed is the path stored
                    // on the resume, not the url query value.
                    if (Request["url"] != "" && Request["action"] == "del")
                    {
                        fileHelper fileh = new fileHelper();
                        try
                        {
                            ObriFen.BLL.YX_Jianli attachmentOwner = new ObriFen.BLL.YX_Jianli();
                            string storedAttachment = attachmentOwner.GetModel(Convert.ToInt32(Request["YX_ID"])).YX_FuJian;
                            if (!string.IsNullOrEmpty(storedAttachment))
                            {
                                // GetFullPath resolves any .. segments before the prefix test, and
                                // the separator appended to the folder keeps a sibling such as
                                // Appendix2 from matching. Only files inside the Appendix upload
                                // folder are deleted.
                                string attachmentPath = Path.GetFullPath(Server.MapPath("/" + storedAttachment));
                                string appendixDir = Path.GetFullPath(Server.MapPath("/Uploadpic/Person/Appendix")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                if (attachmentPath.StartsWith(appendixDir, StringComparison.OrdinalIgnoreCase))
                                {
                                    // The file is deleted first and the column cleared second,
                                    // both only after the folder test passes. Any exception skips
                                    // the rest and is ignored.
                                    fileh.Delete(attachmentPath);
                                    //删除发布简历的附件

                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Jianli set YX_FuJian='' where YX_ID=" + Convert.ToInt32(Request["YX_ID"]), null);
                                }
                            }


                        }
                        catch
                        { }
                    }

                    ObriFen.BLL.YX_Jianli jl = new ObriFen.BLL.YX_Jianli();
                    ObriFen.Model.YX_Jianli jlModel = new ObriFen.Model.YX_Jianli();

                    // If GetModel throws, the blank model created above stays in place.
                    try
                    {
                        jlModel = jl.GetModel(Convert.ToInt32(Request["YX_ID"]));

                    }
                    catch { }

                    TextBox1.Text = jlModel.YX_Name;

                    // YX_Sex 0 selects RadioButton2 and any other value selects RadioButton1,
                    // matching the 1 or 0 that Button1_Click writes.
                    if (jlModel.YX_Sex == 0)
                    {
                        this.RadioButton2.Checked = true;
                    }
                    else
                        this.RadioButton1.Checked = true;


                    this.DropDownList4.SelectedValue = jlModel.YX_LinkTyPe1;

                    this.TextBox3.Text = jlModel.YX_LianXiNeiRong1;
                    this.TextBox21.Text = jlModel.YX_GongZuoAge.ToString();
                    this.DropDownList13.SelectedValue = jlModel.YX_LinkTyPe2;
                    this.TextBox8.Text = jlModel.YX_LianXiNeiRong2;

                    this.DropDownList10.SelectedValue = jlModel.YX_LinkTyPe3;
                    this.TextBox9.Text = jlModel.YX_LianXiNeiRong3;



                    this.TextBox2.Text = jlModel.YX_ShengRi.ToShortDateString();
                    this.DropDownList1.SelectedValue = jlModel.YX_XueLi;
                    this.TextBox5.Text = jlModel.YX_GuoJi;//国籍
                    this.TextBox22.Text = jlModel.YX_MingZhu;//民族

                    this.DropDownList5.SelectedValue = jlModel.YX_QiuZhiZhuangTai;

                    if (jlModel.YX_IsShowPic == 0)
                    {
                        this.CheckBox1.Checked = false;
                    }
                    else
                        this.CheckBox1.Checked = true;

                    // An existing attachment path is kept in fujinabak and the upload control is
                    // hidden, so Button1_Click reuses the path instead of uploading a new file.
                    if (!string.IsNullOrEmpty(jlModel.YX_FuJian))
                    {
                        fujinabak.Text = jlModel.YX_FuJian;

                        FileUpload1.Visible = false;

                        fabuMsg.Visible = false;

                        VelvilixConfig yc = new VelvilixConfig();

                        // Builds a link to the file under the configured site URL, plus a delete
                        // link that reloads this page with action=del and the same YX_ID. That
                        // link is handled by the deletion branch above.
                        fujian.Text = "<font color='red'>你上传的简历附件：</font><a href='" + yc.GetBasicConfig().webUrl + "/" + jlModel.YX_FuJian.ToString() + "'  target='_blank'><Font color='blue'>附件</font></a>&nbsp;&nbsp;<a href='JianLiZhong.aspx?url=/" + jlModel.YX_FuJian.ToString() + "&action=del&YX_ID=" + Request["YX_ID"] + "' onclick='return isAlert(\"你确定要删除吗？\");'>删除</a>";
                    }
                    //毕业年月
                    this.DropDownList6.SelectedValue = jlModel.YX_BiYeYear.ToString();
                    this.DropDownList7.SelectedValue = jlModel.YX_BiYeYue.ToString();

                    this.DropDownList31.SelectedValue = jlModel.YX_ZhenJianType.ToString();
                    this.TextBox4.Text = jlModel.YX_ZhenJianCode.ToString();
                    this.DropDownList8.SelectedValue = jlModel.YX_JieHun.ToString();//婚姻状况
                    this.DropDownList9.SelectedValue = jlModel.YX_ZhengZhiMao.ToString();

                    string s = jlModel.YX_NowAddress;//所在地


                    // An empty stored picture falls back to the default image. Button1_Click saves
                    // Image1.ImageUrl back as YX_Pic, so that default path can end up stored.
                    if (jlModel.YX_Pic == "")
                    {
                        this.Image1.ImageUrl = "images/xiangxijieshao2_07.gif";
                    }
                    else
                        this.Image1.ImageUrl = jlModel.YX_Pic.ToString();

                    this.TextBox6.Text = jlModel.YX_Postalcode.ToString();


                    this.TextBox7.Text = jlModel.YX_TongXinAddress.ToString();

                    this.TextBox20.Text = jlModel.YX_Mail.ToString();
                    //联系方式
                    this.DropDownList13.SelectedValue = jlModel.YX_LinkTyPe2.ToString();
                    this.TextBox8.Text = jlModel.YX_LianXiNeiRong2.ToString();
                    this.DropDownList10.SelectedValue = jlModel.YX_LinkTyPe3.ToString();
                    this.TextBox9.Text = jlModel.YX_LianXiNeiRong3.ToString();
                    //主页
                    this.TextBox10.Text = jlModel.YX_Http.ToString();
                    //自我评价
                    this.TextBox11.Text = jlModel.YX_PingJia.ToString();

                    //工作性质
                    if (jlModel.YX_GongZuoXingZhi == "全职")
                    {
                        RadioButtonList1.SelectedIndex = 1;
                    }
                    if (jlModel.YX_GongZuoXingZhi == "兼职")
                    {
                        RadioButtonList1.SelectedIndex = 2;
                    }
                    if (jlModel.YX_GongZuoXingZhi == "不限")
                    {
                        RadioButtonList1.SelectedIndex = 3;
                    }

                    //隐藏框绑定行业行业
                    tradeClassBak.Value = jlModel.YX_GongZuohangye.ToString();
                    tradeClassSecBak.Value = jlModel.YX_GongZuoZhiYe.ToString();

                    this.TextBox12.Text = jlModel.YX_DaoGangShiJian.ToShortDateString();
                    this.DropDownList20.SelectedValue = jlModel.YX_YueXing.ToString();

                    this.TextBox13.Text = jlModel.YX_GongZuoJingLi.ToString();


                    this.TextBox14.Text = jlModel.YX_BiYeXueXiao;
                    this.TextBox15.Text = jlModel.YX_StartXueXi;
                    // Each stored place is province-hyphen-city text, so A-B splits into A and B.
                    // A value without a hyphen throws at index 1, and because all four pairs share
                    // one try, every pair after the failing one stays unset.
                    if ((jlModel.YX_NowAddress) != null)//所在省市
                    {
                        try
                        {
                            this.provBak.Value = jlModel.YX_NowAddress.Split('-')[0];
                            this.cityBak.Value = jlModel.YX_NowAddress.Split('-')[1];


                            this.prov1Bak.Value = jlModel.YX_HuKouAddress.Split('-')[0];
                            this.city1Bak.Value = jlModel.YX_HuKouAddress.Split('-')[1];


                            this.prov2Bak.Value = jlModel.YX_GongZuoDiQu.Split('-')[0];
                            this.city2Bak.Value = jlModel.YX_GongZuoDiQu.Split('-')[1];

                            this.prov3Bak.Value = jlModel.YX_ChengShi.Split('-')[0];
                            this.city3Bak.Value = jlModel.YX_ChengShi.Split('-')[1];
                        }
                        catch { }



                    }

                    this.TextBox16.Text = jlModel.YX_EndXueXi;
                    this.TextBox17.Text = jlModel.YX_ZhuanYeName;
                    this.TextBox18.Text = jlModel.YX_ZhuanYeMiaoShu;


                    DropDownList24.SelectedValue = jlModel.YX_YuYan1;
                    DropDownList25.SelectedValue = jlModel.YX_DengJi1;
                    DropDownList18.SelectedValue = jlModel.YX_YuYan2;
                    DropDownList26.SelectedValue = jlModel.YX_DengJi2;
                    DropDownList27.SelectedValue = jlModel.YX_YuYan3;
                    DropDownList28.SelectedValue = jlModel.YX_DengJi3;
                    DropDownList29.SelectedValue = jlModel.YX_DengJiZong;
                    DropDownList30.SelectedValue = jlModel.YX_YingYUKouYu;


                    this.TextBox19.Text = jlModel.YX_MingCheng;




                }
                else
                {
                    // No matching resume exists, so the form is prefilled from the member's
                    // personal profile.
                    ObriFen.BLL.YX_GeRenInfo ge = new ObriFen.BLL.YX_GeRenInfo();
                    ObriFen.Model.YX_GeRenInfo geModel = new ObriFen.Model.YX_GeRenInfo();

                    try
                    {
                        // A failed profile lookup leaves the blank profile model in place.
                        geModel = ge.GetModel(int.Parse(userid));

                    }
                    catch { }

                    TextBox1.Text = geModel.YX_Name;

                    if (geModel.YX_Sex == 0)
                    {
                        this.RadioButton2.Checked = true;
                    }
                    else
                        this.RadioButton1.Checked = true;
                    this.TextBox2.Text = geModel.YX_ShengRi.ToShortDateString();
                    this.DropDownList1.SelectedValue = geModel.YX_XueLi;
                    string s = geModel.YX_NowAddress;


                  
                    string LinkType = geModel.YX_LinkType;

                    // Only the first hyphen-separated piece of the link type is used: x-y selects
                    // x, and a value without a hyphen is used whole.
                    string[] typeArray = System.Text.RegularExpressions.Regex.Split(LinkType, "-", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    this.DropDownList4.SelectedValue = typeArray[0].ToString();




                    this.DropDownList5.SelectedValue = geModel.YX_QiuZhiZhuangTai;

                    if (geModel.YX_Photo == "")
                    {
                        this.Image1.ImageUrl = "images/xiangxijieshao2_07.gif";
                    }
                    else
                        this.Image1.ImageUrl = "../../../" + geModel.YX_Photo.ToString();
                    this.DropDownList6.SelectedValue = geModel.YX_BiYeYear.ToString();
                    this.DropDownList7.SelectedValue = geModel.YX_BiYeYue.ToString();

                    this.DropDownList31.SelectedValue = geModel.YX_ZhenJianType;
                    this.DropDownList8.SelectedValue = geModel.YX_JieHun;
                    this.TextBox4.Text = geModel.YX_ZhenJianCode;
                    this.TextBox5.Text = geModel.YX_GuoJi;

                    this.DropDownList9.SelectedValue = geModel.YX_ZhengZhiMao;

                    this.TextBox22.Text = geModel.YX_MingZhu;

                    // Only the current and household addresses are prefilled, and the work-region
                    // and city pairs stay empty for a new resume. A missing hyphen in the first
                    // address skips the second.
                    if ((geModel.YX_NowAddress != null))
                    {
                        try
                        {
                            this.provBak.Value = geModel.YX_NowAddress.Split('-')[0];
                            this.cityBak.Value = geModel.YX_NowAddress.Split('-')[1];


                            this.prov1Bak.Value = geModel.YX_HuKouAddress.Split('-')[0];
                            this.city1Bak.Value = geModel.YX_HuKouAddress.Split('-')[1];
                        }
                        catch { }
                    }


                    this.TextBox6.Text = geModel.YX_Postalcode;


                    this.TextBox7.Text = geModel.YX_TongXinAddress;

                    this.TextBox20.Text = geModel.YX_Mail;
                    //联系方式

                    this.TextBox10.Text = geModel.YX_Http;




                }
                #endregion
            }

        }
        /// <summary>
        /// Concatenates the current year, month, day, hour, minute and millisecond without padding
        /// or seconds, so month 1 with day 12 and month 11 with day 2 give the same digits 112 at
        /// that point.
        /// </summary>
        public string sjname()
        {
            string name = null;
            name = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString() + System.DateTime.Now.TimeOfDay.Hours.ToString() + System.DateTime.Now.TimeOfDay.Minutes.ToString() + System.DateTime.Now.TimeOfDay.Milliseconds.ToString();
            return name;
        }

        /// <summary>
        /// Maps every form control back into a YX_Jianli. Whether it updates or adds depends on
        /// whether the posted YX_ID belongs to the signed-in user.
        /// </summary>
        protected void Button1_Click(object sender, System.EventArgs e)
        {

            ObriFen.Model.YX_Jianli jlModel = new ObriFen.Model.YX_Jianli();
            // The picture saved is whatever Image1 showed, which includes the default image path.
            jlModel.YX_Pic = Image1.ImageUrl.ToString();
            jlModel.YX_Name = TextBox1.Text.ToString();
            if (this.RadioButton1.Checked)
            {
                jlModel.YX_Sex = 1;
            }
            else
                jlModel.YX_Sex = 0;

            DateTime shengRi;
            // The birthday must parse in the current culture; on failure nothing is saved and the
            // user returns to the edit page.
            if (!DateTime.TryParse(TextBox2.Text.ToString(), out shengRi))
            {
                alert.showAndGo("出生日期格式不正确！", "JianLiZhong.aspx?YX_ID=" + Request["YX_ID"]);
                return;
            }
            jlModel.YX_ShengRi = shengRi;

            jlModel.YX_XueLi = this.DropDownList1.SelectedValue.ToString();
            jlModel.YX_GuoJi = this.TextBox5.Text.ToString();
            jlModel.YX_MingZhu = this.TextBox22.Text.ToString(); ;

            jlModel.YX_QiuZhiZhuangTai = this.DropDownList5.SelectedValue.ToString();


            string p1 = Request["prov"];
            string c1 = Request["city"];
            // p1 and c1 are posted form values, joined in the province-hyphen-city form that
            // Page_Load splits when the resume is reloaded.
            jlModel.YX_NowAddress = p1 + "-" + c1;
            string p2 = Request["prov1"];
            string c2 = Request["city1"];
            jlModel.YX_HuKouAddress = p2 + "-" + c2;
            jlModel.YX_ZhenJianType = this.DropDownList31.SelectedValue.ToString();
            jlModel.YX_ZhenJianCode = this.TextBox4.Text.ToString();
            jlModel.YX_JieHun = this.DropDownList8.SelectedValue.ToString();
            // Non-numeric graduation values are ignored, and the model keeps its defaults for both
            // fields.
            try
            {
                jlModel.YX_BiYeYear = Convert.ToInt32(DropDownList6.SelectedValue.ToString());
                jlModel.YX_BiYeYue = Convert.ToInt32(DropDownList7.SelectedValue.ToString());
            }
            catch { }
            jlModel.YX_ZhengZhiMao = this.DropDownList9.SelectedValue.ToString();

            jlModel.YX_Mail = this.TextBox20.Text.ToString();
            jlModel.YX_LinkTyPe1 = this.DropDownList4.SelectedValue.ToString();
            jlModel.YX_LianXiNeiRong1 = this.TextBox3.Text.ToString();
            jlModel.YX_LinkTyPe2 = this.DropDownList13.SelectedValue.ToString();
            jlModel.YX_LianXiNeiRong2 = this.TextBox8.Text.ToString();
            jlModel.YX_LinkTyPe3 = this.DropDownList10.SelectedValue.ToString();
            jlModel.YX_LianXiNeiRong3 = this.TextBox9.Text.ToString();

            jlModel.YX_Postalcode = this.TextBox6.Text.ToString();
            jlModel.YX_Http = this.TextBox10.Text.ToString();
            // CheckBox1 sets YX_IsShowPic to 1 when ticked and 0 otherwise, which is the value
            // Page_Load reads to restore the box.
            if (CheckBox1.Checked)
            {
                jlModel.YX_IsShowPic = 1;
            }
            else
            {
                jlModel.YX_IsShowPic = 0;
            }
            jlModel.YX_PingJia = this.TextBox11.Text.ToString();
            jlModel.YX_MingCheng = this.TextBox19.Text.ToString();

            jlModel.YX_Hit = 0;
            jlModel.YX_JianLiType = 1;


            #region 上传附件
            // An attachment already shown by Page_Load is kept; otherwise a newly posted file is
            // uploaded.
            if (string.IsNullOrEmpty(fujinabak.Text))
            {
                if (FileUpload1.PostedFile != null)
                {


                    string strpic = "";
                    if (FileUpload1.FileName.ToString() != "")
                    {
                        // Uploads go to the Appendix folder, the same folder the delete branch in
                        // Page_Load accepts. A result containing error counts as a failure and
                        // leaves strpic empty.
                        string ssSg = UploadFile.UploadPicFile(FileUpload1, "/Uploadpic/Person/Appendix", "YX_FuJian", 200);
                        if (ssSg.IndexOf("error") == -1)
                        {
                            strpic = ssSg;
                        }
                        else
                        {
                            alert.showAndGo("上传失败！" + ssSg, "JianLiZhong.aspx?YX_ID=" + Request["YX_ID"]);
                        }

                    }

                    jlModel.YX_FuJian = strpic;
                }
            }
            else
            {
                jlModel.YX_FuJian = fujinabak.Text;
            }
            #endregion
            //语言种类1

            jlModel.YX_YuYan1 = DropDownList24.SelectedValue.ToString();
            jlModel.YX_DengJi1 = DropDownList25.SelectedValue.ToString();
            jlModel.YX_YuYan2 = DropDownList18.SelectedValue.ToString();
            jlModel.YX_DengJi2 = DropDownList26.SelectedValue.ToString();
            jlModel.YX_YuYan3 = DropDownList27.SelectedValue.ToString();
            jlModel.YX_DengJi3 = DropDownList28.SelectedValue.ToString();

            jlModel.YX_DengJiZong = DropDownList29.SelectedValue.ToString();

            jlModel.YX_YingYUKouYu = DropDownList30.SelectedValue.ToString();



            jlModel.YX_BiYeXueXiao = TextBox14.Text.ToString();
            jlModel.YX_ZhuanYeName = TextBox17.Text.ToString();
            if (TextBox15.Text == null)
            {
                jlModel.YX_StartXueXi = null;
            }
            else
                jlModel.YX_StartXueXi = TextBox15.Text.ToString();
            if (TextBox15.Text == null)
            {
                jlModel.YX_EndXueXi = null;
            }
            else
                jlModel.YX_EndXueXi = TextBox16.Text.ToString();

            string prov_2 = Request["prov2"];
            string city_2 = Request["city2"];

            // The work region is stored in the same province-hyphen-city form.
            jlModel.YX_GongZuoDiQu = prov_2 + "-" + city_2;


            jlModel.YX_GongZuohangye = Request["tradeClass"];//行业
            jlModel.YX_GongZuoZhiYe = Request["tradeClassSec"];//职业

            string prov_3 = Request["prov3"];
            string city_3 = Request["city3"];

            jlModel.YX_ChengShi = prov_3 + "-" + city_3;



            jlModel.YX_ZhuanYeMiaoShu = TextBox18.Text.ToString();

            jlModel.YX_GongZuoJingLi = TextBox13.Text.ToString();
            jlModel.YX_YueXing = DropDownList20.SelectedValue.ToString();
            jlModel.YX_GongZuoXingZhi = RadioButtonList1.SelectedValue.ToString();
            try
            {
                // An unparsable start-of-work date is ignored, and the model keeps its default
                // value.
                jlModel.YX_DaoGangShiJian = Convert.ToDateTime(TextBox12.Text.ToString());
            }
            catch { }

            jlModel.YX_TongXinAddress = this.TextBox7.Text.ToString();

            try
            {
                // A missing YX_ID converts to 0, and a non-numeric one throws and is ignored.
                jlModel.YX_ID = Convert.ToInt32(Request["YX_ID"]);
            }
            catch { }


            // Empty work years are saved as 0; any other text goes through Convert.ToInt32.
            if (!string.IsNullOrEmpty(TextBox21.Text))
            {
                jlModel.YX_GongZuoAge = Convert.ToInt32(TextBox21.Text.ToString());
            }
            else
            {
                jlModel.YX_GongZuoAge = 0;
            }

            ObriFen.BLL.YX_Jianli bjl = new ObriFen.BLL.YX_Jianli();


            string strYX_ID = "";

            if (!string.IsNullOrEmpty(Request["YX_ID"]))
            {
                // The existence query ties the id to the signed-in user, so another user's YX_ID
                // takes the add path instead of updating that user's row.
                strYX_ID = "select YX_ID from YX_Jianli where YX_ID=" + Convert.ToInt32(Request["YX_ID"]) + " and YX_UserID=" + Convert.ToInt32(userid);
            }
            else
            {
                // Without YX_ID the query asks for YX_ID 0, so the add path is taken unless a row
                // with that id exists.
                strYX_ID = "select YX_ID from YX_Jianli where YX_ID=0";
            }


            // The owner and the resume type are set from the signed-in user and the zhongwen type,
            // whatever the form holds.
            jlModel.YX_UserID = Convert.ToInt32(userid);

            jlModel.YX_ComType = (int)ObriFen.Common.CommonEnum.JianLiType.zhongwen;


            if (bjl.Exists(strYX_ID))
            {
                try
                {
                    // An update failure returns to the edit page, and return keeps the success
                    // message from following.
                    bjl.Update(jlModel);
                }
                catch
                {
                    alert.showAndGo("修改失败！", "JianLiZhong.aspx?YX_ID=" + Request["YX_ID"]);
                    return;
                }
                alert.showAndGo("修改成功！", "JianLiZhong.aspx?YX_ID=" + Request["YX_ID"]);
            }
            else
            {
                try
                {
                    // A new resume returns to the list page on both success and failure, each with
                    // its own message.
                    bjl.Add(jlModel);
                }
                catch
                {
                    alert.showAndGo("添加失败！", "JianLiLeiBiao.aspx");
                    return;
                }
                alert.showAndGo("添加成功！ ", "JianLiLeiBiao.aspx");
            }
        }
    }
}
