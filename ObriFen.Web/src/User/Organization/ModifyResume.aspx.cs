/*
 * Lets the signed-in user edit one of their own resumes, chosen by the YX_ID request value, and
 * remove its attached file. Page_Load requires the "|2|" role and a YX_ID. On first load it may
 * delete the attachment, then loads the resume, checks that it belongs to the user and copies its
 * fields into the controls. Region values are stored as "province-city" and split into the hidden
 * *Bak fields on load. Button1_Click rebuilds them from posted prov/city fields, builds a fresh
 * model from every control, keeps or uploads the attachment and saves through UpdateProfile.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.DBUtility;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.Web.controls;


namespace ObriFen.Web.User.Organization
{
    public class ModifyResume : PageBase
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected allHead allHead1;
        protected left left1;
        protected TextBox TextBox19;
        protected RequiredFieldValidator RequiredFieldValidator7;
        protected TextBox TextBox1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RadioButton RadioButton1;
        protected RadioButton RadioButton2;
        protected TextBox TextBox2;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected DropDownList DropDownList1;
        /// <summary>
        /// Hidden fields that carry the saved province and city for the region selectors; each pair
        /// is filled from one "province-city" value in Page_Load.
        /// </summary>
        protected HtmlInputHidden provBak;
        protected HtmlInputHidden cityBak;
        protected DropDownList DropDownList4;
        protected TextBox TextBox3;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected DropDownList DropDownList5;
        protected DropDownList DropDownList6;
        protected DropDownList DropDownList7;
        protected DropDownList DropDownList31;
        protected DropDownList DropDownList8;
        protected TextBox TextBox4;
        protected TextBox TextBox5;
        protected DropDownList DropDownList9;
        protected TextBox TextBox22;
        protected HtmlInputHidden prov1Bak;
        protected HtmlInputHidden city1Bak;
        protected TextBox TextBox6;
        protected TextBox TextBox7;
        protected TextBox TextBox20;
        protected DropDownList DropDownList13;
        protected TextBox TextBox8;
        protected DropDownList DropDownList10;
        protected TextBox TextBox9;
        protected TextBox TextBox10;
        protected TextBox TextBox11;
        protected RadioButtonList RadioButtonList1;
        protected HtmlInputHidden tradeClassBak;
        protected HtmlInputHidden tradeClassSecBak;
        protected HtmlInputHidden prov2Bak;
        protected HtmlInputHidden city2Bak;
        protected TextBox TextBox12;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected DropDownList DropDownList20;
        protected TextBox TextBox13;
        protected TextBox TextBox21;
        protected TextBox TextBox14;
        protected TextBox TextBox15;
        protected TextBox TextBox17;
        protected TextBox TextBox16;
        protected HtmlInputHidden prov3Bak;
        protected HtmlInputHidden city3Bak;
        protected TextBox TextBox18;
        protected DropDownList DropDownList24;
        protected DropDownList DropDownList25;
        protected DropDownList DropDownList18;
        protected DropDownList DropDownList26;
        protected DropDownList DropDownList27;
        protected DropDownList DropDownList28;
        protected DropDownList DropDownList29;
        protected DropDownList DropDownList30;
        /// <summary>
        /// Holds the stored attachment path after load. While it is non-empty, Button1_Click keeps
        /// that path and ignores FileUpload1.
        /// </summary>
        protected TextBox fujinabak;
        protected FileUpload FileUpload1;
        protected Label fujian;
        protected Label fabuMsg;
        protected Button Button1;
        protected allBottom allBottom1;

        /// <summary>
        /// Organization name for the markup, filled on first load.
        /// </summary>
        public string CurrentName = string.Empty;
        /// <summary>
        /// Resume id as text; it stays "0" when YX_ID is absent.
        /// </summary>
        public string _id = "0";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!userrole.Contains("|2|")) Response.Redirect("Admin_Index.aspx");
            // A missing or empty YX_ID leads to alert.showAndGo with the resume list
            // JianLiLeiBiao.aspx as the target.
            if (!string.IsNullOrEmpty(Request["YX_ID"]))
            {
                _id = Request["YX_ID"].ToString();
            }
            else
            {
                alert.showAndGo("参数传递错误！", "JianLiLeiBiao.aspx");
            }
            if (!IsPostBack)
            {
                // The delete link rendered below is a plain GET back to this page carrying url,
                // action=del and YX_ID. It is therefore handled on a first load, not on a
                // postback.
                if (Request["url"] != "" && Request["action"] == "del")
                {
                    fileHelper file = new fileHelper();
                    try
                    {
                        // Normalized upload folder ending in exactly one separator. The prefix
                        // test below then matches only paths inside it: a root of ...\Upphoto\
                        // does not match ...\UpphotoOld\a.doc.
                        string uploadRoot = System.IO.Path.GetFullPath(Server.MapPath("/Center/Individual/Upphoto")).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
                        // Resolving to a full path collapses segments such as ".." before the
                        // comparisons below.
                        string target = System.IO.Path.GetFullPath(Server.MapPath(Request["url"]));
                        ObriFen.Model.YX_Jianli owned = new ObriFen.BLL.YX_Jianli().GetModel(Convert.ToInt32(_id));
                        // The delete happens only when all of these hold: the resume exists and is
                        // the user's, it has an attachment, the requested path equals that
                        // attachment's path ignoring case, and it lies under the upload folder.
                        // Otherwise nothing is removed.
                        if (owned != null && owned.YX_UserID == int.Parse(userid) && !string.IsNullOrEmpty(owned.YX_FuJian)
                            && string.Equals(target, System.IO.Path.GetFullPath(Server.MapPath("/" + owned.YX_FuJian)), StringComparison.OrdinalIgnoreCase)
                            && target.StartsWith(uploadRoot, StringComparison.OrdinalIgnoreCase))
                        {
                            // The file goes first and the column is cleared second. If the file
                            // delete throws, the catch skips the update and the record keeps its
                            // path.
                            file.Delete(target);
                            // After this, the load below finds an empty YX_FuJian, so the
                            // attachment block is skipped and the upload control is not hidden.
                            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Jianli set YX_FuJian='' where YX_ID=@YX_ID", new SqlParameter("@YX_ID", Convert.ToInt32(Request["YX_ID"])));
                        }
                    }
                    catch
                    {
                    }
                }

                ObriFen.BLL.InterRegInfo ir = new ObriFen.BLL.InterRegInfo();
                OrganInfo org = ir.GetAllOrganInfo(int.Parse(userid), 1);
                CurrentName = org.yx_InterName;

                ObriFen.BLL.YX_Jianli _bll = new ObriFen.BLL.YX_Jianli();
                // A missing resume or one owned by another user stops here, before any control is
                // filled.
                ObriFen.Model.YX_Jianli _model = _bll.GetModel(Convert.ToInt32(_id));
                if (_model == null || _model.YX_UserID != int.Parse(userid))
                {
                    alert.showAndGo("参数传递错误！", "JianLiLeiBiao.aspx");
                    return;
                }
                TextBox1.Text = _model.YX_Name;
                // Sex 0 selects RadioButton2 and any other value RadioButton1. Button1_Click maps
                // back the same way: RadioButton1 gives 1, otherwise 0.
                if(_model.YX_Sex==0)
                {
                    RadioButton2.Checked = true;
                }
                else
                {
                    RadioButton1.Checked = true;
                }
                
                // With an attachment present, the upload control and its message are hidden and
                // fujinabak keeps the path for the save.
                if (!string.IsNullOrEmpty(_model.YX_FuJian))
                {
                    fujinabak.Text = _model.YX_FuJian;
                    FileUpload1.Visible = false;
                    fabuMsg.Visible = false;
                    VelvilixConfig webConfig9 = new VelvilixConfig();
                    // Renders two links: one to the file under the configured site URL, and one
                    // back to this page with action=del, which the block above handles.
                    fujian.Text = "<font color='red'>你上传的简历附件：</font><a href='" + webConfig9.GetBasicConfig().webUrl + "/" + _model.YX_FuJian + "'  target='_blank'><Font color='blue'>附件</font></a>&nbsp;&nbsp;<a href='ModifyResume.aspx?url=/" + _model.YX_FuJian + "&action=del&YX_ID=" + Request["YX_ID"] + "' onclick='return isAlert(\"你确定要删除吗？\");'>删除</a>";
                }


                // Each SelectedValue assignment needs the stored value to match an item in that
                // list; ASP.NET raises an error otherwise.
                DropDownList4.SelectedValue = _model.YX_LinkTyPe1;
                TextBox3.Text = _model.YX_LianXiNeiRong1;
                TextBox21.Text = _model.YX_GongZuoAge.ToString();
                DropDownList13.SelectedValue = _model.YX_LinkTyPe2;
                TextBox8.Text = _model.YX_LianXiNeiRong2;
                DropDownList10.SelectedValue = _model.YX_LinkTyPe3;
                TextBox9.Text = _model.YX_LianXiNeiRong3;
                // Dates are shown in the current culture's short format, and Button1_Click parses
                // them back with the same culture.
                TextBox2.Text = _model.YX_ShengRi.ToShortDateString();
                DropDownList1.SelectedValue = _model.YX_XueLi;
                TextBox5.Text = _model.YX_GuoJi;
                TextBox22.Text = _model.YX_MingZhu;
                DropDownList5.SelectedValue = _model.YX_QiuZhiZhuangTai;
                DropDownList6.SelectedValue = _model.YX_BiYeYear.ToString();
                DropDownList7.SelectedValue = _model.YX_BiYeYue.ToString();
                DropDownList31.SelectedValue = _model.YX_ZhenJianType.ToString();
                TextBox4.Text = _model.YX_ZhenJianCode.ToString();
                DropDownList8.SelectedValue = _model.YX_JieHun.ToString();
                DropDownList9.SelectedValue = _model.YX_ZhengZhiMao.ToString();
                string YX_NowAddress1 = _model.YX_NowAddress;
                TextBox6.Text = _model.YX_Postalcode.ToString();
                TextBox7.Text = _model.YX_TongXinAddress.ToString();
                TextBox20.Text = _model.YX_Mail.ToString();
                DropDownList13.SelectedValue = _model.YX_LinkTyPe2.ToString();
                TextBox8.Text = _model.YX_LianXiNeiRong2.ToString();
                DropDownList10.SelectedValue = _model.YX_LinkTyPe3.ToString();
                TextBox9.Text = _model.YX_LianXiNeiRong3.ToString();
                TextBox10.Text = _model.YX_Http.ToString();
                TextBox11.Text = _model.YX_PingJia.ToString();
                // Each of the three stored work-type strings selects index 1, 2 or 3. Any other
                // value leaves the list's own default selection, and index 0 is never set here.
                if (_model.YX_GongZuoXingZhi == "全职")
                {
                    RadioButtonList1.SelectedIndex = 1;
                }
                if (_model.YX_GongZuoXingZhi == "兼职")
                {
                    RadioButtonList1.SelectedIndex = 2;
                }
                if (_model.YX_GongZuoXingZhi == "不限")
                {
                    RadioButtonList1.SelectedIndex = 3;
                }


                // 行业类别和职业类别
                tradeClassBak.Value = _model.YX_GongZuohangye.ToString();
                // Industry and occupation codes go into hidden fields for the client-side
                // selectors.
                tradeClassSecBak.Value = _model.YX_GongZuoZhiYe.ToString();
                // 现居住地
                try
                {
                    // Element 0 is the province and element 1 the city. A value without "-" throws
                    // at element 1 and the catch skips every later pair. For example, a NowAddress
                    // of "Beijing" sets provBak only and leaves cityBak and the other three pairs
                    // unset.
                    provBak.Value = _model.YX_NowAddress.Split(new char[] { Convert.ToChar("-") })[0];
                    cityBak.Value = _model.YX_NowAddress.Split(new char[] { Convert.ToChar("-") })[1];
                    // 户口所在地
                    prov1Bak.Value = _model.YX_HuKouAddress.Split(new char[] { Convert.ToChar("-") })[0];
                    city1Bak.Value = _model.YX_HuKouAddress.Split(new char[] { Convert.ToChar("-") })[1];
                    // 工作省份城市
                    prov2Bak.Value = _model.YX_GongZuoDiQu.Split(new char[] { Convert.ToChar("-") })[0];
                    city2Bak.Value = _model.YX_GongZuoDiQu.Split(new char[] { Convert.ToChar("-") })[1];
                    prov2Bak.Value = _model.YX_GongZuoDiQu.Split(new char[] { Convert.ToChar("-") })[0];
                    city2Bak.Value = _model.YX_GongZuoDiQu.Split(new char[] { Convert.ToChar("-") })[1];
                    // 城市
                    prov3Bak.Value = _model.YX_ChengShi.Split(new char[] { Convert.ToChar("-") })[0];
                    city3Bak.Value = _model.YX_ChengShi.Split(new char[] { Convert.ToChar("-") })[1];
                }
                catch
                {
                }

                
                // Arrival date, expected salary, experience and study fields are copied directly
                // from the model.
                TextBox12.Text = _model.YX_DaoGangShiJian.ToShortDateString();
                DropDownList20.SelectedValue = _model.YX_YueXing.ToString();
                TextBox13.Text = _model.YX_GongZuoJingLi.ToString();
                TextBox14.Text = _model.YX_BiYeXueXiao;
                TextBox15.Text = _model.YX_StartXueXi;
                tradeClassBak.Value = _model.YX_GongZuohangye;
                tradeClassSecBak.Value = _model.YX_GongZuoZhiYe;
                
                TextBox16.Text = _model.YX_EndXueXi;
                TextBox17.Text = _model.YX_ZhuanYeName;
                TextBox18.Text = _model.YX_ZhuanYeMiaoShu;
                DropDownList24.SelectedValue = _model.YX_YuYan1;
                DropDownList25.SelectedValue = _model.YX_DengJi1;
                DropDownList18.SelectedValue = _model.YX_YuYan2;
                DropDownList26.SelectedValue = _model.YX_DengJi2;
                DropDownList27.SelectedValue = _model.YX_YuYan3;
                DropDownList28.SelectedValue = _model.YX_DengJi3;
                DropDownList29.SelectedValue = _model.YX_DengJiZong;
                DropDownList30.SelectedValue = _model.YX_YingYUKouYu;
                TextBox19.Text = _model.YX_MingCheng;
            }
        }
        /// <summary>
        /// Joins year, month, day, hour, minute and millisecond with no padding or separators, so
        /// the text length varies with the values: month 1 adds one digit and month 11 adds two.
        /// </summary>
        public string sjname()
        {
            string name = null;
            try
            {
                name = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.TimeOfDay.Hours.ToString() + DateTime.Now.TimeOfDay.Minutes.ToString() + DateTime.Now.TimeOfDay.Milliseconds.ToString();

            }
            catch
            {

            }
            return name;
        }

        /// <summary>
        /// Builds a new model instead of changing the loaded one. Every saved value comes from the
        /// posted controls, the request or the constants set here.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            ObriFen.Model.YX_Jianli _model = new ObriFen.Model.YX_Jianli();
            _model.YX_Name = TextBox1.Text.ToString();
            if(RadioButton1.Checked)
            {
                _model.YX_Sex=1;
            }
            else
            {
                _model.YX_Sex=0;
            }
            // DateTime.Parse throws on an empty or malformed birth date, and nothing in this
            // method catches it.
            _model.YX_ShengRi = DateTime.Parse(TextBox2.Text);
            _model.YX_XueLi = DropDownList1.SelectedValue.ToString();
            _model.YX_GuoJi = TextBox5.Text.ToString();
            _model.YX_MingZhu = TextBox22.Text.ToString();
            _model.YX_QiuZhiZhuangTai = DropDownList5.SelectedValue.ToString();
            // Province and city are read from the posted selector fields, not the hidden *Bak
            // fields. When both are absent the result is just "-".
            string prov = Request["prov"];
            string city = Request["city"];
            _model.YX_NowAddress = prov + "-" + city;
            string prov1 = Request["prov1"];
            string city1 = Request["city1"];
            _model.YX_HuKouAddress = prov1 + "-" + city1;
            _model.YX_ZhenJianType = DropDownList31.SelectedValue.ToString();//证件类型
            _model.YX_ZhenJianCode = TextBox4.Text.ToString();
            _model.YX_JieHun = DropDownList8.SelectedValue.ToString();
            // If either list value is not a number, the graduation year and month stay at the
            // model defaults; a failure on the year also skips the month.
            try
            {
                _model.YX_BiYeYear = Convert.ToInt32(DropDownList6.SelectedValue.ToString());
                _model.YX_BiYeYue = Convert.ToInt32(DropDownList7.SelectedValue.ToString());
            }
            catch
            {

            }
            _model.YX_ZhengZhiMao = DropDownList9.SelectedValue.ToString();
            _model.YX_Mail = TextBox20.Text.ToString();
            _model.YX_LinkTyPe1 = DropDownList4.SelectedValue.ToString();
            _model.YX_LianXiNeiRong1 = TextBox3.Text.ToString();

            _model.YX_LinkTyPe2 = DropDownList13.SelectedValue.ToString();
            _model.YX_LianXiNeiRong2 = TextBox8.Text.ToString();
            _model.YX_LinkTyPe3 = DropDownList10.SelectedValue.ToString();
            _model.YX_LianXiNeiRong3 = TextBox9.Text.ToString();
            _model.YX_Postalcode = TextBox6.Text.ToString();
            _model.YX_Http = TextBox10.Text.ToString();
            _model.YX_PingJia = TextBox11.Text.ToString();
            _model.YX_MingCheng = TextBox19.Text.ToString();
            // Hit count, usage flag and resume type are set to fixed values on every save.
            _model.YX_Hit = 0;
            _model.YX_IsShiYong = 0;
            _model.YX_JianLiType = 1;
            // A kept attachment path wins; a new upload is considered only when fujinabak is
            // empty.
            if (string.IsNullOrEmpty(fujinabak.Text))
            {
                if (FileUpload1.PostedFile != null)
                {
                    string imgPath = "";
                    // An empty file name means no file was chosen, so imgPath stays empty and the
                    // attachment is saved as empty.
                    if (FileUpload1.FileName.ToString() != "")
                    {
                        // Uploads into Center/Individual/Upphoto, the folder the Page_Load delete
                        // is confined to. Any result containing "error" counts as a failure.
                        string result = UploadFile.UploadPicFile(FileUpload1, "Center/Individual/Upphoto", "YX_FuJian",200);
                        if (result.IndexOf("error") == -1)
                        {
                            imgPath = result;
                        }
                        else
                        {
                            // On failure the user is sent to JianLiZhong.aspx with the same YX_ID.
                            alert.showAndGo("上传失败！" + result, "JianLiZhong.aspx?YX_ID=" + Request["YX_ID"]);
                        }
                    }
                    _model.YX_FuJian = imgPath;
                }
            }
            else
            {
                _model.YX_FuJian = fujinabak.Text;
            }
            _model.YX_YuYan1 = DropDownList24.SelectedValue.ToString();
            _model.YX_DengJi1 = DropDownList25.SelectedValue.ToString();
            _model.YX_YuYan2 = DropDownList18.SelectedValue.ToString();
            _model.YX_DengJi2 = DropDownList26.SelectedValue.ToString();
            _model.YX_YuYan3 = DropDownList27.SelectedValue.ToString();
            _model.YX_DengJi3 = DropDownList28.SelectedValue.ToString();
            _model.YX_DengJiZong = DropDownList29.SelectedValue.ToString();
            _model.YX_YingYUKouYu = DropDownList30.SelectedValue.ToString();
            _model.YX_BiYeXueXiao = TextBox14.Text.ToString();
            _model.YX_ZhuanYeName = TextBox17.Text.ToString();
            if (TextBox15.Text == null)
            {
                _model.YX_StartXueXi = null;
            }
            else 
            {
                _model.YX_StartXueXi = TextBox15.Text.ToString();
            }
            if (TextBox15.Text == null)
            {
                _model.YX_EndXueXi = null;
            }
            else
            {
                _model.YX_EndXueXi = TextBox16.Text.ToString();
            }


            // Industry, occupation and the two remaining region pairs are rebuilt from the posted
            // fields tradeClass, tradeClassSec, prov2/city2 and prov3/city3.
            _model.YX_GongZuohangye = Request["tradeClass"];
            string prov2 = Request["prov2"];
            string city2 = Request["city2"];
            _model.YX_GongZuoDiQu = prov2 + "-" + city2;
            _model.YX_GongZuoZhiYe = Request["tradeClassSec"];
            string prov3 = Request["prov3"];
            string city3 = Request["city3"];
            _model.YX_ChengShi = prov3 + "-" + city3;
            _model.YX_ZhuanYeMiaoShu = TextBox18.Text.ToString();
            _model.YX_GongZuoJingLi = TextBox13.Text.ToString();
            _model.YX_YueXing = DropDownList20.SelectedValue.ToString();
            _model.YX_GongZuoXingZhi = RadioButtonList1.SelectedValue.ToString();
            // Convert.ToDateTime here and Convert.ToInt32 on the work-age box throw on empty or
            // malformed text, ending the click before any save.
            _model.YX_DaoGangShiJian = Convert.ToDateTime(TextBox12.Text.ToString());
            _model.YX_TongXinAddress = TextBox7.Text.ToString();
            // The record id is read from the request again rather than from _id.
            _model.YX_ID = Convert.ToInt32(Request["YX_ID"]);
            _model.YX_GongZuoAge = Convert.ToInt32(TextBox21.Text.ToString());
            try
            {
                // Owner and type come from the page's userid and usertype. If parsing fails, they
                // keep the model defaults and the save still runs.
                _model.YX_UserID = int.Parse(userid);
                _model.YX_ComType = int.Parse(usertype);
            }
            catch { }
            int shuju;
            ObriFen.BLL.YX_Jianli bll = new BLL.YX_Jianli();
            try
            {
                // Only a positive affected-row count shows the success message and returns to the
                // list. A zero count or an exception leaves the page with no message.
                shuju = bll.UpdateProfile(_model);
                if (shuju > 0)
                {
                    alert.showAndGo("修改成功！", "JianLiLeiBiao.aspx");
                }
            }
            catch
            {

            }
        }
    }
}
