/*
 * Lets an administrator wipe and reseed the database. Initialization_Click lists the user tables
 * from sysobjects and truncates each one except dtproperties. It then inserts a default admin
 * account whose role list is built from SqlHelper.RoleList. Button1_Click instead reads a
 * comma-separated valuelist from the request and, for each recognised key, truncates a fixed group
 * of tables; the config and admin keys also reinsert a default row. Each statement runs through
 * SqlHelper with the same connection string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ObriFen.DBUtility;
namespace ObriFen.Web.admin
{
    public partial class InitializationDB : AdminValidatePages
    {
        /// <summary>
        /// FindControl returns null if the master page has no control named lblName, and the next
        /// line would then throw.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Label lbl = (Label)Master.FindControl("lblName");
            lbl.Text = "初始化系统数据表";
        }

        //初始化数据
        protected void Initialization_Click(object sender, EventArgs e)
        {
            // xtype 'U' selects user tables only, so views, procedures and system tables are not
            // touched.
            string sqlInitial = @"select name from sysobjects where xtype='U'";
            SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sqlInitial, null);

            while (sdr.Read())
            {
                // dtproperties is skipped; a truncate is attempted on every other user table the
                // reader returns.
                if (sdr["name"].ToString() == "dtproperties")
                {
                    continue;
                }
                // The name is wrapped in brackets and any closing bracket is doubled, so a table
                // name containing ']' still forms a single quoted identifier; for example a]b
                // becomes [a]]b].
                string sqlStr = string.Format("truncate table [{0}]", sdr["name"].ToString().Replace("]", "]]"));
                // A failing truncate, such as on a table referenced by a foreign key, is ignored
                // and the loop moves on, so that table keeps its rows.
                try
                {
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sqlStr, null);
                }
                catch { }
            }
            // The reader is closed before the admin row is inserted.
            sdr.Close();

            //初始化管理员

            string[] rolelist = SqlHelper.RoleList.Split(',');
            // RoleList is read as comma-separated code-name pairs. Only the part before each '-'
            // is kept, and every code is followed by a comma, so "a-X,b-Y" gives "a,b,". An entry
            // without '-' is kept whole.
            string roleLists = "";
            foreach (string role in rolelist)
            {
                roleLists += role.Split('-')[0] + ",";
            }
            // Inserts the default account with username admin and a fixed password value. Unlike
            // the admin key in Button1_Click, it sets no realName, lastLoginIP or IsManyUserLogin.
            string sqlStr_admin = "insert Velvilix_admin(username,Password,Sex,roleList) values(@username,@password,@sex,@roleList)";
            SqlParameter[] adminParams = {
                new SqlParameter("@username", "admin"),
                new SqlParameter("@password", "7F146E9F4B353279B90C174876A6F1F8"),
                new SqlParameter("@sex", "1"),
                new SqlParameter("@roleList", roleLists)
            };
            // There is no try here, so a failed insert surfaces as an exception after the tables
            // have already been truncated.
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sqlStr_admin, adminParams);
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Request's indexer looks in the query string, form, cookies and server variables in
            // turn. When valuelist is empty, nothing is done and no message is shown.
            string valuelist = Request["valuelist"];
            if (!string.IsNullOrEmpty(valuelist))
            {
                // Keys are matched exactly and case-sensitively with no trimming, so " config"
                // does not match. Unknown keys go to default and are skipped, and a repeated key
                // runs its step again.
                string[] strar = valuelist.Split(',');
                foreach (string tableName in strar)
                {
                    switch (tableName)
                    {
                        case ("config"):
                            try
                            {
                                // The truncate and the insert go in one batch, so when both
                                // succeed the config table holds only this single default row.
                                string str = "truncate table Velvilix_config;INSERT INTO  [Velvilix_config]([webName], [webTitle], [webUrl], [installDir], [logoUrl], [copyRight], [managerName],[Email], [metaKeywords], [metaContent], [isHtml], [webfso], [isOpen], [closeRead], [badWords], [smtpServer], [smtpUser], [smtpPort], [smtpPassword],[templateDir], [WebBannerAddress], [Is_Reg], [Is_EmailValidate], [Is_Flag], [Is_EmailOneByOne], [Is_ValidateImg], [Is_ValidateQ], [Q_1], [A_1], [Q_2],[A_2], [Q_3], [A_3], [UserNameShort], [UserNameLength], [No_Reg_UserName])VALUES('人才网','人才网','http://www.talentsite.example', '/','Skins/Skin1/images/logo.jpg', '<center>人才系统 &nbsp;&nbsp; 版权所有<br>copyright&copy;2008 &nbsp;www.talentsite.example, All Rights Reserved<br>&nbsp;蜀ICP备00000000</center>', 'webmaster', 'webmaster@talentsite.example', '人才', '人才', 0, 'fso', 1, '系统维护', '法轮功','163.com', 'webmaster', 0, 'YOUR_SMTP_PASSWORD', '/', 'Skins/Skin1/images/index_r2_c8.jpg', 1,1,1,1, 1,1, '问题一', '答案一', '问题二','答案二', '问题三', '答案三', 6, 20, 'administrator|admin')";
                                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                            }
                            catch { }
                            break;
                        case ("loginLog"):
                            {
                                try
                                {
                                    string str = "truncate table Velvilix_loginLog";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("provCity"):
                            {
                                try
                                {
                                    // Provinces and cities are cleared together, so neither table
                                    // is left with rows when this key is chosen.
                                    string str = "truncate table YX_Provice;truncate table YX_City";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("tradeClass"):
                            {
                                try
                                {
                                    string str = "truncate table YX_TradeClass;truncate table YX_TradeClass_Sec";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("link"):
                            {
                                try
                                {
                                    string str = "truncate table YX_Link";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("notice"):
                            {
                                try
                                {
                                    string str = "truncate table YX_Notice";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("admin"):
                            {
                                try
                                {
                                    // Role codes are built the same way as in
                                    // Initialization_Click; for example "a-X,b-Y" again gives
                                    // "a,b,".
                                    string[] rolelist = SqlHelper.RoleList.Split(',');
                                    string roleLists = "";
                                    foreach (string role in rolelist)
                                    {
                                        roleLists += role.Split('-')[0] + ",";
                                    }
                                    string sqlStr_admin = "insert Velvilix_admin(username,Password,Sex,realName,lastLoginIP,IsManyUserLogin,roleList) values(@username,@password,@sex,@realName,@lastLoginIP,@isManyUserLogin,@roleList)";
                                    SqlParameter[] adminParams = {
                                        new SqlParameter("@username", "admin"),
                                        new SqlParameter("@password", "7F146E9F4B353279B90C174876A6F1F8"),
                                        new SqlParameter("@sex", "1"),
                                        new SqlParameter("@realName", "admin"),
                                        new SqlParameter("@lastLoginIP", "127.0.0.1"),
                                        new SqlParameter("@isManyUserLogin", "1"),
                                        new SqlParameter("@roleList", roleLists)
                                    };
                                    // The admin table is truncated in the same batch before the
                                    // insert, so on success it holds only this one admin account.
                                    // This differs from Initialization_Click, which only relies on
                                    // the earlier full wipe.
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "truncate table Velvilix_admin;" + sqlStr_admin, adminParams);
                                }
                                catch { }
                            }
                            break;
                        case ("jianli"):
                            {
                                try
                                {
                                    // YX_Resume is cleared by the jianli, zhiwei and geren keys
                                    // alike, so choosing any of them empties that table.
                                    string str = "truncate table YX_Jianli;truncate table YX_JianliSC;truncate table YX_Resume";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("zhiwei"):
                            {
                                try
                                {
                                    string str = "truncate table YX_Job;truncate table YX_JobSC;truncate table YX_Resume";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("comnews"):
                            {
                                try
                                {
                                    string str = "truncate table YX_News";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("zy"):
                            {
                                try
                                {
                                    string str = "truncate table YX_ZhuanYeManage";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("kc"):
                            {
                                try
                                {
                                    string str = "truncate table YX_Curricula";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("sxnews"):
                            {
                                try
                                {
                                    string str = "truncate table YX_TrainingInfo";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("articleClass"):
                            {
                                try
                                {
                                    // articleClass clears Velvilix_Article as well as Class, so it
                                    // already covers what the article key does.
                                    string str = "truncate table Class;truncate table Velvilix_Article";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("article"):
                            {
                                try
                                {
                                    string str = "truncate table Velvilix_Article";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("studentnews"):
                            {
                                try
                                {
                                    string str = "truncate table YX_SchoolInfo";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("geren"):
                            {
                                try
                                {
                                    string str = "truncate table YX_GeRenInfo;truncate table YX_Resume;";

                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("com"):
                            {
                                try
                                {
                                    string str = "truncate table YX_Company";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;
                        case ("othercom"):
                            {
                                try
                                {
                                    string str = "truncate table YX_OrganInfo";
                                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);

                                }
                                catch { }
                            }
                            break;

                        default: break;
                    }
                }

                // The completion message is set whenever valuelist was non-empty, even if every
                // key was unknown or every truncate failed, because each failure is swallowed.
                msg.Text = "<font color='red'>操作提示：初始化数据完成！</font>";
            }
        }

    }
}
