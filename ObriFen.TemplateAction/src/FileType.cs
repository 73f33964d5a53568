namespace ObriFen.TemplateAction
{
    /// <summary>
    /// 上传文件类型枚举类
    /// 对文件类型检查
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// 文本类型 = 1
        /// </summary>
        Txt = 1, 
        /// <summary>
        /// 压缩类型 = 2
        /// </summary>
        Rar = 2, 
        /// <summary>
        /// 压缩类型 = 4
        /// </summary>
        Zip = 4, 
        /// <summary>
        /// 图片类型 = 8
        /// </summary>
        Bmp = 8, 
        /// <summary>
        /// 图片类型 = 16
        /// </summary>
        Jpg = 16, 
        /// <summary>
        /// 图片类型 = 32
        /// </summary>
        Gif = 32,
        /// <summary>
        /// 图片类型 = 64
        /// </summary>
        Png = 64, 
        /// <summary>
        /// 文档类型 = 128
        /// </summary>
        Doc = 128, 
        /// <summary>
        /// 文档类型 = 256
        /// </summary>
        Xls = 256, 
        /// <summary>
        /// 文档类型 = 512
        /// </summary>
        Pdf = 512
    }
}
