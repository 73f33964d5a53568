/*
 * Carries one company record as a mutable entity: login credentials, contact person, company
 * profile, location, phone and fax, registration time, trade category codes, default mail text for
 * résumé submissions, and three integer status flags. Values go in through the long constructor or
 * the setters and come out through the getters unchanged. The exception is URL, which builds a
 * relative page link from YX_id on every read. The constructor does not fill the status flags or
 * URL, so after construction the flags read 0 until they are set.
 */
using System;
namespace ObriFen.Model
{
	/// <summary>
	/// YX_Company:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class YX_Company
	{
		/// <summary>
		/// These fields are protected, so a derived type can read and write them directly without
		/// going through the properties.
		/// </summary>
		protected int _yX_id;
		protected string _yX_UserName;
		protected string _yX_UserPwd;
		protected string _yX_LinkName;
		protected int _lX_LinkSex;
		protected string _name;
		protected string _yX_Logo;
		protected string _yX_Kind;
		protected string _yX_Scope;
		protected string _yX_Url;
		protected string _yX_Province;
		protected string _yX_City;
		protected string _yX_Address;
		protected string _yX_Phone;
		protected string _yX_Fax;
		protected DateTime _yX_Addtime;
		protected int _yX_Trade;
		protected int _yX_TradeSec;
		protected string _yX_SendEmailTitle;
		protected string _yX_SendEmail;
		protected string _yX_SendEmailBody;
		protected string _yX_Post;
        protected string _yX_Des;

        /// <summary>
        /// Backing value for URL. The getter overwrites it before returning, so a value given to
        /// the setter is replaced on the next read.
        /// </summary>
        private string _yxurl;
        public string URL
        {
            get {
                // The link is built from the current YX_id at read time, so changing YX_id changes
                // it. With YX_id 42 this yields "/ComInfo.aspx?comId=42", and with the default 0
                // it yields "/ComInfo.aspx?comId=0".
                _yxurl = String.Format("/ComInfo.aspx?comId={0}", YX_id);
                return _yxurl; }
            set { _yxurl = value; }
        }

        /// <summary>
        /// The constructor leaves these status values alone. Being private, they can be reached by
        /// a subclass only through ISPASS, ISMQ and TUIJIAN, and they start at 0.
        /// </summary>
        private int _ispass;
        private int _ismq;
        private int _tuijian;

		/// <summary>
		/// Leaves every field at its default: strings null, integers 0 and YX_Addtime at
		/// DateTime.MinValue. URL therefore reads comId=0 until YX_id is set.
		/// </summary>
		public YX_Company()
		{}
		/// <summary>
		/// Parameters follow the field order, except that the company name arrives as
		/// YX_CompanyName and is stored in the field behind Name. Many string parameters sit next
		/// to each other, so a call with the arguments in the wrong order still compiles and puts
		/// text in the wrong field.
		/// </summary>
		public YX_Company(int YX_id,string YX_UserName,string YX_UserPwd,string YX_LinkName,int LX_LinkSex,string YX_CompanyName,string YX_Logo,string YX_Kind,string YX_Scope,string YX_Url,string YX_Province,string YX_City,string YX_Address,string YX_Phone,string YX_Fax,DateTime YX_Addtime,int YX_Trade,int YX_TradeSec,string YX_SendEmailTitle,string YX_SendEmail,string YX_SendEmailBody,string YX_Post,string YX_Des)
		{
			this._yX_id=YX_id;
			this._yX_UserName=YX_UserName;
			this._yX_UserPwd=YX_UserPwd;
			this._yX_LinkName=YX_LinkName;
			this._lX_LinkSex=LX_LinkSex;
			this._name=YX_CompanyName;
			this._yX_Logo=YX_Logo;
			this._yX_Kind=YX_Kind;
			this._yX_Scope=YX_Scope;
			this._yX_Url=YX_Url;
			this._yX_Province=YX_Province;
			this._yX_City=YX_City;
			this._yX_Address=YX_Address;
			this._yX_Phone=YX_Phone;
			this._yX_Fax=YX_Fax;
			this._yX_Addtime=YX_Addtime;
			this._yX_Trade=YX_Trade;
			this._yX_TradeSec=YX_TradeSec;
			this._yX_SendEmailTitle=YX_SendEmailTitle;
			this._yX_SendEmail=YX_SendEmail;
			this._yX_SendEmailBody=YX_SendEmailBody;
			this._yX_Post=YX_Post;
			this._yX_Des=YX_Des;
		}
		/// <summary>
		/// 企业编号
		/// </summary>
		public int YX_id
		{
			set{ _yX_id=value;}
			get{return _yX_id;}
		}
		/// <summary>
		/// 登录的用户名
		/// </summary>
		public string YX_UserName
		{
			set{ _yX_UserName=value;}
			get{return _yX_UserName;}
		}
		/// <summary>
		/// 登录密码
		/// </summary>
		public string YX_UserPwd
		{
			set{ _yX_UserPwd=value;}
			get{return _yX_UserPwd;}
		}
		/// <summary>
		/// 联系人姓名
		/// </summary>
		public string YX_LinkName
		{
			set{ _yX_LinkName=value;}
			get{return _yX_LinkName;}
		}
		/// <summary>
		/// 联系人性别
		/// </summary>
		public int LX_LinkSex
		{
			set{ _lX_LinkSex=value;}
			get{return _lX_LinkSex;}
		}
		/// <summary>
		/// 企业名称
		/// </summary>
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// 企业Logo
		/// </summary>
		public string YX_Logo
		{
			set{ _yX_Logo=value;}
			get{return _yX_Logo;}
		}
		/// <summary>
		/// 企业类别
		/// </summary>
		public string YX_Kind
		{
			set{ _yX_Kind=value;}
			get{return _yX_Kind;}
		}
		/// <summary>
		/// 企业性质
		/// </summary>
		public string YX_Scope
		{
			set{ _yX_Scope=value;}
			get{return _yX_Scope;}
		}
		/// <summary>
		/// 企业网址
		/// </summary>
		public string YX_Url
		{
			set{ _yX_Url=value;}
			get{return _yX_Url;}
		}
		/// <summary>
		/// 企业地址省份
		/// </summary>
		public string YX_Province
		{
			set{ _yX_Province=value;}
			get{return _yX_Province;}
		}
		/// <summary>
		/// 企业地址城市
		/// </summary>
		public string YX_City
		{
			set{ _yX_City=value;}
			get{return _yX_City;}
		}
		/// <summary>
		/// 地址
		/// </summary>
		public string YX_Address
		{
			set{ _yX_Address=value;}
			get{return _yX_Address;}
		}
		/// <summary>
		/// 联系电话
		/// </summary>
		public string YX_Phone
		{
			set{ _yX_Phone=value;}
			get{return _yX_Phone;}
		}
		/// <summary>
		/// 传真
		/// </summary>
		public string YX_Fax
		{
			set{ _yX_Fax=value;}
			get{return _yX_Fax;}
		}
		/// <summary>
		/// 注册时间
		/// </summary>
		public DateTime YX_Addtime
		{
			set{ _yX_Addtime=value;}
			get{return _yX_Addtime;}
		}
		/// <summary>
		/// 所属行业类别
		/// </summary>
		public int YX_Trade
		{
			set{ _yX_Trade=value;}
			get{return _yX_Trade;}
		}
		/// <summary>
		/// 所属行业子类
		/// </summary>
		public int YX_TradeSec
		{
			set{ _yX_TradeSec=value;}
			get{return _yX_TradeSec;}
		}
		/// <summary>
		/// 默认投递简历自动随信标题
		/// </summary>
		public string YX_SendEmailTitle
		{
			set{ _yX_SendEmailTitle=value;}
			get{return _yX_SendEmailTitle;}
		}
		/// <summary>
		/// 默认投递简历的自动随信件
		/// </summary>
		public string YX_SendEmail
		{
			set{ _yX_SendEmail=value;}
			get{return _yX_SendEmail;}
		}
		public string YX_SendEmailBody
		{
			set{ _yX_SendEmailBody=value;}
			get{return _yX_SendEmailBody;}
		}
		/// <summary>
		/// 公司邮编
		/// </summary>
		public string YX_Post
		{
			set{ _yX_Post=value;}
			get{return _yX_Post;}
		}
		/// <summary>
		/// 公司简介
		/// </summary>
		public string YX_Des
		{
			set{ _yX_Des=value;}
			get{return _yX_Des;}
		}
        /// <summary>
        /// 是否审核
        /// </summary>
        public int ISPASS
        {
            set { _ispass = value; }
            get { return _ispass; }
        }
        /// <summary>
        /// 是否买钱
        /// </summary>
        public int ISMQ
        {
            set { _ismq = value; }
            get { return _ismq; }
        }
        /// <summary>
        /// 是否推荐
        /// </summary>
        public int TUIJIAN
        {
            set { _tuijian = value; }
            get { return _tuijian; }
        }
	}
}
