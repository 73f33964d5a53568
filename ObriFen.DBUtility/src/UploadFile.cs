/*
 * Checks an uploaded image's extension and size, saves it under a site folder with a timestamped
 * name, and returns the relative path. Any check that fails returns a message that starts with
 * "error:" instead, and nothing is saved.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;

namespace ObriFen.DBUtility
{
    /// <summary>
    /// 图片上传：保存到站点下的指定目录，返回"目录/文件名"，失败时返回以 error 开头的提示
    /// </summary>
    public class UploadFile
    {
        //上传大小限制（KB）
        public static readonly int ArticleMaxSize = 1024;
        public static readonly int LogoMaxSize = 1024;
        public static readonly int QYLogoMaxSize = 500;

        private static readonly string[] picExt = { ".jpg", ".jpeg", ".gif", ".png", ".bmp" };

        public static string UploadPicFile(FileUpload fileUpload, string dir, string prefix, int maxSize)
        {
            if (fileUpload == null || !fileUpload.HasFile)
                return "error:请选择要上传的文件";
            // ToLower makes the comparison ignore case, so "A.JPG" passes. Only the file name's
            // extension is checked.
            string ext = Path.GetExtension(fileUpload.FileName).ToLower();
            if (Array.IndexOf(picExt, ext) == -1)
                return "error:只能上传 jpg、gif、png、bmp 格式的图片";
            // maxSize is in KB, so QYLogoMaxSize, 500, allows up to 512000 bytes.
            if (fileUpload.PostedFile.ContentLength > maxSize * 1024)
                return "error:文件大小不能超过" + maxSize + "K";
            // Slashes at either end of dir are stripped before MapPath, and the folder is created
            // if it doesn't exist.
            string folder = HttpContext.Current.Server.MapPath("~/" + dir.Trim('/'));
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            // The name is the prefix, then a 17-digit timestamp down to milliseconds, then the
            // lower-cased extension.
            string fileName = prefix + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ext;
            fileUpload.SaveAs(Path.Combine(folder, fileName));
            // A dir of "upload/" with prefix "qy" returns "upload/qy", then the timestamp and the
            // extension.
            return dir.TrimEnd('/') + "/" + fileName;
        }
    }
}
