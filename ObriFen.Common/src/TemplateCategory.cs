/*
 * Lists, creates, deletes and searches folders and files for the site's template area, and builds
 * HTML-decorated DataTables for display. The listing methods share GetDirectorys, GetFiles and
 * CategorySize and fill one row per subdirectory, then one per file. Delete and the one-argument
 * search are tied to the Template folder under the application root, which is resolved from the
 * current HTTP request. Filesystem errors from the listing helpers are rethrown as plain
 * exceptions that carry only the original message.
 */
using System;
using System.IO;
using System.Data;
using System.Web;

namespace ObriFen.Common
{
	public class TemplateCategory
	{
		public TemplateCategory()
		{ }

		/// <summary>
		/// 获取指定路径下的所有文件夹
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public System.IO.DirectoryInfo[] GetDirectorys(string path)
		{
			System.IO.DirectoryInfo[] dirInfo;
			try
			{
				System.IO.DirectoryInfo Rootdir = new System.IO.DirectoryInfo(path);
				dirInfo = Rootdir.GetDirectories();
			}
			catch (Exception ex)
			{
				//出现异常说明指定路径不存在或没有权限
				throw new Exception(ex.Message);
			}

			return dirInfo;

		}

		/// <summary>
		/// 获取指定路径下的所有文件
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		protected System.IO.FileInfo[] GetFiles(string path)
		{
			System.IO.FileInfo[] fileinfo;
			try
			{
				System.IO.DirectoryInfo Rootdir = new DirectoryInfo(path);
				fileinfo = Rootdir.GetFiles();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return fileinfo;
		}

		/// <summary>
		/// This static field and the one below read HttpContext.Current when the type is first
		/// used, so that first use must happen while a request is being served.
		/// </summary>
		protected static char[] RemoveArray = HttpContext.Current.Request.PhysicalApplicationPath.ToCharArray();//待移除的字符数组,用于编辑文件(如：C:\WWwroot\web1")
		private static readonly string templatePath = Path.Combine(HttpContext.Current.Request.PhysicalApplicationPath, "Template\\");
		private const string prefix = "<img src='Image/floder.jpg' width='18px' height='15px' border='0' />"; //目录前缀
		private const string filefix = "<img src='Image/fileBak.jpg' width='15px' height='15px' border='0'/>";  //文件前缀
		private const string fileUnit = "<font color='gray'>KB</font>";  //文件单位
		/// <summary>
		/// 获取指定路径下的所有的目录和文件，并以Table形式返回
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static DataTable GetCategorysAndFiles(string path)
		{
			DataTable dt = new DataTable();
			// Column 3 stores the same icon markup that is used as the name prefix, which tells
			// directory rows and file rows apart.
			dt.Columns.Add(new DataColumn("名称", System.Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("大小", System.Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("修改时间", System.Type.GetType("System.DateTime")));
			dt.Columns.Add(new DataColumn("类型", System.Type.GetType("System.String")));

			DirectoryInfo[] AllDir = new TemplateCategory().GetDirectorys(path);
			FileInfo[] AllFile = new TemplateCategory().GetFiles(path);

			foreach (DirectoryInfo dir in AllDir)
			{
				DataRow dr = dt.NewRow();
				dr[0] = prefix + dir.Name;
				// CategorySize returns bytes, divided by 1024 before the KB label is appended; only
				// top-level files are counted.
				dr[1] = string.Format("{0}{1}",(new TemplateCategory().CategorySize(path + @"\" + dir.Name) / 1024).ToString(), fileUnit);
				dr[2] = dir.LastWriteTime;
				dr[3] = prefix;
				dt.Rows.Add(dr);
			}

			foreach (FileInfo file in AllFile)
			{
				DataRow dr = dt.NewRow();
				dr[0] = filefix + file.Name;
				// Both units are truncated: 3,000,000 bytes gives 2929KB=2MB.
				dr[1] = (file.Length / 1024).ToString() + "KB=" + (file.Length / 1024 / 1024).ToString() + "MB";
				dr[2] = file.LastWriteTime;
				dr[3] = filefix;
				dt.Rows.Add(dr);
			}

			return dt;
		}

		public static DataTable GetCategorysAndFile(string path)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add(new DataColumn("名称", System.Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("大小", System.Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("修改时间", System.Type.GetType("System.DateTime")));
			dt.Columns.Add(new DataColumn("类型", System.Type.GetType("System.String")));
			dt.Columns.Add(new DataColumn("操作", System.Type.GetType("System.String")));//编辑链接

			DirectoryInfo[] AllDir = new TemplateCategory().GetDirectorys(path);
			FileInfo[] AllFile = new TemplateCategory().GetFiles(path);

			foreach (DirectoryInfo dir in AllDir)
			{
				DataRow dr = dt.NewRow();
				dr[0] = prefix + dir.Name;
				dr[1] = string.Format("{0}{1}", (new TemplateCategory().CategorySize(path + @"\" + dir.Name) / 1024).ToString(), fileUnit);
				dr[2] = dir.LastWriteTime;
				dr[3] = prefix;
				dr[4] = string.Empty;
				dt.Rows.Add(dr);
			}

			string appPath = new string(RemoveArray);
			foreach (FileInfo file in AllFile)
			{
				DataRow dr = dt.NewRow();
				dr[0] = filefix + file.Name;
				// The MB figure divides the KB value by 1000, so 3,000,000 bytes gives 2929 and 2.
				dr[1] = (file.Length / 1024).ToString() + "<Font color='gray'>KB≈</font>" + (file.Length / 1024 / 1000).ToString() + "<Font color='gray'>MB</font>";
				dr[2] = file.LastWriteTime;
				dr[3] = filefix;
				// The application root is stripped case-insensitively and backslashes become
				// slashes before URL-encoding, so C:\site\Template\a.htm with root C:\site\ gives
				// Template/a.htm.
				string relativePath = file.FullName.StartsWith(appPath, StringComparison.OrdinalIgnoreCase) ? file.FullName.Substring(appPath.Length) : file.FullName;
				dr[4] = "&nbsp;|&nbsp;<a href='" + VirtualPathUtility.ToAbsolute("~/admin/EditTemplate.aspx") + "?TemplateName=" + HttpContext.Current.Server.UrlEncode(relativePath.Replace('\\','/')) + "'>在线编辑</a>";
				dt.Rows.Add(dr);
			}

			return dt;
		}

		/// <summary>
		/// 计算目录的大小
		/// </summary>
		/// <param name="directory"></param>
		/// <returns>目录大小</returns>
		protected long CategorySize(string directory)
		{
			long categorySize = 0;
			// Subfolders are not entered, so nested files add nothing to the total.
			FileInfo[] fileinfo = new DirectoryInfo(directory).GetFiles();
			foreach (FileInfo file in fileinfo)
			{
				categorySize += file.Length;
			}
			return categorySize;
		}



		/// <summary>
		/// 新增栏目
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool CreateCategory(string path)
		{
			bool created = false;
			try
			{
				// An existing path returns false without an exception; any creation error is
				// rethrown as ArgumentException with the same message.
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
					created = true;
				}
				else
					return false;

			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}

			return created;
		}

		/// <summary>
		/// 删除栏目
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool Delete(string path)
		{
			//出出文件类型，如建的aaa.txt,提出txt,判断是否是文件，不是则是目录
			string strPath = path.Substring(path.LastIndexOf('\\') + 1);
			// The containment check runs before anything is deleted, so paths outside the template
			// root return false.
			if (!IsInTemplatePath(path))
			{
				return false;
			}
			// A dot in the last path segment selects the file branch, so ...\news\a.htm is deleted
			// as a file and ...\news is deleted as a directory with all of its contents.
			if (strPath.Contains("."))
			{
				//删除文件
				try
				{
					File.Delete(path);
					return true;
				}
				catch
				{
					return false;
				}
			}
			else
			{
				//删除目录
				try
				{
					Directory.Delete(path, true);
					return true;
				}
				catch
				{
					return false;
				}
			}
			
		}




		private static bool IsInTemplatePath(string path)
		{
			try
			{
				// GetFullPath resolves ".." segments, so a path that climbs out of the template
				// root no longer starts with it.
				string fullPath = Path.GetFullPath(path);
				string basePath = Path.GetFullPath(templatePath);
				// The trailing separator stops a sibling such as Template2 from passing as a
				// prefix match of Template.
				if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					basePath += Path.DirectorySeparatorChar;
				}
				return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
			}
			catch
			{
				// Invalid path characters and other resolution errors count as outside the root.
				return false;
			}
		}

		/// <summary>
		/// 递归查找指定文件夹
		/// </summary>
		/// <param name="_dirName">指定文件名称</param>
		/// <returns></returns>
		public static string TraversingCategorys(string _dirName)
		{
			// The search starts at the Template folder under the application root.
			return TraversingCategorys(templatePath, _dirName);
		}

		/// <summary>
		/// 递归查找指定文件夹
		/// </summary>
		/// <param name="path">起始文件</param>
		/// <param name="_dirName">指定文件名称</param>
		/// <returns></returns>
		public static string TraversingCategorys(string path, string _dirName)
		{
			DirectoryInfo[] dirInfo = new TemplateCategory().GetDirectorys(path);
			string found = string.Empty;
			// The search is depth-first and does not descend into a folder that matches. A later
			// match overwrites an earlier one, so the last match in enumeration order is returned,
			// or an empty string if nothing matches.
			foreach (DirectoryInfo item in dirInfo)
			{
				if (item.Name == _dirName)
				{
					found = item.FullName;
				}
				else
				{
					string sub = TraversingCategorys(item.FullName, _dirName);
					if (sub.Length > 0)
					{
						found = sub;
					}
				}
			}

			return found;
		}


		
	}
}
