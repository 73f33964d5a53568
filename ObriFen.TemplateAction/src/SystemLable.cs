/*
 * Expands site-wide placeholder tags such as [$WebName$] in template text, using the basic site
 * configuration, then replaces [$Meta_...N$] tags with values read from the YX_Meta table.
 * GetSysInfoStr drives the work: it loads the configuration once and runs each Replace in its own
 * try, so a failure on one tag still lets the rest be tried. It builds the login banner through
 * ReplaceLoginWindow from three cookie slots and finishes with ReplaceMetaInfo. Null or empty
 * input is returned unchanged.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

namespace ObriFen.TemplateAction
{
    public class SystemLable
    {
        public SystemLable()
        {

        }

        public static string GetSysInfoStr(string _source)
        {
            if (!string.IsNullOrEmpty(_source))
            {
                ObriFen.BLL.VelvilixConfig yxConfigBLL = new ObriFen.BLL.VelvilixConfig();
                ObriFen.Model.Velvilix_config yxConfigObj = new ObriFen.Model.Velvilix_config();
                yxConfigObj = yxConfigBLL.GetBasicConfig();
                try
                {
                    // String.Replace swaps every occurrence of the tag; when the config value is
                    // null the tag is removed rather than raising an error.
                    _source = _source.Replace("[$WebName$]", yxConfigObj.webName);
                }
                catch { }
                try
                {
                    _source = _source.Replace("[$WebDir$]", yxConfigObj.installDir);
                }
                catch { }
                try
                {
                    _source = _source.Replace("[$WebTitle$]", yxConfigObj.webTitle);
                }
                catch { }
                try
                {
                    _source = _source.Replace("[$WebUrl$]", yxConfigObj.webUrl);
                }
                catch { }
                try
                {
                    _source = _source.Replace("[$WebIsOpen$]", yxConfigObj.isOpen.ToString());
                }
                catch { }
                try
                {
                    _source = _source.Replace("[$WebCloseDes$]", yxConfigObj.closeRead);
                }
                catch
                { }
                try
                {
                    _source = _source.Replace("[$WebLogoUrl$]", yxConfigObj.logoUrl);
                }
                catch
                { }
                try
                {
                    _source = _source.Replace("[$WebCopyRight$]", yxConfigObj.copyRight);
                }
                catch
                { }
                try
                {
                    _source = _source.Replace("[$WebManName$]", yxConfigObj.managerName);
                }
                catch
                { }
                try
                {
                    _source = _source.Replace("[$WebManEmail$]", yxConfigObj.Email);
                }
                catch
                { }

                try
                {
                    _source = _source.Replace("[$WebCloseAndOpenMsg$]", "<script src=\"" + yxConfigObj.webUrl + "webOpenClose.ashx\" type=\"text/javascript\"></script>");
                }
                catch
                { }

                try
                {
                    _source = _source.Replace("[$WebLoginOkWindow$]", ReplaceLoginWindow(yxConfigObj.webUrl));
                }
                catch
                { }

                try
                {
                    // Runs after the fixed tags and issues one database query per matched meta
                    // tag.
                    _source = ReplaceMetaInfo(_source);
                }
                catch { }
            }


            return _source;

        }



        /// <summary>
        /// 登录窗口信息
        /// </summary>
        /// <param name="_url"></param>
        /// <returns></returns>
        public static string ReplaceLoginWindow(string _url)
        {
            // The greeting is only put in front when at least one slot is logged in.
            string _def = "&nbsp;欢迎光临!&nbsp;";
            string _loginInfo = "";

            // The three cookie slots 1, 2 and 3 are checked independently, so a visitor holding
            // several logins gets one link per slot, in slot order.
            if (!string.IsNullOrEmpty(BLL.Cookie.getCookie(1, "userid")))
            {
                // HtmlEncode turns characters such as < and & in the stored user name into
                // entities, so the name shows as text inside the link.
                _loginInfo = "&nbsp;[<a href='" + _url + "User/Person/Index.aspx'>" + "<Font color='red'>" + HttpUtility.HtmlEncode(BLL.Cookie.getCookie(1, "username")) + "</font>" + "个人求职管理中心</a>]&nbsp;";
            }

            if (!string.IsNullOrEmpty(BLL.Cookie.getCookie(2, "userid")))
            {
                _loginInfo = _loginInfo + "&nbsp;[<a href='" + _url + "User/Company/Index.aspx'>" + "<Font color='red'>" + HttpUtility.HtmlEncode(BLL.Cookie.getCookie(2, "username")) + "</font>" + "企业管理中心</a>]&nbsp;";
            }

            if (!string.IsNullOrEmpty(BLL.Cookie.getCookie(3, "userid")))
            {
                _loginInfo = _loginInfo + "&nbsp;[<a href='" + _url + "User/Organization/Admin_Index.aspx'>" + "<Font color='red'>" + HttpUtility.HtmlEncode(BLL.Cookie.getCookie(3, "username")) + "</font>" + "机构管理中心</a>]&nbsp;";
            }

            // With no cookie set the result is an empty string, so [$WebLoginOkWindow$] vanishes
            // from the page rather than leaving the greeting alone.
            if (!string.IsNullOrEmpty(_loginInfo))
            {
                return _def + _loginInfo;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 替换元数据标签
        /// </summary>
        /// <param name="StrSource"></param>
        /// <returns></returns>

        public static string ReplaceMetaInfo(string StrSource)
        {
            if (!string.IsNullOrEmpty(StrSource))
            {
                // Matches tags like [$Meta_Key12$]: the lazy \w+? takes the shortest name part
                // that lets ID capture the trailing digits, e.g. [$Meta_Content7$] gives MetaName
                // "[$Meta_Content7$]" and ID "7".
                string match = "(?<MetaName>\\[\\$Meta_\\w+?(?<ID>\\d+)\\$\\])";
                Regex regex = new Regex(match, RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
                // Declared outside the loop, so a tag containing neither "_key" nor "_content"
                // keeps the column chosen for the previous tag; before any such choice it stays
                // empty and the tag is skipped.
                string colName = "";
                foreach (Match m in regex.Matches(StrSource))
                {
                    string matchStr = System.Text.RegularExpressions.Regex.Match(m.Value, match).Groups["MetaName"].Value;
                    string matchId = System.Text.RegularExpressions.Regex.Match(m.Value, match).Groups["ID"].Value;
                    // Both checks run in turn, so a tag containing both "_key" and "_content" ends
                    // up with YX_Des.
                    if (matchStr.ToLower().Contains("_key"))
                    {
                        colName = "YX_Key";
                    }
                    if (matchStr.ToLower().Contains("_content"))
                    {
                        colName = "YX_Des";
                    }

                    if (!string.IsNullOrEmpty(colName))
                    {
                        try
                        {
                            // Any exception from the query or the string cast is swallowed,
                            // leaving that tag in the text.
                            string colValue = (string)DBUtility.SqlHelper.ExecuteScalar(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, "select " + colName + " from YX_Meta where YX_ID=" + matchId);
                            // Replace clears every copy of the same tag at once; a later match of
                            // that tag still queries but finds nothing left to replace.
                            StrSource = StrSource.Replace(matchStr, colValue);
                        }
                        catch { }
                    }
                }
            }
            return StrSource;
        }
    }
}
