/*
 * Admin page for viewing and changing one resume, chosen by the YX_ID request value. On the first
 * load it checks that the row exists and, if asked, removes its attachment. It then loads the
 * model and fills the form. Composite location fields are stored as "province-city" and split into
 * hidden *Bak inputs for page script. Button1_Click builds a whole new model from the controls and
 * the posted prov/city fields. It keeps or uploads the attachment, copies YX_UserID from the
 * stored row, calls Update and returns to JianliGuanLi.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.DBUtility; 
using System.Data.SqlClient;

namespace ObriFen.Web.admin.GeRenMange
{
  public partial class JianLiEng : System.Web.UI.Page
  {
    protected void Page_Load(object sender, System.EventArgs e)
    {
      if (Session["admin"] == null)
      {
        alert.RedirectUrl("../Default.aspx");
      }
      if (!IsPostBack)
      {
        // WebControl attributes live in view state, so adding these client checks once on the
        // first load keeps them on later postbacks.
        TextBox2.Attributes.Add("onblur", "checkDateTime(this)");
        TextBox12.Attributes.Add("onblur", "checkDateTime(this)");
        TextBox15.Attributes.Add("onblur", "checkDateTime(this)"); 
        TextBox16.Attributes.Add("onblur", "checkDateTime(this)");
        TextBox21.Attributes.Add("onblur", "isNumber(this.value)");


        YX_Jianli bll = new YX_Jianli();
        bool blltt1 = false;
        try
        {
          // YX_ID is converted to int before it is joined into the SQL text. A missing value
          // becomes 0. A non-numeric one throws, leaves blltt1 false and falls through to the
          // error branch.
          string sqlstrs = "select * from YX_Jianli where YX_ID=" + Convert.ToInt32(Request["YX_ID"]);
          blltt1 = bll.Exists(sqlstrs);
        }
        catch { }
        if (blltt1)
        {
          // Handles the delete link built further down, which carries
          // url=/<YX_FuJian>&action=del&YX_ID=<id>.
          if (Request["url"] != "" && Request["action"] == "del")
          {
            fileHelper file = new fileHelper();
            try
            {
              ObriFen.Model.YX_Jianli current = bll.GetModel(Convert.ToInt32(Request["YX_ID"]));
              // The url must equal "/" plus the stored path; for example, a stored value "a/b.doc"
              // only matches url "/a/b.doc". Any other url deletes nothing.
              if (current != null && !string.IsNullOrEmpty(current.YX_FuJian) && Request["url"] == "/" + current.YX_FuJian)
              {
                file.Delete(Server.MapPath(Request["url"]));
                // Clearing the column uses a SqlParameter for the id. Because this runs before
                // GetModel below, the form is built from the cleared row and shows the upload
                // control again.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, "update YX_Jianli set YX_FuJian='' where YX_ID=@YX_ID", new SqlParameter[] { new SqlParameter("@YX_ID", Convert.ToInt32(Request["YX_ID"])) });
              }
            }
            catch { }
          }
          YX_Jianli bll1 = new YX_Jianli();
          ObriFen.Model.YX_Jianli model = null;

          try
          {
            // A failure here is swallowed, leaving model as null.
            model = bll1.GetModel(Convert.ToInt32(Request["YX_ID"]));
          }
          catch
          {
          }
          TextBox1.Text = model.YX_Name;
          // Sex 0 checks RadioButton2 and any other value checks RadioButton1; Button1_Click maps
          // these back the same way (RadioButton1 gives 1, otherwise 0).
          if (model.YX_Sex == 0)
          {
            RadioButton2.Checked = true;
          }
          else
          {
            RadioButton1.Checked = true;
          }
          // Setting SelectedValue to a value missing from a DropDownList throws, and the catch
          // then skips every later line in this block. For example, an unknown YX_LinkTyPe1 also
          // leaves the birthday and CheckBox1 unset.
          try
          {
            DropDownList4.SelectedValue = model.YX_LinkTyPe1;
            TextBox3.Text = model.YX_LianXiNeiRong1;

            TextBox21.Text = model.YX_GongZuoAge.ToString();
            DropDownList13.SelectedValue = model.YX_LinkTyPe2;
            TextBox8.Text = model.YX_LianXiNeiRong2;
            DropDownList10.SelectedValue = model.YX_LinkTyPe3;
            TextBox9.Text = model.YX_LianXiNeiRong3;
            // The short date string follows the current culture, and Button1_Click parses it back
            // with Convert.ToDateTime under that same culture.
            TextBox2.Text = model.YX_ShengRi.ToShortDateString();
            DropDownList1.SelectedValue = model.YX_XueLi;

            TextBox5.Text = model.YX_GuoJi;
            TextBox22.Text = model.YX_MingZhu;

            DropDownList5.SelectedValue = model.YX_QiuZhiZhuangTai;

            if (model.YX_IsShowPic == 0)
            {
              CheckBox1.Checked = false;
            }
            else
            {
              CheckBox1.Checked = true;
            }
          }
          catch
          { }
          // With an attachment present, its path goes into fujinabak and the upload controls are
          // hidden. Button1_Click then keeps this path and skips uploading.
          if (!string.IsNullOrEmpty(model.YX_FuJian))
          {
            fujinabak.Text = model.YX_FuJian;
            FileUpload1.Visible = false;
            fabuMsg.Visible = false;
            VelvilixConfig config = new VelvilixConfig();
            // The view link joins the configured webUrl and the stored path. The delete link
            // points back to this page in the form the check near the top expects.
            fujian.Text = "<font color='red'>你上传的简历附件：</font><a href='" + config.GetBasicConfig().webUrl + "/" + model.YX_FuJian + "'  target='_blank'><Font color='blue'>附件</font></a>&nbsp;&nbsp;<a href='JianLiEng.aspx?url=/" + model.YX_FuJian + "&action=del&YX_ID=" + Request["YX_ID"] + "' onclick='return isAlert(\"你确定要删除吗？\");'>删除</a>";
          }
          try
          {
            DropDownList6.SelectedValue = model.YX_BiYeYear.ToString();
            DropDownList7.SelectedValue = model.YX_BiYeYue.ToString();

            DropDownList31.SelectedValue = model.YX_ZhenJianType.ToString();
            TextBox4.Text = model.YX_ZhenJianCode.ToString();

            DropDownList8.SelectedValue = model.YX_JieHun.ToString();

            DropDownList9.SelectedValue = model.YX_ZhengZhiMao.ToString();
          }
          catch { }
          // "A-B" gives provBak "A" and cityBak "B". A value without '-' sets provBak, then throws
          // on index 1, so cityBak stays empty.
          try
          {
            provBak.Value = model.YX_NowAddress.Split('-')[0];
            cityBak.Value = model.YX_NowAddress.Split('-')[1];
          }
          catch { }
          // Image1.ImageUrl is what Button1_Click saves back as YX_Pic.
          if (model.YX_Pic == "")
          {
            Image1.ImageUrl = "images/xiangxijieshao2_07.gif";
          }
          else
          {
            Image1.ImageUrl = model.YX_Pic.ToString();
          }

          // These fields split the same way, and the first one that lacks '-' stops the ones after
          // it in this block.
          try
          {
            prov1Bak.Value = model.YX_HuKouAddress.Split('-')[0];
            city1Bak.Value = model.YX_HuKouAddress.Split('-')[1];
            prov2Bak.Value = model.YX_GongZuoDiQu.Split('-')[0];
            city2Bak.Value = model.YX_GongZuoDiQu.Split('-')[1];

            prov3Bak.Value = model.YX_ChengShi.Split('-')[0];
            city3Bak.Value = model.YX_ChengShi.Split('-')[1];
          }
          catch { }
          TextBox6.Text = model.YX_Postalcode.ToString();

          TextBox7.Text = model.YX_TongXinAddress.ToString();
          TextBox20.Text = model.YX_Mail.ToString();

          DropDownList13.SelectedValue = model.YX_LinkTyPe2.ToString();
          TextBox8.Text = model.YX_LianXiNeiRong2.ToString();
          DropDownList10.SelectedValue = model.YX_LinkTyPe3.ToString();
          TextBox9.Text = model.YX_LianXiNeiRong3.ToString();
          TextBox10.Text = model.YX_Http.ToString();

          TextBox11.Text = model.YX_PingJia.ToString();

          // Only these three stored strings pick an item, by index 1, 2 or 3. Any other value
          // leaves the list as the markup set it. On save, RadioButtonList1.SelectedValue is
          // stored.
          if (model.YX_GongZuoXingZhi == "Full Time")
          {
            RadioButtonList1.SelectedIndex = 1;
          }

          if (model.YX_GongZuoXingZhi == "Part Time")
          {
            RadioButtonList1.SelectedIndex = 2;
          }
          if (model.YX_GongZuoXingZhi == "No-restrict")
          {
            RadioButtonList1.SelectedIndex = 3;
          }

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
          // A missing or unknown YX_ID shows the error and goes back to the referring page.
          alert.showAndGo("参数错误", Request.UrlReferrer.ToString());
        }
      }
    }
    /// <summary>
    /// Joins the year, month, day, hour, minute and millisecond with no padding and no seconds. For
    /// example, month 3, day 5, hour 9, minute 7 and millisecond 45 add "3", "5", "9", "7" and "45"
    /// after the year.
    /// </summary>
    public string sjname()
    {
      string linshi = null;
      linshi =
          System.DateTime.Now.Year.ToString() +
          System.DateTime.Now.Month.ToString() +
          System.DateTime.Now.Day.ToString() +
          System.DateTime.Now.TimeOfDay.Hours.ToString() +
          System.DateTime.Now.TimeOfDay.Minutes.ToString() +
          System.DateTime.Now.TimeOfDay.Milliseconds.ToString();
      return linshi;
    }
    /// <summary>
    /// A fresh model is filled from the form rather than from the stored row, so every column
    /// Update writes has to be assigned in this method.
    /// </summary>
    protected void Button1_Click(object sender, System.EventArgs e)
    {
      ObriFen.Model.YX_Jianli model = new ObriFen.Model.YX_Jianli();
      model.YX_Pic = Image1.ImageUrl.ToString();

      model.YX_Name = WebUtility.InputText(TextBox1.Text);

      if (RadioButton1.Checked)
      {
        model.YX_Sex = 1;
      }
      else
      {
        model.YX_Sex = 0;
      }
      // An unparseable birth date registers an alert script and returns before anything is saved.
      try
      {
        model.YX_ShengRi = Convert.ToDateTime(TextBox2.Text);
      }
      catch
      {
        ClientScript.RegisterStartupScript(this.GetType(), "error", "alert('Date of Birth Error')", true);
        return;
      }
      model.YX_XueLi = DropDownList1.SelectedValue.ToString();

      model.YX_GuoJi = WebUtility.InputText(TextBox5.Text);
      model.YX_MingZhu = WebUtility.InputText(TextBox22.Text);
      model.YX_QiuZhiZhuangTai = DropDownList5.SelectedValue;
      // Province and city come from the raw posted fields prov/prov1 and city/city1, not from
      // server controls. They are joined with '-' to match the split in Page_Load, and a missing
      // one joins as empty, giving for example "-".
      try
      {
        string prov = Request["prov"];
        string city = Request["city"];
        model.YX_NowAddress = prov + "-" + city;

        string prov1 = Request["prov1"];
        string city1 = Request["city1"];
        model.YX_HuKouAddress = prov1 + "-" + city1;
      }
      catch
      { }
      model.YX_ZhenJianType = DropDownList31.SelectedValue;
      model.YX_ZhenJianCode = TextBox4.Text;

      model.YX_JieHun = DropDownList8.SelectedValue;
      // Graduation year and month are stored as ints; Page_Load turns them back into strings to
      // select the list items.
      model.YX_BiYeYear = Convert.ToInt32(DropDownList6.SelectedValue);


      model.YX_BiYeYue = Convert.ToInt32(DropDownList7.SelectedValue);


      model.YX_ZhengZhiMao = DropDownList9.SelectedValue;

      model.YX_Mail = WebUtility.InputText(TextBox20.Text);

      //联系方式
      model.YX_LinkTyPe1 = DropDownList4.SelectedValue.ToString();
      model.YX_LianXiNeiRong1 = WebUtility.InputText(TextBox3.Text);

      model.YX_LinkTyPe2 = DropDownList13.SelectedValue.ToString();
      model.YX_LianXiNeiRong2 = WebUtility.InputText(TextBox8.Text);

      model.YX_LinkTyPe3 = DropDownList10.SelectedValue.ToString();
      model.YX_LianXiNeiRong3 = WebUtility.InputText(TextBox9.Text);

      model.YX_Postalcode = WebUtility.InputText(TextBox6.Text);

      model.YX_Http = WebUtility.InputText(TextBox10.Text);

      if (CheckBox1.Checked)
      {
        model.YX_IsShowPic = 1;
      }
      else
      {
        model.YX_IsShowPic = 0;
      }
      model.YX_PingJia = WebUtility.InputText(TextBox11.Text);
      model.YX_MingCheng = WebUtility.InputText(TextBox19.Text);
      // Hit count, YX_IsShiYong and YX_JianLiType are reset to these fixed values on every save.
      model.YX_Hit = 0;
      model.YX_IsShiYong = 0;
      model.YX_JianLiType = 2;

      //简历附件
      if (string.IsNullOrEmpty(fujinabak.Text))
      {
        if (FileUpload1.PostedFile != null)
        {
          //简历附件
          string tempFilePath = "";
          if (FileUpload1.FileName != "")
          {
            try
            {
              // The returned string counts as a failure if it contains "error" and as the saved
              // path otherwise; any exception leaves tempFilePath empty.
              string result = UploadFile.UploadPicFile(FileUpload1, "Center/Individual/Upphoto", "YX_FuJian", 200);
              if (result.IndexOf("error") == -1)
              {
                tempFilePath = result;
              }
              else
              {
                alert.showAndGo("上传失败！" + result, "JianLiZhong.aspx?YX_ID=" + Request["YX_ID"]);
              }

            }
            catch
            { }
          }

          // With no file chosen or a failed upload, an empty path is stored.
          model.YX_FuJian = tempFilePath;
        }
      }
      else
      {
        model.YX_FuJian = fujinabak.Text;
      }


      model.YX_YuYan1 = DropDownList24.SelectedValue;
      model.YX_DengJi1 = DropDownList25.SelectedValue;
      model.YX_YuYan2 = DropDownList18.SelectedValue;
      model.YX_DengJi2 = DropDownList26.SelectedValue;
      model.YX_YuYan3 = DropDownList27.SelectedValue;
      model.YX_DengJi3 = DropDownList28.SelectedValue;
      model.YX_DengJiZong = DropDownList29.SelectedValue;
      model.YX_YingYUKouYu = DropDownList30.SelectedValue;
      model.YX_BiYeXueXiao = WebUtility.InputText(TextBox14.Text);
      model.YX_ZhuanYeName = WebUtility.InputText(TextBox17.Text);
      if (TextBox15.Text == null)
      {
        model.YX_StartXueXi = null;
      }
      else
      {
        model.YX_StartXueXi = WebUtility.InputText(TextBox15.Text);
      }
      if (TextBox15.Text == null)
      {
        model.YX_EndXueXi = null;
      }
      else
      {
        model.YX_EndXueXi = WebUtility.InputText(TextBox16.Text);
      }
      try
      {
        // These fields use the same prov/city joining as the addresses above.
        string prov2 = Request["prov2"];
        string city2 = Request["city2"];
        model.YX_GongZuoDiQu = prov2 + "-" + city2;
        model.YX_GongZuohangye = DropDownList15.SelectedValue;
        string prov3 = Request["prov3"];
        string city3 = Request["city3"];
        model.YX_ChengShi = prov3 + "-" + city3;
      }
      catch
      { }
      model.YX_ZhuanYeMiaoShu = WebUtility.InputText(TextBox18.Text);
      model.YX_GongZuoJingLi = WebUtility.InputText(TextBox13.Text);
      model.YX_YueXing = DropDownList20.SelectedValue;
      model.YX_GongZuoXingZhi = RadioButtonList1.SelectedValue;
      model.YX_GongZuoZhiYe = DropDownList16.SelectedValue;
      try
      {
        // An unparseable start date alerts and returns, so nothing is saved.
        model.YX_DaoGangShiJian = Convert.ToDateTime(TextBox12.Text);
      }
      catch
      {
        ClientScript.RegisterStartupScript(this.GetType(), "error", "alert('I can start Error')", true);
        return;
      }
      model.YX_TongXinAddress = WebUtility.InputText(TextBox7.Text);
      // The form carries no owner, so YX_UserID is copied from the stored row with the same YX_ID
      // to keep the resume attached to its user.
      model.YX_ID = Convert.ToInt32(Request["YX_ID"]);
      model.YX_UserID = new YX_Jianli().GetModel(model.YX_ID).YX_UserID;

      // Empty work years store 0. Otherwise the text is parsed as an int, and only the client-side
      // isNumber check set in Page_Load runs on it first.
      if (!string.IsNullOrEmpty(TextBox21.Text))
      {
        model.YX_GongZuoAge = Convert.ToInt32(TextBox21.Text);
      }
      else
      {
        model.YX_GongZuoAge = 0;
      }

      YX_Jianli bll = new YX_Jianli();
      model.YX_ComType = 0;
      // If Update throws, an alert is shown and the method stops. Otherwise the success message is
      // shown and the page goes to JianliGuanLi.aspx.
      try
      {
        bll.Update(model);

      }
      catch
      {
        ClientScript.RegisterStartupScript(this.GetType(), "error", "alert('Save Error')", true);
        return;
      }
      alert.showAndGo("Laws success！", "JianliGuanLi.aspx");
    }
  }
}
