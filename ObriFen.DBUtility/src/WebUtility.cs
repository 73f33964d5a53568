/*
 * Gives pages helpers for trimming and tag-stripping input, truncating by length, converting
 * between text and HTML, editing query strings and attaching onblur scripts to controls. Most of
 * them are stateless string functions. GetNameById runs a database lookup, and checkObj and
 * checkResult test whether a COM ProgID is registered.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ObriFen.DBUtility
{
    /// <summary>
    /// 页面常用方法：输入过滤、字符串截取、地址参数处理、控件脚本
    /// </summary>
    public class WebUtility
    {
        /// <summary>过滤输入：去掉首尾空白与 HTML 标记，限制长度</summary>
        public static string InputText(string text)
        {
            return InputText(text, int.MaxValue);
        }

        /// <summary>
        /// The text is cut before the tags are removed, so maxLength limits the raw text:
        /// "&lt;b&gt;hi&lt;/b&gt;" with a maxLength of 5 becomes "&lt;b&gt;hi" and then "hi".
        /// </summary>
        public static string InputText(string text, int maxLength)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            text = text.Trim();
            if (text.Length > maxLength)
                text = text.Substring(0, maxLength);
            // Removes "<" followed by a letter, "/" or "!" up to the next ">". "a < b" is kept,
            // while "<br>" and "<!-- x -->" are removed.
            return Regex.Replace(text, "<[A-Za-z/!][^>]*>", string.Empty);
        }

        /// <summary>失去焦点时去掉首尾空白</summary>
        public static void WebControlOnblur(WebControl control)
        {
            control.Attributes["onblur"] = "this.value=this.value.replace(/^\\s+|\\s+$/g,'');";
        }

        /// <summary>失去焦点时去掉首尾空白，内容为空时显示提示层</summary>
        public static void WebControlOnblur(WebControl control, string divId)
        {
            // divId is placed into the script as given. The div is shown when the trimmed value is
            // empty and hidden otherwise.
            control.Attributes["onblur"] = "this.value=this.value.replace(/^\\s+|\\s+$/g,'');var d=document.getElementById('" + divId + "');if(d)d.style.display=this.value==''?'':'none';";
        }

        public static void HtmlControlOnblur(HtmlControl control)
        {
            control.Attributes["onblur"] = "this.value=this.value.replace(/^\\s+|\\s+$/g,'');";
        }

        /// <summary>按字节长度截取（汉字计 2）</summary>
        public static string GetLengthAll(string str, int length)
        {
            if (string.IsNullOrEmpty(str))
                return string.Empty;
            int n = 0;
            for (int i = 0; i < str.Length; i++)
            {
                // Characters above 127 count as 2. With a length of 5, "ab中文" counts 1, 2, 4, then
                // 6, which is over the limit, so "ab中" is returned.
                n += str[i] > 127 ? 2 : 1;
                if (n > length)
                    return str.Substring(0, i);
            }
            return str;
        }

        public static string SubString(string str, int length)
        {
            // A null input returns "" rather than null.
            if (string.IsNullOrEmpty(str) || str.Length <= length)
                return str ?? string.Empty;
            return str.Substring(0, length);
        }

        /// <summary>文本转为 HTML</summary>
        public static string StringToHtml(string str)
        {
            if (string.IsNullOrEmpty(str))
                return string.Empty;
            // Encoding first makes any tags show as text. CRLF is replaced before LF so that each
            // line break gives one <br />.
            return HttpUtility.HtmlEncode(str).Replace("\r\n", "<br />").Replace("\n", "<br />");
        }

        /// <summary>HTML 还原为文本</summary>
        public static string HtmlToString(string str)
        {
            if (string.IsNullOrEmpty(str))
                return string.Empty;
            // Only the exact form "<br />" turns back into a line break.
            return HttpUtility.HtmlDecode(str.Replace("<br />", "\r\n"));
        }

        /// <summary>去掉地址中的 page 参数</summary>
        public static string ReplacePager(string url)
        {
            return ReplaceUrlKey(url, "page");
        }

        /// <summary>地址末尾补上 ? 或 &amp;，以便追加参数</summary>
        public static string UrlOperation(string url)
        {
            // "list.aspx" becomes "list.aspx?", and "list.aspx?a=1" becomes "list.aspx?a=1&".
            if (url.IndexOf('?') == -1)
                return url + "?";
            if (url.EndsWith("?") || url.EndsWith("&"))
                return url;
            return url + "&";
        }

        /// <summary>去掉地址中的指定参数（地址中没有该参数时原样返回，保留末尾的 ? 或 &amp;）</summary>
        public static string ReplaceUrlKey(string url, string key)
        {
            // Matches "key=" with a case-insensitive key, so the key "page" doesn't touch
            // "pagesize=10". "list.aspx?page=3&t=1" becomes "list.aspx?t=1", and
            // "list.aspx?t=1&page=3" becomes "list.aspx?t=1&" before the trim removes the "&".
            string result = Regex.Replace(url, "([?&])" + Regex.Escape(key) + "=[^&]*&?", "$1", RegexOptions.IgnoreCase);
            return result == url ? url : result.TrimEnd('&', '?');
        }

        /// <summary>去掉查询条件中的语句分隔符与注释符</summary>
        public static string replaceStr(string str)
        {
            if (string.IsNullOrEmpty(str))
                return string.Empty;
            return str.Replace(";", "").Replace("--", "").Replace("/*", "").Replace("*/", "");
        }

        /// <summary>根据机构编号取机构名称</summary>
        public static string GetNameById(string id)
        {
            // The id is passed as a string parameter. No matching row gives null, and a NULL name
            // gives DBNull, whose ToString is "", so both return an empty string.
            object name = SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select yx_InterName from YX_OrganInfo where YX_ID=@id", new SqlParameter("@id", id));
            return name == null ? string.Empty : name.ToString();
        }

        /// <summary>组件是否可用</summary>
        public static bool checkObj(string progId)
        {
            try
            {
                // Returns false when the ProgID isn't registered, and also when the lookup throws.
                return Type.GetTypeFromProgID(progId) != null;
            }
            catch
            {
                return false;
            }
        }

        public static void checkResult(Label label, string progId)
        {
            label.Text = checkObj(progId) ? "√ 支持" : "× 不支持";
        }
    }
}
