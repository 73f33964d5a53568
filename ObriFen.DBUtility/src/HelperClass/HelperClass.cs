namespace ObriFen.DBUtility.HelperClass
{
    /// <summary>
    /// 辅助类命名空间（GetStringData 引用此命名空间）
    /// </summary>
    public static class HelperClassInfo
    {
    }
}
