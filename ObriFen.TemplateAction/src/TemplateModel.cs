/*
 * Holds one template record as a plain data object: an int id, a name, a description and an int
 * default flag. The values can be set one by one through properties or all at once through the
 * four-argument constructor.
 */
namespace ObriFen.TemplateAction
{
    /// <summary>
    /// 模板对象
    /// </summary>
    public class TemplateModel
    {
        /// <summary>
        /// These fields back the properties below. With the parameterless constructor they start at
        /// 0 or null.
        /// </summary>
        int _tp_id;
        string _tp_name;
        string _tp_des;
        /// <summary>
        /// The default flag is an int, not a bool, and this class places no limit on its value.
        /// </summary>
        int _tp_isdefault;

        /// <summary>
        /// 构造执行，初始化类的实例
        /// </summary>
        public TemplateModel() { }

        /// <summary>
        /// 模板ＩＤ
        /// </summary>
        public int TP_ID
        {
            get { return _tp_id; }
            set { _tp_id = value; }
        }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TP_Name
        {
            get { return _tp_name; }
            set { _tp_name = value; }
        }

        /// <summary>
        /// 模板描述
        /// </summary>
        public string TP_Des
        {
            get { return _tp_des; }
            set { _tp_des = value; }
        }

        /// <summary>
        /// 是否默认
        /// </summary>
        public int TP_IsDefault
        {
            get { return _tp_isdefault; }
            set { _tp_isdefault = value; }
        }

        /// <summary>
        /// 赋参构造函数，初始化类的实例
        /// </summary>
        /// <param name="_TP_ID">模板ＩＤ</param>
        /// <param name="_TP_Name">模板名称</param>
        /// <param name="_TP_Des">模板描述</param>
        /// <param name="_TP_IsDefault">是否默认</param>
        public TemplateModel(int _TP_ID, string _TP_Name, string _TP_Des,int _TP_IsDefault)
        {
            // Each argument is stored exactly as given, with no validation or null check.
            this.TP_ID = _TP_ID;
            this.TP_Name = _TP_Name;
            this.TP_Des = _TP_Des;
            this.TP_IsDefault = _TP_IsDefault;
        }
    }
}
