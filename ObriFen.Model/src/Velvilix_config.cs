/*
 * Holds the site-wide settings of the enterprise site: site identity and SEO text, the open or
 * closed state, mail server login, template choice, and the member-registration rules with three
 * question and answer pairs. It only stores values and has no behaviour of its own. An instance is
 * filled either by the parameterless constructor followed by property setters, or in one step by
 * the 37-argument constructor, which copies each argument into its field. Every property is a
 * plain get/set pair over one backing field with no checks or conversions, so callers must keep
 * any ranges or formats. The [Serializable] attribute lets runtime serializers write out the whole
 * instance, every field included.
 */
using System;

namespace ObriFen.Model
{
    /// <summary>
    /// 企业网系统基本配置-实体类
    /// </summary>
    [Serializable]
    public class Velvilix_config
    {
        /// <summary>
        /// The first 21 fields, down to _templateDir, are protected, so a subclass can read and
        /// write them directly; the fields from _webbanneraddress on are private and reachable only
        /// through their properties. After the parameterless constructor, every int here is 0,
        /// _isHtml is false and every string is null.
        /// </summary>
        protected int _iD;
        protected string _webName;
        protected string _webTitle;
        protected string _webUrl;
        protected string _installDir;
        protected string _logoUrl;
        protected string _copyRight;
        protected string _managerName;
        protected string _email;
        protected string _metaKeywords;
        protected string _metaContent;
        /// <summary>
        /// The static-page switch is a real bool, while the other on/off settings below (_isOpen
        /// and the _is_* flags) are ints. Any int value can be stored in those, not only 0 and 1.
        /// </summary>
        protected bool _isHtml;
        protected string _webfso;
        protected int _isOpen;
        protected string _closeRead;
        protected string _badWords;
        protected string _smtpServer;
        protected string _smtpUser;
        /// <summary>
        /// The name is all lower-case, unlike its property smtpPort. It stays 0 until the full
        /// constructor or the setter gives it a port.
        /// </summary>
        protected int _smtpport;
        /// <summary>
        /// Kept as plain text in memory. Because the class is [Serializable], this value is written
        /// out together with the rest of the object whenever an instance is serialized.
        /// </summary>
        protected string _smtpPassword;
        protected string _templateDir;
        /// <summary>
        /// From here on the fields are private, so a subclass cannot assign them directly and must
        /// go through the public properties.
        /// </summary>
        private string _webbanneraddress;
        private int _is_reg;
        private int _is_emailvalidate;
        private int _is_flag;
        private int _is_emailonebyone;
        private int _is_validateimg;
        private int _is_validateq;
        /// <summary>
        /// Three question and answer pairs are held in separate fields rather than a collection;
        /// Q_n is meant to go with A_n, but nothing here ties them together or checks that both are
        /// set.
        /// </summary>
        private string _q_1;
        private string _a_1;
        private string _q_2;
        private string _a_2;
        private string _q_3;
        private string _a_3;
        private int _usernameshort;
        private int _usernamelength;
        /// <summary>
        /// Holds the whole list of blocked account names as one string; nothing in this class
        /// splits or trims it.
        /// </summary>
        private string _no_reg_username;

