/*
 * Extends the inherited file read/write helper with a delete that does nothing when the file is
 * absent and a copy that follows the caller's overwrite flag.
 */
using System.IO;

namespace ObriFen.DBUtility
{
    /// <summary>
    /// 文件读写：即 ObriFen.TemplateAction.FileAccessHelper，另有删除与复制文件
    /// </summary>
    public class fileHelper : ObriFen.TemplateAction.FileAccessHelper
    {
        public void Delete(string fileName)
        {
            if (File.Exists(fileName))
                File.Delete(fileName);
        }

        public void CopyTo(string sourceFileName, string destFileName, bool overwrite)
        {
            File.Copy(sourceFileName, destFileName, overwrite);
        }
    }
}
