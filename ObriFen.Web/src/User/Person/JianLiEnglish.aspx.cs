/*
 * Shows and saves an English resume form for the signed-in user. Page_Load first enforces the
 * five-resume limit for new resumes, or checks that an existing YX_ID belongs to the user. On the
 * first GET it fills the controls from the YX_Jianli row, or from the personal profile when no row
 * matches. The same load also deletes the attachment when the action=del link it renders is
 * followed. Button1_Click copies the controls and the raw prov/city form fields into a model, then
 * updates the row if YX_ID exists and adds one otherwise. The notOwner field carries the ownership
 * result from Page_Load to the click handler within one request.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using ObriFen.Common;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.DBUtility;
using System.Data.SqlClient;

namespace ObriFen.Web.User.Person
{
    public partial class JianLiEnglish : PageBase
    {
        /// <summary>
        /// Set only by the ownership check in Page_Load. ASP.NET creates a new page instance per
        /// request, so it starts false on every request and is read by Button1_Click later in the
        /// same request.
        /// </summary>
        private bool notOwner = false;
        protected void Page_Load(object sender, EventArgs e)
        {
            // With no YX_ID the page is creating a resume, so only the count limit applies. With a
            // YX_ID, ownership is checked instead.
            if (Request.QueryString["YX_ID"] == null)
            {
                ObriFen.BLL.YX_Jianli modeljl = new ObriFen.BLL.YX_Jianli();

                //计算数量是否已经超出最大值
                int counts = modeljl.Count(int.Parse(userid), 0);
                // Counts this user's resumes with type 0. At 5 or more, a startup script alerts
                // and sends the browser to the list. Returning here skips filling the form, but
                // the page still renders.
                if (counts >= 5)
                {
                    ClientScript.RegisterStartupScript(GetType(), "CountOverflow", "alert('你的简历数量已经超出最高数，请删除错时简历在添加');location.href='JianLiLeiBiao.aspx'", true);
                    return;
                }
            }
            else
            {                
                // Counts rows matching the id, this user and type 0. A result of 0 means the id is
                // missing or belongs to someone else.
                string strCount = string.Format("Select count(0) from YX_Jianli where YX_ID=@YX_ID and YX_UserID=@UserID and YX_ComType={0}", 0);
                SqlParameter[] countParms = { new SqlParameter("@YX_ID", Request.QueryString["YX_ID"]), new SqlParameter("@UserID", userid) };
                try
                {
                    // The parameters go to the query as they are, so a non-numeric YX_ID fails in
                    // the database. The catch below treats that failure exactly like a count of 0.
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strCount, countParms)) < 1)
                    {
                        notOwner = true;
                        ClientScript.RegisterStartupScript(GetType(), "CountOverflow", "alert('你的参数错误');location.href='JianLiLeiBiao.aspx'", true);
                        return;
                    }
                }
                catch
                {
                    // Any exception during the ownership check also marks the request as not
                    // owned, so Button1_Click will refuse to save.
                    notOwner = true;
                    ClientScript.RegisterStartupScript(GetType(), "CountOverflow", "alert('你的参数错误');location.href='JianLiLeiBiao.aspx'", true);
                    return;
                }
            }
           // Controls are filled only on the first GET. On a postback the values the user typed
           // are kept and read by Button1_Click.
           if (!IsPostBack)
            {
                #region 绑定数据
                // Attaches client-side blur checks: a date check on the birthday, start-date and
                // study-period boxes, and a number check on the working-years box.
                TextBox2.Attributes.Add("onblur", "checkDateTime(this)");
                TextBox12.Attributes.Add("onblur", "checkDateTime(this)");
                TextBox15.Attributes.Add("onblur", "checkDateTime(this)");
                TextBox16.Attributes.Add("onblur", "checkDateTime(this)");
                TextBox21.Attributes.Add("onblur", "isNumber(this.value)");
                ObriFen.BLL.YX_Jianli dalju = new ObriFen.BLL.YX_Jianli();
                string SqlStringjl = "";
                bool t = false;
                // Request["YX_ID"] also looks in form, cookie and server variables. A missing
                // value converts to 0, giving a lookup for YX_ID=0. A non-numeric value throws,
                // which leaves t false, so the form is filled from the personal profile.
                try
                {  SqlStringjl = "select * from YX_Jianli where YX_ID=" + Convert.ToInt32(Request["YX_ID"]);
                    t = dalju.Exists(SqlStringjl);
                }
                catch { }

                // Editing an existing resume: handle a pending attachment delete first, then load
                // the row.
                if (t)
                {
                    //------------------删除附件--------------
                    if (Request["url"] != "" && Request["action"] == "del")
                    {
                        // The delete must run before GetModel below. The model is then read with
                        // YX_FuJian already cleared, so the attachment link is hidden and the
                        // upload control stays visible.
                        try
                        {
                            int delId = Convert.ToInt32(Request.QueryString["YX_ID"]);
                            ObriFen.Model.YX_Jianli current = new ObriFen.BLL.YX_Jianli().GetModel(delId);
                            // The url parameter must equal "/" plus the path stored on this same
                            // row. Any other url deletes nothing, so the link cannot point at an
                            // arbitrary file.
                            if (current != null && !string.IsNullOrEmpty(current.YX_FuJian) && Request["url"] == "/" + current.YX_FuJian)
                            {
                                string filePath = Server.MapPath("/" + current.YX_FuJian);
                                // Deletes the file and clears the column only when the mapped path
                                // resolves inside the upload folder.
                                if (IsInUploadFolder(filePath))
                                {
                                    fileHelper file = new fileHelper();
                                    file.Delete(filePath);
                                    // Empties the stored path so later saves do not carry a
                                    // reference to the deleted file.
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Jianli set YX_FuJian='' where YX_ID=" + delId);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    ObriFen.BLL.YX_Jianli dal = new ObriFen.BLL.YX_Jianli();
                    // Reloads the row after any delete above, so the fields reflect the current
                    // attachment state.
                    ObriFen.Model.YX_Jianli model = dal.GetModel(Convert.ToInt32(Request["YX_ID"]));

                    TextBox1.Text = model.YX_Name;
                    // YX_Sex 0 checks RadioButton2 and any other value checks RadioButton1. This
                    // matches the save side, which writes 1 for RadioButton1 and 0 otherwise.
                    if (model.YX_Sex == 0) { RadioButton2.Checked = true; }
                    else { RadioButton1.Checked = true; }
                    DropDownList4.SelectedValue = model.YX_LinkTyPe1;
                    TextBox3.Text = model.YX_LianXiNeiRong1;
                    TextBox21.Text = model.YX_GongZuoAge.ToString ();
                   DropDownList13.SelectedValue = model.YX_LinkTyPe2;
                    TextBox8.Text = model.YX_LianXiNeiRong2;
                    DropDownList10.SelectedValue = model.YX_LinkTyPe3;
                    TextBox9.Text = model.YX_LianXiNeiRong3;
                   
                    // ToShortDateString uses the current culture, and Button1_Click parses the
                    // text back with Convert.ToDateTime under the same culture.
                    TextBox2.Text = model.YX_ShengRi.ToShortDateString();
                    DropDownList1.SelectedValue = model.YX_XueLi;
                    TextBox5.Text = model.YX_GuoJi;
                    TextBox22.Text = model.YX_MingZhu;
                    DropDownList5.SelectedValue = model.YX_QiuZhiZhuangTai;
                    // YX_IsShowPic is stored as 0 or 1, and Button1_Click writes it back from
                    // CheckBox1.
                    if (model.YX_IsShowPic == 0) { CheckBox1.Checked = false; }
                    else { CheckBox1.Checked = true; }
                    // When an attachment exists, its path is kept in fujinabak and the upload
                    // controls are hidden. On save, fujinabak being non-empty makes Button1_Click
                    // keep this path instead of uploading.
                    if (!string.IsNullOrEmpty(model.YX_FuJian))
                    {
                        try
                        {
                            fujinabak.Text = model.YX_FuJian;
                            FileUpload1.Visible = false;
                            fabuMsg.Visible = false;
                            VelvilixConfig config = new VelvilixConfig();
                            // The view link prefixes the configured site URL. The delete link
                            // returns to this page with url=/path, action=del and the same YX_ID,
                            // which is exactly what the delete branch above compares.
                            fujian.Text = "<font color='red'>你上传的简历附件：</font><a href='"+config .GetBasicConfig ().webUrl +"/" + model.YX_FuJian + "'  target='_blank'><Font color='blue'>附件</font></a>&nbsp;&nbsp;<a href='JianLiEnglish.aspx?url=/" + model.YX_FuJian + "&action=del&YX_ID="+Request["YX_ID"]+"' onclick='return isAlert(\"你确定要删除吗？\");'>删除</a>";
                        }
                        catch { }
                    }
                    DropDownList6.SelectedValue = model.YX_BiYeYear.ToString();
                    DropDownList7.SelectedValue = model.YX_BiYeYue.ToString();
                    DropDownList31.SelectedValue = model.YX_ZhenJianType.ToString ();
                    TextBox4.Text = model.YX_ZhenJianCode.ToString();
                    DropDownList8.SelectedValue = model.YX_JieHun.ToString();
                    DropDownList9.SelectedValue = model.YX_ZhengZhiMao.ToString();
                    string nowadress = model.YX_NowAddress;
                    try
                    {
                        // Addresses are stored as "province-city". A value without a dash throws
                        // IndexOutOfRange on [1], and the catch leaves that hidden field empty;
                        // for example, "Beijing" sets only provBak.
                        provBak.Value = model.YX_NowAddress.Split(new char[] { '-' })[0];
                        cityBak.Value = model.YX_NowAddress.Split(new char[] { '-' })[1];
                    }
                    catch 
                    {
                    }
                   
                     // An empty YX_Pic shows the placeholder image. Otherwise the stored URL is
                     // used unchanged, because Button1_Click saves Image1.ImageUrl as it stands.
                     if (model.YX_Pic == "")
                    { Image1.ImageUrl = "images/xiangxijieshao2_07.gif"; }
                    else
                    { Image1.ImageUrl = model.YX_Pic.ToString(); }
                    try
                    {
                        // All three address pairs share one try. The first value without a dash
                        // stops the rest, so a bad household address also leaves the work-region
                        // and city fields empty.
                        prov1Bak.Value = model.YX_HuKouAddress.Split(new char[] { '-' })[0];
                        city1Bak.Value = model.YX_HuKouAddress.Split(new char[] { '-' })[1];
                        prov2Bak.Value = model.YX_GongZuoDiQu.Split(new char[] { '-' })[0];
                        city2Bak.Value = model.YX_GongZuoDiQu.Split(new char[] { '-' })[1];
                        prov3Bak.Value = model.YX_ChengShi.Split(new char[] { '-' })[0];
                        city3Bak.Value = model.YX_ChengShi.Split(new char[] { '-' })[1];
                    }
                    catch
                    {
                    }
                    TextBox6.Text = model.YX_Postalcode.ToString();
                    TextBox7.Text = model.YX_TongXinAddress.ToString();
                    TextBox20.Text = model.YX_Mail.ToString();

                   DropDownList13.SelectedValue = model.YX_LinkTyPe2.ToString();
                   TextBox8.Text = model.YX_LianXiNeiRong2.ToString();
                   DropDownList10.SelectedValue = model.YX_LinkTyPe3.ToString();
                   TextBox9.Text = model.YX_LianXiNeiRong3.ToString();
                   TextBox10.Text = model.YX_Http.ToString();
                   TextBox11.Text = model.YX_PingJia.ToString();
                   // Maps the stored work type to list positions 1 to 3. Any other value leaves
                   // the list's default selection. Saving stores SelectedValue, so these strings
                   // round-trip only if they are the list items' values.
                   if (model.YX_GongZuoXingZhi == "Full Time")
                   { RadioButtonList1.SelectedIndex = 1; }
                   if (model.YX_GongZuoXingZhi == "Part Time")
                   { RadioButtonList1.SelectedIndex = 2; }
                   if (model.YX_GongZuoXingZhi == "No-restrict")
                   { RadioButtonList1.SelectedIndex = 3; }
                   DropDownList15.SelectedValue = model.YX_GongZuohangye.ToString();
                   DropDownList16.SelectedValue = model.YX_GongZuoZhiYe.ToString();
                   TextBox12.Text = model.YX_DaoGangShiJian.ToShortDateString();
                   DropDownList20.SelectedValue = model.YX_YueXing.ToString();
                   TextBox13.Text = model.YX_GongZuoJingLi.ToString();
                   TextBox14.Text = model.YX_BiYeXueXiao;
                   TextBox15.Text = model.YX_StartXueXi;
                   TextBox16.Text = model.YX_EndXueXi;
                   TextBox17.Text = model.YX_ZhuanYeName;
                   TextBox18.Text = model.YX_ZhuanYeMiaoShu;
                   DropDownList24.SelectedValue = model.YX_YuYan1;
                   DropDownList25.SelectedValue = model.YX_DengJi1;
                   DropDownList18.SelectedValue = model.YX_YuYan2;
                   DropDownList26.SelectedValue = model.YX_DengJi2;
                   DropDownList27.SelectedValue = model.YX_YuYan3;
                   DropDownList28.SelectedValue = model.YX_DengJi3;
                   DropDownList29.SelectedValue = model.YX_DengJiZong;
                   DropDownList30.SelectedValue = model.YX_YingYUKouYu;
                   TextBox19.Text = model.YX_MingCheng;
                }
                else
                {
                    
                    // No resume row exists, so a new form is prefilled from the personal profile
                    // looked up by username.
                    ObriFen.BLL.YX_GeRenInfo geren = new ObriFen.BLL.YX_GeRenInfo ();
                    ObriFen.Model.YX_GeRenInfo model = geren.GetModel(username);
                    TextBox1.Text = model.YX_Name;
                    if (model.YX_Sex == 0) { RadioButton2.Checked = true; }
                    else { RadioButton1.Checked = true; }
                    TextBox2.Text = model.YX_ShengRi.ToShortDateString();
                    DropDownList1.SelectedValue = model.YX_XueLi;
                    string nowadress = model.YX_NowAddress;
                    string huji = model.YX_LinkType;
                    // YX_LinkType holds "type-content". Regex.Split on "-" splits at every dash,
                    // so "Phone-123-456" fills the dropdown with "Phone" but the text box with
                    // only "123".
                    string[] d = System.Text.RegularExpressions.Regex.Split(huji, "-", RegexOptions.IgnoreCase);

                    // The address and contact assignments share one try. Any failure, such as an
                    // address without a dash, skips the remaining assignments in it.
                    try
                    {
                        provBak.Value = model.YX_NowAddress.Split(new char[] { '-' })[0];
                        cityBak.Value = model.YX_NowAddress.Split(new char[] { '-' })[1];
                        prov1Bak.Value = model.YX_HuKouAddress.Split(new char[] { '-' })[0];
                        city1Bak.Value = model.YX_HuKouAddress.Split(new char[] { '-' })[1];
                        DropDownList4.SelectedValue = d[0].ToString();
                        TextBox3.Text = d[1].ToString();
                    }
                    catch
                    {
                    }
                    DropDownList5.SelectedValue = model.YX_QiuZhiZhuangTai;
                    // Profile photo paths are relative, so "../../../" is prepended to reach them
                    // from this page's folder. Because Button1_Click saves Image1.ImageUrl, a new
                    // resume stores this prefixed path, and the edit branch later uses it
                    // unchanged.
                    if (model.YX_Photo == "")
                    { Image1.ImageUrl = "images/xiangxijieshao2_07.gif"; }
                    else
                    { Image1.ImageUrl = "../../../" + model.YX_Photo.ToString(); }



                    DropDownList6.SelectedValue = model.YX_BiYeYear.ToString();
                    DropDownList7.SelectedValue = model.YX_BiYeYue.ToString();
                    DropDownList31.SelectedValue = model.YX_ZhenJianType ;
                    DropDownList8.SelectedValue = model.YX_JieHun;
                    TextBox4.Text = model.YX_ZhenJianCode;
                    TextBox5.Text = model.YX_GuoJi;
                    DropDownList9.SelectedValue = model.YX_ZhengZhiMao;
                    TextBox22.Text = model.YX_MingZhu;
                    TextBox6.Text = model.YX_Postalcode;
                    TextBox7.Text = model.YX_TongXinAddress;
                    TextBox20.Text = model.YX_Mail;
                    TextBox10.Text = model.YX_Http;
                }
                #endregion
            }
        }
        /// <summary>
        /// Resolves both paths with Path.GetFullPath, so ".." segments are collapsed before
        /// comparing. The base ends with a separator, so a sibling folder such as "UpphotoX" does
        /// not match. The comparison ignores case.
        /// </summary>
        private bool IsInUploadFolder(string fullPath)
        {
            string baseDir = Path.GetFullPath(Server.MapPath("/Center/Individual/Upphoto")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(fullPath).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
        public string sjname()
        {
            string str = null;
            // Joins year, month, day, hour, minute and millisecond with no padding, and seconds
            // are left out. Different moments can therefore give the same text: month 1, day 12
            // and month 11, day 2 both produce "112" in that part.
            str = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.TimeOfDay.Hours.ToString() + DateTime.Now.TimeOfDay.Minutes.ToString() + DateTime.Now.TimeOfDay.Milliseconds.ToString();
            return str;
        }
        #region 提交数据
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Page_Load runs before click handlers in the same request, so notOwner already
            // reflects the ownership check for this YX_ID.
            if (notOwner)
            {
                return;
            }
            ObriFen.Model.YX_Jianli model = new ObriFen.Model.YX_Jianli();

                // Saves whatever image URL is shown, either the placeholder, the existing resume
                // picture or the prefixed profile photo.
                model.YX_Pic = Image1.ImageUrl.ToString();
                model.YX_Name = TextBox1.Text.ToString();
                if (RadioButton1.Checked)
                {
                    model.YX_Sex = 1;
                }
                else
                {
                    model.YX_Sex = 0;
                }
                // Convert.ToDateTime throws on empty or unparsable text. This conversion is
                // outside any try here, so the handler stops before anything is saved.
                model.YX_ShengRi = Convert.ToDateTime(TextBox2.Text.ToString());
                model.YX_XueLi = DropDownList1.SelectedValue.ToString();
                model.YX_GuoJi = TextBox5.Text.ToString();
                model.YX_MingZhu = TextBox22.Text.ToString();
                model.YX_QiuZhiZhuangTai = DropDownList5.SelectedValue.ToString();
                // These values come from raw form fields named prov, city, prov1 and so on, not
                // from server controls. If both are missing, the stored address becomes just "-".
                string prov = Request["prov"];
                string city = Request["city"];
                model.YX_NowAddress = prov + "-" + city;
                string prov1 = Request["prov1"];
                string city1 = Request["city1"];
                model.YX_HuKouAddress = prov1 + "-" + city1;
                model.YX_ZhenJianType = DropDownList31.SelectedValue.ToString();
                model.YX_ZhenJianCode = TextBox4.Text.ToString();
                model.YX_JieHun = DropDownList8.SelectedValue.ToString();
                try
                {
                    // If the year fails to parse, the month is also skipped, and both keep the
                    // model's defaults.
                    model.YX_BiYeYear = Convert.ToInt32 (DropDownList6.SelectedValue.ToString());
                    model.YX_BiYeYue = Convert.ToInt32 (DropDownList7.SelectedValue.ToString());
                }
                catch
                {
                }
                model.YX_ZhengZhiMao = DropDownList9.SelectedValue.ToString();
                model.YX_Mail = TextBox20.Text.ToString();
                model.YX_LinkTyPe1 = DropDownList4.SelectedValue.ToString();  
                model.YX_LianXiNeiRong1 = TextBox3.Text.ToString();                
                model.YX_LinkTyPe2 =  DropDownList13.SelectedValue.ToString(); 
                 model.YX_LianXiNeiRong2 = TextBox8.Text.ToString();
                 model.YX_LinkTyPe3 =  DropDownList10.SelectedValue.ToString();
                  model.YX_LianXiNeiRong3 = TextBox9.Text.ToString();
                model.YX_Postalcode = TextBox6.Text.ToString();
                model.YX_Http = TextBox10.Text.ToString();
                if (CheckBox1.Checked)
                {
                    model.YX_IsShowPic = 1;
                }
                else
                {
                    model.YX_IsShowPic = 0;
                }
                model.YX_PingJia = TextBox11.Text.ToString();
                model.YX_MingCheng = TextBox19.Text.ToString();
                model.YX_Hit = 0;
                model.YX_IsShiYong = 0;
                // Hit count, in-use flag and resume type are fixed constants set on every save.
                // Type 2 marks resumes created through this English form.
                model.YX_JianLiType = 2;
                #region 文件上传
                // An existing attachment path in fujinabak wins. An upload is considered only when
                // there is none.
                if (string.IsNullOrEmpty(fujinabak.Text))
                {
                    if (FileUpload1.PostedFile != null)
                    {
                        string fujian = "";
                        if (FileUpload1.FileName.ToString() != "")
                        {
                            // The upload helper returns either the saved path or a message
                            // containing "error". Its result is tested with IndexOutOfRange-free
                            // IndexOf, so any text with "error" anywhere counts as failure.
                            string filename = UploadFile.UploadPicFile (FileUpload1, @"Center/Individual/Upphoto", "YX_FuJian", 200);
                            if (filename.IndexOf("error") == -1)
                            {
                                fujian = filename;
                            }
                            else
                            {
                                alert.showAndGo("上传失败！" + filename, @"JianLiEnglish.aspx?YX_ID=" + Request["YX_ID"]);
                            }
                        }
                        // With no file chosen, or after a failed upload, an empty string is
                        // stored. If PostedFile is null, YX_FuJian keeps the model default.
                        model.YX_FuJian = fujian;
                    }
                }
                else
                {
                    model.YX_FuJian = fujinabak.Text;
                }
                #endregion
                model.YX_YuYan1 = DropDownList24.SelectedValue.ToString();
                model.YX_DengJi1 = DropDownList25.SelectedValue.ToString();
                model.YX_YuYan2 = DropDownList18.SelectedValue.ToString();
                model.YX_DengJi2 = DropDownList26.SelectedValue.ToString();
                model.YX_YuYan3 = DropDownList27.SelectedValue.ToString();
                model.YX_DengJi3 = DropDownList28.SelectedValue.ToString();
                model.YX_DengJiZong = DropDownList29.SelectedValue.ToString();
                model.YX_YingYUKouYu = DropDownList30.SelectedValue.ToString();
                model.YX_BiYeXueXiao = TextBox14.Text.ToString();
                model.YX_ZhuanYeName = TextBox17.Text.ToString();
                // Copies the study period into the model. Text from a server TextBox, so the null
                // branches are not taken in practice.
                if (TextBox15.Text == null)
                {
                    model.YX_StartXueXi = null;
                }
                else
                {
                    model.YX_StartXueXi = TextBox15.Text.ToString();
                }
                if (TextBox15.Text == null)
                {
                    model.YX_EndXueXi = null;
                }
                else
                {
                    model.YX_EndXueXi = TextBox16.Text.ToString();
                }
                string prov2 = Request["prov2"];
                string city2 = Request["city2"];
                model.YX_GongZuoDiQu = prov2 + "-" + city2;
                model.YX_GongZuohangye = DropDownList15.SelectedValue.ToString();
                string prov3 = Request["prov3"];
                string city3 = Request["city3"];
                model.YX_ChengShi = prov3 + "-" + city3;
                model.YX_ZhuanYeMiaoShu = TextBox18.Text.ToString();
                model.YX_GongZuoJingLi = TextBox13.Text.ToString();
                model.YX_YueXing = DropDownList20.SelectedValue.ToString();
                model.YX_GongZuoXingZhi = RadioButtonList1.SelectedValue.ToString();
                model.YX_GongZuoZhiYe = DropDownList16.SelectedValue.ToString();
                model.YX_DaoGangShiJian = Convert.ToDateTime (TextBox12.Text.ToString());
                model.YX_TongXinAddress = TextBox7.Text.ToString();
                // A missing YX_ID converts to 0, matching the YX_ID=0 existence query below.
                model.YX_ID = Convert.ToInt32(Request["YX_ID"]);
                // An empty working-years box stores 0. Non-numeric text throws here, outside any
                // try.
                if (!string.IsNullOrEmpty(TextBox21.Text))
                {
                    model.YX_GongZuoAge = Convert.ToInt32(TextBox21.Text.ToString());
                }
                else
                {
                    model.YX_GongZuoAge = 0;
                }
                ObriFen.BLL.YX_Jianli dal = new ObriFen.BLL.YX_Jianli();
                string SqlString = "";
                
                // The existence check picks Update or Add. With no id, the query is for YX_ID=0.
                if (!string.IsNullOrEmpty(Request["YX_ID"]))
                {
                    SqlString = "select YX_ID from YX_Jianli where YX_ID=" + Convert.ToInt32(Request["YX_ID"]);
                }
                else
                {
                    SqlString = "select YX_ID from YX_Jianli where YX_ID=0";
                }

                try
                {
                    // userid comes from the page base class. If it cannot be converted, YX_UserID
                    // keeps the model default.
                    model.YX_UserID = Convert.ToInt32(userid);
                }
                catch
                {
                }
                // Type 0 is the value that the ownership count and the in-use toggle page both
                // filter on.
                model.YX_ComType = 0;
                try
                {
                    // Update is given model.YX_ID, taken from the request. Success returns to this
                    // page with the same id, while a new resume goes to the list.
                    bool flag = dal.Exists(SqlString);

                    if (flag == true)
                    {
                        dal.Update(model);
                        alert.showAndGo("Laws success！", @"JianLiEnglish.aspx?YX_ID=" + Request["YX_ID"]);
                    }
                    else
                    {
                        dal.Add(model);
                        alert.showAndGo("Add success！ ", @"JianLiLeiBiao.aspx");
                    }
                }
                catch
                {
                    // Only failures from Exists, Update or Add reach this catch. Earlier
                    // conversion errors in this handler are not caught here.
                    ClientScript.RegisterStartupScript(GetType(), "SaveError", "alert('Save failed！');", true);
                }

        }
        #endregion
    }
}
