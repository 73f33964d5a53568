/*
 * Reads and writes whole text files in a chosen encoding, using the shared defaultEncoding when
 * none is given. Every write overload funnels into the five-argument WriteTextFile, which can
 * create the target's folder first and then overwrites the file.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.IO;

namespace ObriFen.TemplateAction
{
    public class FileAccessHelper
    {


        /// <summary>
        /// Used by each overload that takes no Encoding, so plain reads and plain writes agree on
        /// the encoding.
        /// </summary>
        private static System.Text.Encoding defaultEncoding = Encoding.Default;

        //读取文件
        public static string ReadTextFile(string fileName)
        {
            return ReadTextFile(fileName, defaultEncoding);
        }

        public static string ReadTextFile(string fileName, Encoding encoding)
        {
            // ReadToEnd returns the whole file as one string; the using block closes the file even
            // when reading throws.
            using (StreamReader reader = new StreamReader(fileName, encoding))
                return reader.ReadToEnd();
        }



        public static void WriteTextFile(string fileName, string text)
        {
            WriteTextFile(fileName, text, false, true, defaultEncoding);
        }

        public static void WriteTextFile(string fileName, string text, Encoding encoding)
        {
            WriteTextFile(fileName, text, false, true, encoding);
        }

        public static void WriteTextFile(string fileName, string text, bool createDir)
        {
            WriteTextFile(fileName, text, false, createDir, defaultEncoding);
        }

        public static void WriteTextFile(string fileName, string text, bool createDir, Encoding encoding)
        {
            WriteTextFile(fileName, text, false, createDir, encoding);
        }

        public static void WriteTextFile(string fileName, string text, bool append, bool createDir, Encoding encoding)
        {
            if (createDir)
            {
                // Takes the folder part of the path, e.g. "C:\site\a\b.htm" gives "C:\site\a".
                string dirName = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(dirName))
                    Directory.CreateDirectory(dirName);
            } 
            // With append false an existing file is truncated and replaced; with true the text is
            // added at its end.
            using (StreamWriter writer = new StreamWriter(fileName, append, encoding))
                writer.Write(text);
        }

    }
}
