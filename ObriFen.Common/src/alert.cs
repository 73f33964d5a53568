/*
 * Writes small JavaScript snippets into the current HTTP response to show alerts and redirect the
 * browser. Every message and URL passes through Js so that it can sit inside a single-quoted
 * script string. The navigating helpers end the response once their script is written, while show
 * only appends and lets the page carry on.
 */
using System.Web;
using System.Web.UI;

namespace ObriFen.Common
{
	/// <summary>
	/// 客户端脚本提示与跳转
	/// </summary>
	public class alert
	{
		private static string Js(string str)
		{
			// Backslashes are doubled first, so the backslashes added before quotes are not
			// doubled again; "it's" becomes "it\'s", a newline becomes \n, and null becomes an
			// empty string.
			return (str ?? "").Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "").Replace("\n", "\\n");
		}

		private static void Write(string script, bool end)
		{
			HttpResponse response = HttpContext.Current.Response;
			response.Write("<script type=\"text/javascript\">" + script + "</script>");
			if (end)
			{
				// 调用方的 catch 块在 End 之后写出的内容不再送达浏览器
				response.Flush();
				response.SuppressContent = true;
				// On ASP.NET this stops the request, so no code after the calling helper runs.
				response.End();
			}
		}

		/// <summary>弹出提示</summary>
		public static void show(string msg)
		{
			Write("alert('" + Js(msg) + "');", false);
		}

		/// <summary>弹出提示（随页面输出，不中断页面）</summary>
		public static void showOnly(string msg)
		{
			Page page = HttpContext.Current.Handler as Page;
			if (page == null)
			{
				// Outside a Page handler there is no ClientScript manager, so the alert is written
				// straight into the response instead.
				show(msg);
				return;
			}
			// The key includes the message hash, so the same message registered twice on one page
			// shows only once.
			page.ClientScript.RegisterStartupScript(typeof(alert), "showOnly" + msg.GetHashCode(), "alert('" + Js(msg) + "');", true);
		}

		/// <summary>弹出提示并跳转</summary>
		public static void showAndGo(string msg, string url)
		{
			Write("alert('" + Js(msg) + "');window.location.href='" + Js(url) + "';", true);
		}

		/// <summary>服务器端跳转</summary>
		public static void RedirectUrl(string url)
		{
			// Passing true ends the response after the redirect header is set.
			HttpContext.Current.Response.Redirect(url, true);
		}

		/// <summary>客户端跳转</summary>
		public static void GoHref(string url)
		{
			Write("window.location.href='" + Js(url) + "';", true);
		}

		/// <summary>上级页面跳转</summary>
		public static void GoParent(string url)
		{
			Write("parent.location.href='" + Js(url) + "';", true);
		}
	}
}
