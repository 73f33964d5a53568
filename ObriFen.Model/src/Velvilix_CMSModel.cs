/*
 * Carries one micro-site model record as seven plain properties, with no validation and an empty
 * constructor, so ints start at 0 and strings at null. The values are independent of each other,
 * and any rule linking them is kept outside this class.
 */
namespace ObriFen.Model
{
    public class Velvilix_CMSModel
    {
        public Velvilix_CMSModel() { }
        #region 微网站模型
        /// <summary>
        /// 自增ID
        /// </summary>
        private int _yx_id;
        public int YX_ID
        {
            set { _yx_id = value; }
            get { return _yx_id; }
        }
        /// <summary>
        /// 模版类型
        /// </summary>
        private int _yx_templatetype;
        public int YX_TemplateType
        {
            set { _yx_templatetype = value; }
            get { return _yx_templatetype; }
        }
        /// <summary>
        /// 模型名称
        /// </summary>
        private string _yx_cmsmodelname;
        public string YX_CMSModelName
        {
            set { _yx_cmsmodelname = value; }
            get { return _yx_cmsmodelname; }
        }
        /// <summary>
        /// 模型类型
        /// </summary>
        private string _yx_cmstype;
        public string YX_CMSType
        {
            set { _yx_cmstype = value; }
            get { return _yx_cmstype; }
        }
        /// <summary>
        /// 模型说明
        /// </summary>
        private string _yx_cmssm;
        public string YX_CMSSM
        {
            set { _yx_cmssm = value; }
            get { return _yx_cmssm; }
        }
        /// <summary>
        /// 开启ASPX路径
        /// </summary>
        private string _yx_cmsurl;
        /// <summary>
        /// Stored as given, with no check on whether the path is relative, rooted or names a page
        /// that exists.
        /// </summary>
        public string YX_CMSUrl
        {
            set { _yx_cmsurl = value; }
            get { return _yx_cmsurl; }
        }
        /// <summary>
        /// 绑定栏目ID
        /// </summary>
        private int _channelid;
        /// <summary>
        /// A bare int with no link enforced here, so keeping it equal to an existing
        /// Velvilix_channel.id is up to the code that sets it.
        /// </summary>
        public int ChannelID
        {
            set { _channelid = value; }
            get { return _channelid; }
        }
        #endregion  成员方法
    }
}
