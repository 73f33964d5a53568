/*
 * Lets an organisation member whose role list contains 2 create a resume. PageBase supplies
 * userid, usertype and userrole from the login cookie. Page_Load turns away members without that
 * role and looks up the organisation name. Button1_Click reads every form control and the posted
 * select values into a YX_Jianli model and inserts it through the BLL. A bad birthday, bad
 * work-years input or a failed add sends the user back to this page with the YX_ID query value
 * carried along, and a successful add goes to JianLiLeiBiao.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.DBUtility;
using ObriFen.Common;
namespace ObriFen.Web.User.Organization
{
    public partial class JianLiZhong : PageBase
    {
        /// <summary>
        /// Organisation name for the page; it stays empty on postbacks and whenever the lookup
        /// fails.
        /// </summary>
        public string CurrentName = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            #region 是否可
            // userrole is the pipe-delimited RoleList loaded by PageBase, and the delimiters are
            // part of the search, so "|1|2|" passes while "|12|" does not.
            if (this.userrole.Contains("|2|") == false)
            {
                Response.Redirect("Admin_Index.aspx");
            }
            #endregion
            if (!IsPostBack)
            {
                try
                {
                    // Any failure here, such as a non-numeric userid or a missing record, is
                    // ignored and leaves CurrentName empty.
                    CurrentName = new ObriFen.BLL.InterRegInfo().GetAllOrganInfo(int.Parse(this.userid), 1).yx_InterName;
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Concatenates the current year, month, day, hour, minute and millisecond with no
        /// separators or padding and without seconds, so month 1 with day 12 and month 11 with day
        /// 2 both produce the digits 112 at that point.
        /// </summary>
        public string sjname()
        {
            string str = null;
            try
            {
                str = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString() + System.DateTime.Now.TimeOfDay.Hours.ToString() + System.DateTime.Now.TimeOfDay.Minutes.ToString() + System.DateTime.Now.TimeOfDay.Milliseconds.ToString();
            }
            catch { }
            return str;
        }
        /// <summary>
        /// Maps the form onto a new YX_Jianli and inserts it. Only the birthday and the work years
        /// are validated, and either one can stop the save before the insert.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            ObriFen.Model.YX_Jianli yx_jl = new ObriFen.Model.YX_Jianli();

            yx_jl.YX_Name = TextBox1.Text.ToString();//姓名
            //性别
            if (RadioButton1.Checked) { yx_jl.YX_Sex = 1; }
            else { yx_jl.YX_Sex = 0; }
            // 生日
            DateTime shengRi;
            // TryParse follows the current culture. When it fails, nothing is saved and the user
            // is sent back to this page.
            if (!DateTime.TryParse(TextBox2.Text, out shengRi))
            {
                alert.showAndGo("生日格式不正确！", "JianLiZhong.aspx?YX_ID=" + Request["YX_ID"]);
                return;
            }
            yx_jl.YX_ShengRi = shengRi;
            //学历
            yx_jl.YX_XueLi = DropDownList1.SelectedValue.ToString();
            //国籍
            yx_jl.YX_GuoJi = TextBox5.Text.ToString();

            //民族
            yx_jl.YX_MingZhu = TextBox22.Text.ToString();
            //求职状态
            yx_jl.YX_QiuZhiZhuangTai = DropDownList5.SelectedValue.ToString();
            //现住地址
            string prov = Request["prov"];
            string city = Request["city"];
            // prov and city are raw posted form values, not server controls, joined with a hyphen:
            // A and B give A-B, and two missing values give a lone hyphen.
            yx_jl.YX_NowAddress = prov + "-" + city;

            string prov1 = Request["prov1"];
            string city1 = Request["city1"];
            yx_jl.YX_HuKouAddress = prov1 + "-" + city1;
            //证件类型;;证件号码
            yx_jl.YX_ZhenJianType = DropDownList31.SelectedValue.ToString();
            yx_jl.YX_ZhenJianCode = TextBox4.Text.ToString();
            //婚姻状况
            yx_jl.YX_JieHun = DropDownList8.SelectedValue.ToString();
            //毕业日期;年
            yx_jl.YX_BiYeYear = Convert.ToInt32(DropDownList6.SelectedValue.ToString());
            //月
            yx_jl.YX_BiYeYue = Convert.ToInt32(DropDownList7.SelectedValue.ToString());
            //政治面貌
            yx_jl.YX_ZhengZhiMao = DropDownList9.SelectedValue.ToString();
            //电子邮件
            yx_jl.YX_Mail = TextBox20.Text.ToString();
            //电话1
            yx_jl.YX_LinkTyPe1 = DropDownList4.SelectedValue.ToString();
            yx_jl.YX_LianXiNeiRong1 = TextBox3.Text.ToString();

            //电话2
            yx_jl.YX_LinkTyPe2 = DropDownList13.SelectedValue.ToString();
            yx_jl.YX_LianXiNeiRong2 = TextBox8.Text.ToString();

            //电话3
            yx_jl.YX_LinkTyPe3 = DropDownList10.SelectedValue.ToString();
            yx_jl.YX_LianXiNeiRong3 = TextBox9.Text.ToString();
            //邮政编码
            yx_jl.YX_Postalcode = TextBox6.Text.ToString();
            //个人主页
            yx_jl.YX_Http = TextBox10.Text.ToString();
            //个人头像存放
            yx_jl.YX_IsShowPic = 0;
            //自我评价
            yx_jl.YX_PingJia = TextBox11.Text.ToString();
            //简历名称
            yx_jl.YX_MingCheng = TextBox19.Text.ToString();
            //是否停用:默认为否 0
            yx_jl.YX_Hit = 0;
            //简历是否保存为模板
            yx_jl.YX_IsShiYong = 0;
            //简历类型:默认1
            yx_jl.YX_JianLiType = 1;
            //扩展信息
            //附件
            string strfujian;
            // A non-empty fujinabak holds an already stored attachment path, which is reused;
            // otherwise a newly posted file is uploaded.
            if (string.IsNullOrEmpty(fujinabak.Text))
            { 
                if (FileUpload1.PostedFile != null)
                {
                    strfujian = "";
                    if (FileUpload1.FileName.ToString() != "")
                    {
                        string pz = ObriFen.DBUtility.UploadFile.UploadPicFile(FileUpload1, "Center/Individual/Upphoto", "YX_FuJian", 200);
                        // A result containing the text error counts as a failed upload, so
                        // strfujian keeps its empty value.
                        if (pz.IndexOf("error") == -1)
                        {
                            strfujian = pz;
                        }
                        else
                        {
                            alert.showAndGo("上传失败！" + pz, "JianLiZhong.aspx?YX_ID=" + Request["YX_ID"]);
                        }
                    }
                    // When no file name was given or the upload failed, the attachment is stored
                    // as an empty string.
                    yx_jl.YX_FuJian = strfujian;
                }
            }
            else
            {
                yx_jl.YX_FuJian = fujinabak.Text;
            }
            //语言
            yx_jl.YX_YuYan1 = DropDownList24.SelectedValue.ToString();
            //级别
            yx_jl.YX_DengJi1 = DropDownList25.SelectedValue.ToString();
            //语言
            yx_jl.YX_YuYan2 = DropDownList18.SelectedValue.ToString();
            //级别
            yx_jl.YX_DengJi2 = DropDownList26.SelectedValue.ToString();
            //语言
            yx_jl.YX_YuYan3 = DropDownList27.SelectedValue.ToString();
            //级别
            yx_jl.YX_DengJi3 = DropDownList28.SelectedValue.ToString();
            //灵活
            yx_jl.YX_DengJiZong = DropDownList29.SelectedValue.ToString();
            yx_jl.YX_YingYUKouYu = DropDownList30.SelectedValue.ToString();
            yx_jl.YX_BiYeXueXiao = TextBox14.Text.ToString();
            yx_jl.YX_ZhuanYeName = TextBox17.Text.ToString();

            if (TextBox15.Text == null) { yx_jl.YX_StartXueXi = null; }
            else
            {
                yx_jl.YX_StartXueXi = TextBox15.Text.ToString();
            }
            if (TextBox15.Text == null) { yx_jl.YX_EndXueXi = null; }
            else
            {
                yx_jl.YX_EndXueXi = TextBox16.Text.ToString();
            }
            string prov2 = Request["prov2"];
            string city2 = Request["city2"];
            yx_jl.YX_GongZuoDiQu = prov2 + "-" + city2;
            yx_jl.YX_GongZuohangye = Request["tradeClass"];
            yx_jl.YX_GongZuoZhiYe = Request["tradeClassSec"];

            string prov3 = Request["prov3"];
            string city3 = Request["city3"];
            yx_jl.YX_ChengShi = prov3 + "-" + city3;
            yx_jl.YX_ZhuanYeMiaoShu = TextBox18.Text.ToString();
            yx_jl.YX_GongZuoJingLi = TextBox13.Text.ToString();
            yx_jl.YX_YueXing = DropDownList20.SelectedValue.ToString();
            yx_jl.YX_GongZuoXingZhi = RadioButtonList1.SelectedValue.ToString();
            try
            {
                // An unparsable start-of-work date is ignored, and the model keeps its default
                // value.
                yx_jl.YX_DaoGangShiJian = Convert.ToDateTime(TextBox12.Text.ToString());
            }
            catch { }
            yx_jl.YX_TongXinAddress = TextBox7.Text.ToString();
            try
            {
                // Convert.ToInt32 turns a missing YX_ID into 0; a non-numeric one throws, the
                // error is ignored, and the model keeps its default.
                yx_jl.YX_ID = Convert.ToInt32(Request["YX_ID"]);
            }
            catch { }
            int gongZuoAge;
            // Work years must parse as a whole number. An empty box also fails and returns the
            // user to the page unsaved.
            if (!int.TryParse(TextBox21.Text.ToString(), out gongZuoAge))
            {
                alert.showAndGo("工作年限格式不正确！", "JianLiZhong.aspx?YX_ID=" + Request["YX_ID"]);
                return;
            }
            yx_jl.YX_GongZuoAge = gongZuoAge;
            try
            {
                // The owner and the company type come from the signed-in member, not from the
                // form.
                yx_jl.YX_UserID = int.Parse(userid);
                yx_jl.YX_ComType = int.Parse(usertype);
            }
            catch { }


            ObriFen.BLL.YX_Jianli yx_jlbll = new ObriFen.BLL.YX_Jianli();
            try
            {
                int m = yx_jlbll.add(yx_jl);
                // Only a result above zero reports success; a result of zero or less shows no
                // message at all.
                if (m > 0)
                {
                    alert.showAndGo("添加成功！", "JianLiLeiBiao.aspx");
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Response.Redirect and Response.End stop a page by raising ThreadAbortException.
                // Rethrowing it keeps such a stop from being reported as a failed add.
                throw;
            }
            catch
            {
                // Any other exception from the insert is shown as a failure, and the user returns
                // to this page.
                alert.showAndGo("添加失败！", "JianLiZhong.aspx?YX_ID=" + Request["YX_ID"]);
            }
        }
    }
}
