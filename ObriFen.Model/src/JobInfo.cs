/*
 * Holds one job posting as a plain in-memory record with no behaviour beyond storing values. It
 * has two ways in: an empty constructor for filling properties one at a time, and a positional
 * constructor that copies its arguments straight into the backing fields. No property checks or
 * transforms its value, so any code or range an int field carries is kept only by the callers that
 * read and write it. YX_CompanyAndJob, YX_JobName, YX_Trade and YX_TradeSec are outside the
 * positional constructor and must be set through their properties afterwards.
 */
using System;

namespace ObriFen.Model
{
	/// <summary>
	/// Object:JobInfo
	/// Table name:YX_Job
	/// Description:YX_Job
	/// Date Created:8/24/2011 2:43:37 PM
	/// </summary>
	public class JobInfo
	{
         /// <summary>
         /// Leaves every int at 0, every string at null and YX_AddTime at DateTime.MinValue until
         /// the properties are assigned, so a half-filled instance reports those defaults.
         /// </summary>
         public JobInfo(){}
		#region Attribute
        /// <summary>
        /// 公司和岗位
        /// </summary>
        private string _yxcompanyandJob;
        /// <summary>
        /// Not touched by the positional constructor, so it stays null unless assigned here after
        /// construction.
        /// </summary>
        public string YX_CompanyAndJob
        {
            get { return _yxcompanyandJob; }
            set { _yxcompanyandJob = value; }
        }
		/// <summary>
		/// These fields are protected, so a derived class can read and write them directly without
		/// going through the property setters below; since the setters add no logic, the effect is
		/// the same either way.
		/// </summary>
		protected int _yX_ID;
		protected int _yX_CompanyID;
		protected string _yX_Kind;
		protected int _yX_Term;
		protected int _yX_NumberPeople;
		protected string _yX_Address;
		protected string _yX_Description;
		protected string _yX_Deal;
		protected int _yX_Experience;
		protected string _yX_Schoolage;
		protected string _yX_Language;
		protected string _yX_LanguageNL;
		protected int _yX_onoff_Address;
		protected int _yX_onoff_Phone;
		protected int _yX_onoff_Fax;
		protected int _yX_onoff_Email;
		/// <summary>
		/// 0立即应提，1全天开放答疑
		/// </summary>
		protected int _yX_Incept;
		protected int _yX_onoff_sendEmail;
        /// <summary>
        /// 发出的数量
        /// </summary>
		protected int _yX_Issuance;
		protected int _yX_Falg;
		protected int _yX_Callback;
		protected DateTime _yX_AddTime;
		protected int _yX_Type;// 1为公司 2为猎头

        /// <summary>
        /// Unlike the protected fields above, these three are private, so a derived class reaches
        /// them only through YX_JobName, YX_Trade and YX_TradeSec.
        /// </summary>
        private string _yX_JobName;
        private int _yX_Trade;
        private int _yX_TradeSec;
		#endregion

		#region Constructor

        /// <summary>
        /// Copies each argument into its field with no validation, so a null string or an
        /// out-of-range code is stored as given. Most parameters are int or string, so swapping two
        /// neighbours of the same type still compiles and quietly stores each value in the wrong
        /// field; callers must follow the parameter order exactly.
        /// </summary>
        public JobInfo(int yX_ID,int yX_CompanyID,int yX_NumberID,string yX_Kind,int yX_Term,int yX_NumberPeople,
            string yX_Address,string yX_Description,string yX_Deal,int yX_Experience,string yX_Schoolage,string yX_Language,
            string yX_LanguageNL,int yX_onoff_Address,int yX_onoff_Phone,int yX_onoff_Fax,int yX_onoff_Email,
            int yX_Incept,int yX_onoff_sendEmail,int yX_Issuance,int yX_Falg,int yX_Callback,DateTime yX_AddTime,int yX_Type)
		{
			_yX_ID=yX_ID;
			_yX_CompanyID=yX_CompanyID;
			_yX_Kind=yX_Kind;
			_yX_Term=yX_Term;
			_yX_NumberPeople=yX_NumberPeople;
			_yX_Address=yX_Address;
			_yX_Description=yX_Description;
			_yX_Deal=yX_Deal;
			_yX_Experience=yX_Experience;
			_yX_Schoolage=yX_Schoolage;
			_yX_Language=yX_Language;
			_yX_LanguageNL=yX_LanguageNL;
			_yX_onoff_Address=yX_onoff_Address;
			_yX_onoff_Phone=yX_onoff_Phone;
			_yX_onoff_Fax=yX_onoff_Fax;
			_yX_onoff_Email=yX_onoff_Email;
			_yX_Incept=yX_Incept;
			_yX_onoff_sendEmail=yX_onoff_sendEmail;
			_yX_Issuance=yX_Issuance;
			_yX_Falg=yX_Falg;
			_yX_Callback=yX_Callback;
			// DateTime is a value type, so the stored time is independent of the caller's variable
			// after this assignment, including its Kind.
			_yX_AddTime=yX_AddTime;
			_yX_Type=yX_Type;
		}
		#endregion

