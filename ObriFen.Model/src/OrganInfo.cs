/*
 * Carries one organisation account record between callers as plain fields behind pass-through
 * properties. It can be built in one step through the sixteen-argument constructor, or built empty
 * and filled property by property; both routes write the same backing fields. The full constructor
 * leaves YX_RegTime, TuiJian and IsGood at their defaults, so those must be assigned afterwards.
 * No property validates, trims or converts what it receives.
 */
using System;

namespace ObriFen.Model
{
    public class OrganInfo
    {
        protected int _yX_ID;
        protected int _yX_Type;
        protected string _yX_UserName;
        protected string _yx_interPawd;
        protected string _yx_Interlinkman;
        protected string _yx_interTel;
        protected string _yx_interEmail;
        protected string _yx_interFax;
        protected string _yx_interZip;
        protected string _yx_interAddress;
        protected string _yx_interUrl;
        protected string _yx_interArea;
        /// <summary>
        /// Copies each argument straight into its field by position, so callers must follow this
        /// parameter order, which is not the field order: yX_Count comes third, and yx_interPawd
        /// comes thirteenth, right before ss. For example, swapping yx_interArea and yx_interPawd
        /// at a call site compiles because both are strings, and each value silently lands in the
        /// other field.
        /// </summary>
        public OrganInfo(int yX_ID, int yX_Type, string yX_Count, string yX_UserName, string yx_Interlinkman, string yx_interTel, string yx_interEmail, string yx_interFax, string yx_interZip, string yx_interAddress, string yx_interUrl, string yx_interArea, string yx_interPawd, string ss,int YX_Flag,string LogoUrl)
		{
            this._yX_ID = yX_ID;
            this._yX_Type = yX_Type;
            this._yX_Count = yX_Count;
            this._yX_UserName = yX_UserName;
            this._yx_Interlinkman = yx_Interlinkman;
            this._yx_interTel = yx_interTel;
            this._yx_interEmail = yx_interEmail;
            this._yx_interFax = yx_interFax;
            this._yx_interZip = yx_interZip;
            this._yx_interAddress = yx_interAddress;
            this._yx_interUrl = yx_interUrl;
            this._yx_interArea = yx_interArea;
            this._yx_interPawd = yx_interPawd;
            // The argument named ss is the one stored in _yx_InterName and read back through
            // yx_InterName.
            this._yx_InterName = ss;
           this._yx_Flag = YX_Flag ;
           this._logoUrl = LogoUrl;
		}
        /// <summary>
        /// Declared after the constructor that assigns it, which C# allows because all fields exist
        /// before any constructor body runs.
        /// </summary>
        protected string _yx_InterName;
        
        protected string _yX_Count;
        /// <summary>
        /// Private, unlike the other fields, so a derived class reads and writes it only through
        /// YX_Flag.
        /// </summary>
        private int _yx_Flag;
        public int YX_Flag
        {
            set
            {
                this._yx_Flag = value;

            }
            get
            {
                return _yx_Flag; 
            }

        }
        private DateTime yx_regTime;
        public DateTime YX_RegTime
        {
            set { yx_regTime = value; }
            get { return yx_regTime; }
        }
		/// <summary>
		/// Leaves ints at 0, strings null and YX_RegTime at DateTime.MinValue; callers fill the
		/// record through the properties afterwards.
		/// </summary>
		public OrganInfo()
		{}
        public int YX_ID
        {
            set { _yX_ID = value; }
            get { return _yX_ID; }
        }
        public int YX_Type
        {
            set { _yX_Type = value; }
            get { return _yX_Type; }
        }
        public string YX_Count
        {
            set { _yX_Count = value; }
            get { return _yX_Count; }
        }
        public string YX_UserName
        {
            set { _yX_UserName = value; }
            get { return _yX_UserName; }
        }
        public string yx_Interlinkman
        {
            set { _yx_Interlinkman = value; }
            get { return _yx_Interlinkman; }
        }
        public string yx_InterName
        {
            set { _yx_InterName = value; }
            get { return _yx_InterName; }
        }
        public string yx_interTel
        {
            set { _yx_interTel = value; }
            get { return _yx_interTel; }
        }
        public string yx_interPawd
        {
            set { _yx_interPawd = value; }
            get { return _yx_interPawd; }
        }
        public string yx_interEmail
        {
            set { _yx_interEmail = value; }
            get { return _yx_interEmail; }
        }
        public string yx_interFax
        {
            set { _yx_interFax = value; }
            get { return _yx_interFax; }
        }
        public string yx_interZip
        {
            set { _yx_interZip = value; }
            get { return _yx_interZip; }
        }
        public string yx_interAddress
        {
            set { _yx_interAddress = value; }
            get { return _yx_interAddress; }
        }
        public string yx_interUrl
        {
            set { _yx_interUrl = value; }
            get { return _yx_interUrl; }
        }
        public string yx_interArea
        {
            set { _yx_interArea = value; }
            get { return _yx_interArea; }
        }
        protected string _logoUrl;
        public string LogoUrl
        {
            set { _logoUrl = value; }
            get { return _logoUrl; }
        }

        protected int _TuiJian;
        public int TuiJian
        { set { _TuiJian = value; } get { return _TuiJian; } }

        protected int _IsGood;
        public int IsGood
        { set { _IsGood = value; } get { return _IsGood; } }
    }
}
