namespace ObriFen
{
    /// <summary>
    /// 即 ObriFen.DBUtility.WebUtility：供未引用 ObriFen.DBUtility 的页面直接使用
    /// </summary>
    public class WebUtility : ObriFen.DBUtility.WebUtility
    {
    }
}
