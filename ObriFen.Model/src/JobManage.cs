/*
 * Holds one job posting record of twenty values, from IDs and company details to pay, dates,
 * counts and a description, each in a protected field behind a get/set property. Instances are
 * built either empty and then filled through properties, or in one step by the twenty-argument
 * constructor. Nothing validates, converts or relates the values, so YX_Endtime may, for example,
 * come before YX_Addtime.
 */
using System;
namespace ObriFen.Model
{
	/// <summary>
	/// JobManage:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class JobManage
	{
		/// <summary>
		/// After this constructor the strings are null, the numbers 0 and both dates
		/// default(DateTime) until each property is set.
		/// </summary>
		public JobManage()
		{}
		#region Model
		/// <summary>
		/// The fields are protected, so a subclass can read and write them directly without going
		/// through the properties.
		/// </summary>
		protected int _yX_ID;
		protected int _yX_UserID;
		protected string _yX_UserName;
		protected string _yX_Company;
		protected string _yX_CompanyCharacter;
		protected string _yX_Name;
		protected string _yX_WorkType;
		/// <summary>
		/// Experience and MonthPay are double, so a value such as 1.5 is kept as given, while
		/// CompanySize and Person hold whole numbers only.
		/// </summary>
		protected double _yX_Experience;
		protected int _yX_CompanySize;
		protected string _yX_SchoolAge;
		protected DateTime _yX_Addtime;
		protected DateTime _yX_Endtime;
		protected double _yX_MonthPay;
		protected string _yX_Character;
		protected int _yX_Person;
		protected string _yX_WorkAddress;
		protected int _yX_Hit;
		protected int _yX_IsAgency;
		protected int _yX_IsCommend;
		protected string _jobDes;

        /// <summary>
        /// Arguments are assigned by position. Five strings run in a row from yX_UserName to
        /// yX_WorkType, and yX_Addtime and yX_Endtime are adjacent DateTimes. A call that swaps any
        /// of them still compiles but stores the values in the wrong properties.
        /// </summary>
        public JobManage(int yX_ID, int yX_UserID, string yX_UserName, string yX_Company, string yX_CompanyCharacter, string yX_Name, string yX_WorkType, double yX_Experience, int yX_CompanySize, string yX_SchoolAge, DateTime yX_Addtime, DateTime yX_Endtime, double yX_MonthPay, string yX_Character, int yX_Person, string yX_WorkAddress, int yX_Hit, int yX_IsAgency, int yX_IsCommend, string jobDes)
        {
            this._yX_ID = yX_ID;
            this._yX_UserID = yX_UserID;
            this._yX_UserName = yX_UserName;
            this._yX_Company = yX_Company;
            this._yX_CompanyCharacter = yX_CompanyCharacter;
            this._yX_Name = yX_Name;
            this._yX_WorkType = yX_WorkType;
            this._yX_Experience = yX_Experience;
            this._yX_CompanySize = yX_CompanySize; 
            this._yX_SchoolAge = yX_SchoolAge;
            this._yX_Addtime = yX_Addtime;
            this._yX_Endtime = yX_Endtime;
            this._yX_MonthPay = yX_MonthPay;
            this._yX_Character = yX_Character;
            this._yX_Person = yX_Person;
            this._yX_WorkAddress = yX_WorkAddress;
            this._yX_Hit = yX_Hit;
            this._yX_IsAgency = yX_IsAgency;
            this._yX_IsCommend = yX_IsCommend;
            this._jobDes = jobDes;
        }
		public int YX_ID
		{
			set{ _yX_ID=value;}
			get{return _yX_ID;}
		}
		public int YX_UserID
		{
			set{ _yX_UserID=value;}
			get{return _yX_UserID;}
		}
		public string YX_UserName
		{
			set{ _yX_UserName=value;}
			get{return _yX_UserName;}
		}
		public string YX_Company
		{
			set{ _yX_Company=value;}
			get{return _yX_Company;}
		}
		public string YX_CompanyCharacter
		{
			set{ _yX_CompanyCharacter=value;}
			get{return _yX_CompanyCharacter;}
		}
		public string YX_Name
		{
			set{ _yX_Name=value;}
			get{return _yX_Name;}
		}
		public string YX_WorkType
		{
			set{ _yX_WorkType=value;}
			get{return _yX_WorkType;}
		}
		public double YX_Experience
		{
			set{ _yX_Experience=value;}
			get{return _yX_Experience;}
		}
		public int YX_CompanySize
		{
			set{ _yX_CompanySize=value;}
			get{return _yX_CompanySize;}
		}
		public string YX_SchoolAge
		{
			set{ _yX_SchoolAge=value;}
			get{return _yX_SchoolAge;}
		}
		public DateTime YX_Addtime
		{
			set{ _yX_Addtime=value;}
			get{return _yX_Addtime;}
		}
		public DateTime YX_Endtime
		{
			set{ _yX_Endtime=value;}
			get{return _yX_Endtime;}
		}
		public double YX_MonthPay
		{
			set{ _yX_MonthPay=value;}
			get{return _yX_MonthPay;}
		}
		public string YX_Character
		{
			set{ _yX_Character=value;}
			get{return _yX_Character;}
		}
		public int YX_Person
		{
			set{ _yX_Person=value;}
			get{return _yX_Person;}
		}
		public string YX_WorkAddress
		{
			set{ _yX_WorkAddress=value;}
			get{return _yX_WorkAddress;}
		}
		public int YX_Hit
		{
			set{ _yX_Hit=value;}
			get{return _yX_Hit;}
		}
		public int YX_IsAgency
		{
			set{ _yX_IsAgency=value;}
			get{return _yX_IsAgency;}
		}
		public int YX_IsCommend
		{
			set{ _yX_IsCommend=value;}
			get{return _yX_IsCommend;}
		}
		/// <summary>
		/// Unlike the other properties this one is named in lower camel case, so callers must use
		/// jobDes exactly as written.
		/// </summary>
		public string jobDes
		{
			set{ _jobDes=value;}
			get{return _jobDes;}
		}
		#endregion Model

	}
}
