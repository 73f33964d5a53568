/*
 * User control for maintaining provinces in YX_Provice and their cities in YX_City. On first load
 * it lists provinces in an editable grid and fills DropDownList1, which picks the parent province
 * for a new city. The add buttons insert rows with parameterized SQL and redirect to
 * Area_Manage.aspx on success. The grid handlers rename a province or delete it together with its
 * cities, rebinding after each change. createjs turns both tables into a static script file that
 * client pages use to fill province and city selects.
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
using ObriFen.DBUtility;
using System.IO;

namespace ObriFen.Web.admin.controls
{
    public partial class AddProviceAndCity : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                ObriFen.Common.alert.RedirectUrl("Default.aspx");
            }
            if (!IsPostBack)
            {
                // The grid and drop-down are filled only on the first request; postbacks rely on
                // view state, and errors while filling the list are ignored.
                BindData();

                try
                {
                    SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from YX_Provice");

                    while (dr.Read())
                    {
                        DropDownList1.Items.Add(new ListItem(dr["ProviceName"].ToString(), dr["ProviceId"].ToString()));
                    }

                    dr.Close();
                }
                catch
                {
                }
            }
        }

        public void BindData()
        {
            try
            {
                // The reader is bound directly and disposed after DataBind; ProviceId becomes the
                // data key that the update and delete handlers read.
                using (SqlDataReader gdr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from YX_Provice"))
                {
                    GridView1.DataSource = gdr;
                    GridView1.DataKeyNames = new string[] { "ProviceId"};
                    GridView1.DataBind();
                }
            }
            catch
            {
            }

        }


        protected void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtProviceName.Text.ToString()))
                {
                    // A row count above zero is success. An empty name does nothing, and database
                    // errors are swallowed without a message.
                    int i = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "insert into YX_Provice(ProviceName)values(@ProviceName)", new SqlParameter("@ProviceName", txtProviceName.Text));

                    if (i > 0)
                    {
                        ObriFen.Common.alert.showAndGo("添加成功", "Area_Manage.aspx");
                    }
                }
            }
            catch
            {

            }
        }

        protected void btnCityName_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtCityName.Text.ToString()))
                {
                    // The new city's parent is the ProviceId selected in DropDownList1.
                    int i = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "insert into YX_City(CityName,ProviceId)values(@CityName,@ProviceId)", new SqlParameter("@CityName", txtCityName.Text), new SqlParameter("@ProviceId", DropDownList1.SelectedValue));

                    if (i > 0)
                    {
                        ObriFen.Common.alert.showAndGo("添加成功", "Area_Manage.aspx");
                    }
                }
            }
            catch
            {

            }
        }

        protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // The grid is not rebound on postback, so it must be rebound after EditIndex changes
            // for the row to appear in edit mode.
            GridView1.EditIndex = e.NewEditIndex;

            BindData();

        }

        protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                string vproid = GridView1.DataKeys[e.RowIndex].Value.ToString();
                // The edit text box is found by position, as the second control in the third cell,
                // so this depends on the grid markup.
                TextBox txttitle = (TextBox)GridView1.Rows[e.RowIndex].Cells[2].Controls[1];
                string vname = txttitle.Text.Trim();//一级分类的类名

                //执行更新操作
                int i = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Provice set ProviceName=@ProviceName where ProviceId=@ProviceId", new SqlParameter("@ProviceName", vname), new SqlParameter("@ProviceId", vproid));

                // Edit mode is left only when a row was actually updated.
                if (i > 0)
                {
                    GridView1.EditIndex = -1;
                    BindData();
                }
            }
            catch
            {

            }
        }

        protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            GridViewRow gridrow = this.GridView1.Rows[e.RowIndex];

            this.GridView1.EditIndex = -1;

            BindData();

        }

        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                // The province is deleted first, then every city with that ProviceId, as two
                // separate commands.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Provice where ProviceId=@ProviceId", new SqlParameter("@ProviceId", GridView1.DataKeys[e.RowIndex].Value.ToString()));

                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_City where ProviceId=@ProviceId", new SqlParameter("@ProviceId", GridView1.DataKeys[e.RowIndex].Value.ToString()));
                //重新绑定数据
                BindData();

            }
            catch
            {

            }
        }

        //数据绑定时给删除绑定JS事件确认提示框
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // RowState is a flag set, so a row in edit mode (for example Alternate plus Edit)
                // matches neither value and gets no confirmation; the delete link is expected as
                // the first control of the fourth cell.
                if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
                {
                    ((LinkButton)e.Row.Cells[3].Controls[0]).Attributes.Add("onclick", "javascript:return confirm('你确认要删除吗?将同时删除其下的二级类别')");

                }

            }

        }
        /// <summary>
        /// Writes arearJs\Area.js under the site root as UTF-8, replacing any existing file.
        /// Columns are read by position: 0 is the id and 1 the name in both tables. With provinces
        /// (1,"A") and (2,"B") and one city (10,"X") under 1, it writes provinceName=["A","B"],
        /// provinceInt=[1,2], city1=["X"], cityint1=[10], city2=[] and cityint2=[].
        /// </summary>
        public void createjs()
        {
            string filep = "";
            filep = Server.MapPath("~") + "\\arearJs\\Area.js";

            StreamWriter sw = new StreamWriter(filep, false, System.Text.Encoding.UTF8);

            string str = "<!-- \n";
            string strsql = "";


            DataSet ds = new DataSet();
            try
            {
                ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, "select * from YX_Provice");
            }
            catch
            {
            }
            DataTable dt = ds.Tables[0];

            string provs = "var provinceName = [";
            string provsint = "var provinceInt = [";

            string cityssss = "";
            string cityssssint = "";


            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // The first element is written without a leading comma; each later one is prefixed
                // with one.
                if (i == 0)
                {
                    provs = provs + "\"" + dr[1].ToString() + "\"";
                    provsint = provsint + dr[0].ToString();
                }
                else
                {
                    provs = provs + ",\"" + dr[1].ToString() + "\"";
                    provsint = provsint + "," + dr[0].ToString();
                }

                strsql = "select * from YX_City where ProviceId=@ProviceId";


                // One extra query runs per province to collect its cities.
                SqlDataReader drdy = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strsql, new SqlParameter("@ProviceId", dr[0]));
                int pod = 0;
                int nn = System.Convert.ToInt32(dr[0]);
                cityssss = cityssss + "var city" + nn + "=[";
                cityssssint = cityssssint + "var cityint" + nn + "=[";
                while ((drdy.Read()))
                {

                    if (pod == 0)
                    {
                        cityssss = cityssss + "\"" + drdy[1].ToString() + "\"";
                        cityssssint = cityssssint + drdy[0].ToString();
                    }
                    else
                    {
                        cityssss = cityssss + ",\"" + drdy[1].ToString() + "\"";
                        cityssssint = cityssssint + "," + drdy[0].ToString();
                    }

                    pod += 1;
                }
                cityssss = cityssss + "];\n";
                cityssssint = cityssssint + "];\n";
                drdy.Close();
            }
            provs = provs + "];\n";
            provsint = provsint + "];\n";
            // The generated data and functions are wrapped between "<!--" and "-->" lines.
            str =
    str +
   provs +//省份名字
   provsint +//省份序列
   cityssss +//城市名字
   cityssssint;//城市序列

            string strJS = "";


            strJS = strJS + "function province(provid,obj){ \n";
            strJS = strJS + "var e = document.getElementById(obj); \n";
            strJS = strJS + "for (var i=0; i<provinceName.length; i++){ \n";
            strJS = strJS + "e.options.add(new Option(provinceName[i], provinceInt[i])); \n"; //为Select对象添加一个Option对象
            // The index is shifted by one to leave room for a first placeholder option, which
            // province() does not add itself.
            strJS = strJS + "if (provinceInt[i] == provid) e.selectedIndex=i+1;//设置初始值 \n";
            strJS = strJS + "} \n";
            strJS = strJS + "} \n";

            // cityName clears the select and adds a placeholder with value '0'. It stops there
            // when n is 0; otherwise it looks up the arrays city{n} and cityint{n} by name with
            // eval.
            strJS = strJS + "function cityName(n,cityid,obj){ \n";
            strJS = strJS + "var e = document.getElementById(obj); \n";
            strJS = strJS + "document.getElementById(obj).length=0; \n";
            strJS = strJS + "e.options.add(new Option('请选择所在城市','0'));";
            strJS = strJS + "if (n == 0) return; \n";
            strJS = strJS + "var a = eval('city'+ n); \n";
            strJS = strJS + "var b = eval('cityint'+ n); \n";
            strJS = strJS + "for (var i=0; i<a.length; i++){ \n";
            strJS = strJS + "e.options.add(new Option(a[i], b[i])); \n";
            strJS = strJS + "if (b[i] == cityid) e.selectedIndex=i+1; \n";
            strJS = strJS + "} \n";
            strJS = strJS + "} \n";

            str = str + strJS + "--> \n";

            sw.Write(str);
            sw.Flush();
            sw.Close();
            ObriFen.Common.alert.show("Js生成成功！");
            // Response.End stops the rest of the page, which raises ThreadAbortException.
            Response.End();
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            createjs();
        }
    }
}
