/*
 * Offers a DES decryption call whose constructor keeps no state and whose DESDecrypt returns an
 * empty string for any input.
 */
namespace ObriFen.DBUtility
{
    /// <summary>
    /// 加密配置项的读取。被隐藏的配置字符串（colNameList/tblNameList）不在本项目中重建，
    /// 这里不做解密：DESDecrypt 不返回任何明文。
    /// </summary>
    public class Encrypt
    {
        public Encrypt(bool useKey, bool useIV)
        {
        }

        public string DESDecrypt(string text, string key)
        {
            return string.Empty;
        }
    }
}