		#region Public Properties
		public int YX_ID
		{
			get{ return _yX_ID;}
			set{ _yX_ID=value;}
		}
		public int YX_CompanyID
		{
			get{ return _yX_CompanyID;}
			set{ _yX_CompanyID=value;}
		}
		public string YX_Kind
		{
			get{ return _yX_Kind;}
			set{ _yX_Kind=value;}
		}
		public int YX_Term
		{
			get{ return _yX_Term;}
			set{ _yX_Term=value;}
		}
		public int YX_NumberPeople
		{
			get{ return _yX_NumberPeople;}
			set{ _yX_NumberPeople=value;}
		}
		public string YX_Address
		{
			get{ return _yX_Address;}
			set{ _yX_Address=value;}
		}
		public string YX_Description
		{
			get{ return _yX_Description;}
			set{ _yX_Description=value;}
		}
		public string YX_Deal
		{
			get{ return _yX_Deal;}
			set{ _yX_Deal=value;}
		}
		public int YX_Experience
		{
			get{ return _yX_Experience;}
			set{ _yX_Experience=value;}
		}
		public string YX_Schoolage
		{
			get{ return _yX_Schoolage;}
			set{ _yX_Schoolage=value;}
		}
		public string YX_Language
		{
			get{ return _yX_Language;}
			set{ _yX_Language=value;}
		}
		public string YX_LanguageNL
		{
			get{ return _yX_LanguageNL;}
			set{ _yX_LanguageNL=value;}
		}
		public int YX_onoff_Address
		{
			get{ return _yX_onoff_Address;}
			set{ _yX_onoff_Address=value;}
		}
		public int YX_onoff_Phone
		{
			get{ return _yX_onoff_Phone;}
			set{ _yX_onoff_Phone=value;}
		}
		public int YX_onoff_Fax
		{
			get{ return _yX_onoff_Fax;}
			set{ _yX_onoff_Fax=value;}
		}
		public int YX_onoff_Email
		{
			get{ return _yX_onoff_Email;}
			set{ _yX_onoff_Email=value;}
		}
        /// <summary>
        /// 0立即应提，1全天开放答疑
        /// </summary>
		public int YX_Incept
		{
			get{ return _yX_Incept;}
			set{ _yX_Incept=value;}
		}
		public int YX_onoff_sendEmail
		{
			get{ return _yX_onoff_sendEmail;}
			set{ _yX_onoff_sendEmail=value;}
		}
        /// <summary>
        /// 发出的数量
        /// </summary>
		public int YX_Issuance
		{
			// There is no increment helper, so raising this count is a read, add one, write
			// sequence done by the caller.
			get{ return _yX_Issuance;}
			set{ _yX_Issuance=value;}
		}
		public int YX_Falg
		{
			get{ return _yX_Falg;}
			set{ _yX_Falg=value;}
		}
		public int YX_Callback
		{
			get{ return _yX_Callback;}
			set{ _yX_Callback=value;}
		}
		public DateTime YX_AddTime
		{
			get{ return _yX_AddTime;}
			set{ _yX_AddTime=value;}
		}
		public int YX_Type
		{
			get{ return _yX_Type;}
			set{ _yX_Type=value;}
		}
        /// <summary>
        /// Neither constructor sets this, so it reads null on every new instance until assigned.
        /// </summary>
        public string YX_JobName
        {
            get { return _yX_JobName; }
            set { _yX_JobName = value; }
        }
        public int YX_Trade
        {
            get { return _yX_Trade; }
            set { _yX_Trade = value; }
        }
        public int YX_TradeSec
        {
            get { return _yX_TradeSec; }
            set { _yX_TradeSec = value; }
        }
		#endregion
	}
}