        /// <summary>
        ///企业网系统基本配置描述
        /// </summary>
        public Velvilix_config()
        {
        }
        /// <summary>
        /// 企业网系统基本配置描述
        /// </summary>
        /// <param name="iD">编号</param>
        /// <param name="webName">网站名称</param>
        /// <param name="webTitle">网站标题</param>
        /// <param name="webUrl">网站首页网址</param>
        /// <param name="installDir">安装目录</param>
        /// <param name="logoUrl">网站logo URl</param>
        /// <param name="copyRight">版权信息</param>
        /// <param name="managerName">管理员</param>
        /// <param name="email">管理员邮箱</param>
        /// <param name="metaKeywords">关键词</param>
        /// <param name="metaContent">网址描述</param>
        /// <param name="isHtml">启用静态</param>
        /// <param name="webfso">组件标示</param>
        /// <param name="isOpen">开启网站</param>
        /// <param name="closeRead">关闭网站原因</param>
        /// <param name="badWords">不良词汇</param>
        /// <param name="smtpServer">SMTP服务器</param>
        /// <param name="smtpUser">SMTP用户账号</param>
        /// <param name="smtpPassword">SMTP邮箱密码</param>
        /// <param name="templateDir">模板选择</param>
        public Velvilix_config(int iD, string webName, string webTitle, string webUrl, string installDir, string logoUrl, string copyRight, string managerName, string email, string metaKeywords, string metaContent, bool isHtml, string webfso, int isOpen, string closeRead, string badWords, string smtpServer, string smtpUser, string smtpPassword, string templateDir, int smtpPort,string webbanneraddress,int is_reg,int is_emailvalidate,int is_flag,int is_emailonebyone,int is_validateimg,int is_validateq,string q_1,string a_1,string q_2,string a_2,string q_3,string a_3,int usernameshort,int usernamelength,string no_reg_username)
        {
            // Each argument is copied to its field unchanged, so nulls and out-of-range ints are
            // stored as given. The argument order is not the field order: smtpPort is the 21st
            // argument, after templateDir, not next to smtpServer, so a positional call that
            // follows the field layout would put the template directory where the port is
            // expected.
            this._iD = iD;
            this._webName = webName;
            this._webTitle = webTitle;
            this._webUrl = webUrl;
            this._installDir = installDir;
            this._logoUrl = logoUrl;
            this._copyRight = copyRight;
            this._managerName = managerName;
            this._email = email;
            this._metaKeywords = metaKeywords;
            this._metaContent = metaContent;
            this._isHtml = isHtml;
            this._webfso = webfso;
            this._isOpen = isOpen;
            this._closeRead = closeRead;
            this._badWords = badWords;
            this._smtpServer = smtpServer;
            this._smtpUser = smtpUser;
            this._smtpPassword = smtpPassword;
            this._templateDir = templateDir;
            // The port is assigned after _templateDir, to match where smtpPort sits in the
            // argument list.
            this._smtpport = smtpPort;
            // These assignments fill the private registration fields; they are the only way to set
            // them apart from their property setters.
            this._webbanneraddress = webbanneraddress;
            this._is_reg = is_reg;
            this._is_emailvalidate = is_emailvalidate;
            this._is_flag = is_flag;
            this._is_emailonebyone = is_emailonebyone;
            this._is_validateimg = is_validateimg;
            this._is_validateq = is_validateq;
            this._q_1 = q_1;
            this._a_1 = a_1;
            this._q_2 = q_2;
            this._a_2 = a_2;
            this._q_3 = q_3;
            this._a_3 = a_3;
            this._usernameshort = usernameshort;
            this._usernamelength = usernamelength;
            this._no_reg_username = no_reg_username;
        }
        #region "属性区"
        /// <summary>
        /// 编号
        /// </summary>
        public int ID
        {
            // Every property below follows this pattern: the setter stores the value as is and the
            // getter returns the field, with no validation, trimming or change notification.
            set { _iD = value; }
            get { return _iD; }
        }
        /// <summary>
        /// 网站名称
        /// </summary>
        public string webName
        {
            set { _webName = value; }
            get { return _webName; }
        }
        /// <summary>
        /// 网站标题
        /// </summary>
        public string webTitle
        {
            set { _webTitle = value; }
            get { return _webTitle; }
        }
        /// <summary>
        /// 网站首页网址
        /// </summary>
        public string webUrl
        {
            set { _webUrl = value; }
            get { return _webUrl; }
        }
        /// <summary>
        /// 安装目录
        /// </summary>
        public string installDir
        {
            set { _installDir = value; }
            get { return _installDir; }
        }
        /// <summary>
        /// 网站logo Url
        /// </summary>
        public string logoUrl
        {
            set { _logoUrl = value; }
            get { return _logoUrl; }
        }
        /// <summary>
        /// 版权信息
        /// </summary>
        public string copyRight
        {
            set { _copyRight = value; }
            get { return _copyRight; }
        }
        /// <summary>
        /// 管理员
        /// </summary>
        public string managerName
        {
            set { _managerName = value; }
            get { return _managerName; }
        }
        /// <summary>
        /// 管理员邮箱
        /// </summary>
        public string Email
        {
            // The property is Email, with a capital letter, while the constructor argument is
            // email; both reach the same _email field.
            set { _email = value; }
            get { return _email; }
        }
        /// <summary>
        /// 关键词
        /// </summary>
        public string metaKeywords
        {
            set { _metaKeywords = value; }
            get { return _metaKeywords; }
        }
        /// <summary>
        /// 网址描述
        /// </summary>
        public string metaContent
        {
            set { _metaContent = value; }
            get { return _metaContent; }
        }
        /// <summary>
        /// 启用静态
        /// </summary>
        public bool isHtml
        {
            set { _isHtml = value; }
            get { return _isHtml; }
        }
        /// <summary>
        /// 组件标示
        /// </summary>
        public string webfso
        {
            set { _webfso = value; }
            get { return _webfso; }
        }
        /// <summary>
        /// 开启网站
        /// </summary>
        public int isOpen
        {
            // Although it reads as a switch, this is an int, so a caller comparing it to 1 will
            // treat 2 or -1 as closed.
            set { _isOpen = value; }
            get { return _isOpen; }
        }
        /// <summary>
        /// 关闭网站原因
        /// </summary>
        public string closeRead
        {
            set { _closeRead = value; }
            get { return _closeRead; }
        }
        /// <summary>
        /// 不良词汇
        /// </summary>
        public string badWords
        {
            set { _badWords = value; }
            get { return _badWords; }
        }
        /// <summary>
        /// SMTP服务器
        /// </summary>
        public string smtpServer
        {
            set { _smtpServer = value; }
            get { return _smtpServer; }
        }
        /// <summary>
        /// SMTP用户账号
        /// </summary>
        public string smtpUser
        {
            set { _smtpUser = value; }
            get { return _smtpUser; }
        }
        /// <summary>
        /// SMTP邮箱密码
        /// </summary>
        public string smtpPassword
        {
            // The getter returns the stored password text exactly as it was set; no hashing or
            // masking happens here.
            set { _smtpPassword = value; }
            get { return _smtpPassword; }
        }
        /// <summary>
        /// SMTP服务器端口
        /// </summary>
        public int smtpPort
        {
            // Reads and writes _smtpport; a freshly created instance reports 0 until a port is
            // assigned.
            set { _smtpport = value; }
            get { return _smtpport; }
        }
        /// <summary>
        /// 模板选择
        /// </summary>
        public string templateDir
        {
            set { _templateDir = value; }
            get { return _templateDir; }
        }
        /// <summary>
        /// 网站banner地址
        /// </summary>
        public string WebBannerAddress
        {
            set { _webbanneraddress = value; }
            get { return _webbanneraddress; }
        }

