namespace ObriFen.Model
{
    /// <summary>
    /// 区区管理--实体类
    /// </summary>
    public class YX_Region
    {
        /// <summary>
        /// Unlike Velvilix_config, this class is not marked Serializable. A new instance holds 0 for
        /// YX_ID and YX_IsJieShou and null for every string.
        /// </summary>
        private int _yx_id;
        private string _yx_username;
        private string _yx_pwd;
        private string _email;
        private int _yx_isjieshou;

        /// <summary>
        /// 默认构造方法
        /// </summary>
        public YX_Region()
        { }

        #region "属性区"
        /// <summary>
        /// 编号
        /// </summary>
        public int YX_ID
        {
            get { return _yx_id; }
            set { _yx_id = value; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string YX_UserName
        {
            get { return _yx_username; }
            set { _yx_username = value; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string YX_Pwd
        {
            get { return _yx_pwd; }
            set { _yx_pwd = value; }
        }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        /// <summary>
        /// 是否开页面负责接收人，0不接收1接收
        /// </summary>
        public int YX_IsJieShou
        {
            get { return _yx_isjieshou; }
            // Only 0 and 1 are described, but any int is accepted and stored unchanged.
            set { _yx_isjieshou = value; }
        }
        #endregion
    }
}