          /// <summary>
        /// 是否启用注册，1启用
        /// </summary>
        public int Is_Reg
        {
            // As the summary says, 1 means registration is on. Any other stored value, including
            // the default 0 of a new instance, is simply returned as is.
            set { _is_reg = value; }
            get { return _is_reg; }
        }
        /// <summary>
        /// 是否启用电子邮件确认，1启用
        /// </summary>
        public int Is_EmailValidate
        {
            set { _is_emailvalidate = value; }
            get { return _is_emailvalidate; }
        }
        /// <summary>
        /// 是否启用注册分组后新会员未分组
        /// </summary>
        public int Is_Flag
        {
            set { _is_flag = value; }
            get { return _is_flag; }
        }
        /// <summary>
        /// 是否允许相同email地址的用户注册0为可以，1为不可以
        /// </summary>
        public int Is_EmailOneByOne
        {
            // The meaning is reversed from the other flags: 0 allows several accounts with the
            // same address, 1 forbids it, so a new instance, holding 0, allows duplicates.
            set { _is_emailonebyone = value; }
            get { return _is_emailonebyone; }
        }
        /// <summary>
        /// 是否验证码验证1开启
        /// </summary>
        public int Is_ValidateImg
        {
            set { _is_validateimg = value; }
            get { return _is_validateimg; }
        }
        /// <summary>
        /// 是否启用密码提问验证，为1启用
        /// </summary>
        public int Is_ValidateQ
        {
            set { _is_validateq = value; }
            get { return _is_validateq; }
        }
        /// <summary>
        /// 密码提问第一个
        /// </summary>
        public string Q_1
        {
            // Each question and answer is an independent string property, so setting Q_1 without
            // A_1 leaves A_1 at its previous value, or null on a new instance.
            set { _q_1 = value; }
            get { return _q_1; }
        }
        /// <summary>
        /// 密码提问的第一个答案
        /// </summary>
        public string A_1
        {
            set { _a_1 = value; }
            get { return _a_1; }
        }
        /// <summary>
        /// 密码提问第二个
        /// </summary>
        public string Q_2
        {
            set { _q_2 = value; }
            get { return _q_2; }
        }
        /// <summary>
        /// 密码提问的第二个答案
        /// </summary>
        public string A_2
        {
            set { _a_2 = value; }
            get { return _a_2; }
        }
        /// <summary>
        /// 密码提问第三个
        /// </summary>
        public string Q_3
        {
            set { _q_3 = value; }
            get { return _q_3; }
        }
        /// <summary>
        /// 密码提问的第三个答案
        /// </summary>
        public string A_3
        {
            set { _a_3 = value; }
            get { return _a_3; }
        }
        /// <summary>
        /// 允许注册用户名中有空
        /// </summary>
        public int UserNameShort
        {
            // Stored like the other flags as a bare int; the setter accepts any value without
            // checking it.
            set { _usernameshort = value; }
            get { return _usernameshort; }
        }
        /// <summary>
        /// 用户名是否允许长度小于3位0为允许小于3位，1不允许小于3位
        /// </summary>
        public int UserNameLength
        {
            // Per its summary, 0 allows names shorter than three characters and 1 rejects them, so
            // a new instance, holding 0, allows short names.
            set { _usernamelength = value; }
            get { return _usernamelength; }
        }
        /// <summary>
        /// 不允许注册的帐号，英文逗号分割
        /// </summary>
        public string No_Reg_UserName
        {
            // Per its summary, names are separated by English commas, for example "admin,root" for
            // two blocked names; the value is returned exactly as stored.
            set { _no_reg_username = value; }
            get { return _no_reg_username; }
        }

        #endregion


    }
}
