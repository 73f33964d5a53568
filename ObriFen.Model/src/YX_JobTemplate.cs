/*
 * Carries one job template record: a template name, a company id, several text fields, a set of
 * int fields and an add time. It can be built empty and filled through properties, or built from
 * twenty-five values through the long constructor. The three private fields at the end are
 * reachable only through YX_JobName, YX_Trade and YX_TradeSec, because neither constructor takes
 * them. Every property is a plain pass-through, so the meaning of each int code lives with the
 * code that reads it.
 */
using System;

namespace ObriFen.Model
{
    public class YX_JobTemplate
	{
        protected int _yX_ID;
        protected string _yX_TempName;
        protected int _yX_CompanyID;
        protected int _yX_NumberID;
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
        /// <summary>
        /// The four YX_onoff_ fields and _yX_onoff_sendEmail are ints, not bools, so nothing here
        /// limits them to 0 and 1.
        /// </summary>
        protected int _yX_onoff_Address;
        protected int _yX_onoff_Phone;
        protected int _yX_onoff_Fax;
        protected int _yX_onoff_Email;
        protected int _yX_Incept;
        protected int _yX_onoff_sendEmail;
        protected int _yX_Issuance;
        protected int _yX_Falg;
        protected int _yX_Callback;
        protected DateTime _yX_AddTime;
        protected int _yX_Type;
        /// <summary>
        /// Private while the fields above are protected, so a derived class reaches these three
        /// only through their properties.
        /// </summary>
        private string _yX_JobName;
        private int _yX_Trade;
        private int _yX_TradeSec;

        /// <summary>
        /// Leaves every int at 0, every string null and YX_AddTime at DateTime.MinValue; a record
        /// built this way has to be filled through the properties.
        /// </summary>
        public YX_JobTemplate()
        { }
        /// <summary>
        /// Assigns all twenty-five arguments to their fields one for one, in declaration order. The
        /// list holds sixteen ints, eight strings and one DateTime. Swapping two neighbouring ints
        /// at a call site, such as yX_onoff_Phone and yX_onoff_Fax, still compiles, and each value
        /// silently lands in the other field. After this constructor, YX_JobName stays null and
        /// YX_Trade and YX_TradeSec stay 0 until they are set.
        /// </summary>
        public YX_JobTemplate(int yX_ID, string yX_TempName, int yX_CompanyID, int yX_NumberID, string yX_Kind, int yX_Term, int yX_NumberPeople, string yX_Address, string yX_Description, string yX_Deal, int yX_Experience, string yX_Schoolage, string yX_Language, string yX_LanguageNL, int yX_onoff_Address, int yX_onoff_Phone, int yX_onoff_Fax, int yX_onoff_Email, int yX_Incept, int yX_onoff_sendEmail, int yX_Issuance, int yX_Falg, int yX_Callback, DateTime yX_AddTime, int yX_Type)
		{
            _yX_ID = yX_ID;
            _yX_TempName = yX_TempName;
            _yX_CompanyID = yX_CompanyID;
            _yX_NumberID = yX_NumberID;
            _yX_Kind = yX_Kind;
            _yX_Term = yX_Term;
            _yX_NumberPeople = yX_NumberPeople;
            _yX_Address = yX_Address;
            _yX_Description = yX_Description;
            _yX_Deal = yX_Deal;
            _yX_Experience = yX_Experience;
            _yX_Schoolage = yX_Schoolage;
            _yX_Language = yX_Language;
            _yX_LanguageNL = yX_LanguageNL;
            _yX_onoff_Address = yX_onoff_Address;
            _yX_onoff_Phone = yX_onoff_Phone;
            _yX_onoff_Fax = yX_onoff_Fax;
            _yX_onoff_Email = yX_onoff_Email;
            _yX_Incept = yX_Incept;
            _yX_onoff_sendEmail = yX_onoff_sendEmail;
            _yX_Issuance = yX_Issuance;
            _yX_Falg = yX_Falg;
            _yX_Callback = yX_Callback;
            // YX_AddTime is taken from the caller as given; the constructor does not stamp the
            // current time.
            _yX_AddTime = yX_AddTime;
            _yX_Type = yX_Type;
		}

        public int YX_ID
        {
            set { _yX_ID = value; }
            get { return _yX_ID; }
        }
        public string YX_TempName
        {
            set { _yX_TempName = value; }
            get { return _yX_TempName; }
        }
        public int YX_CompanyID
        {
            set { _yX_CompanyID = value; }
            get { return _yX_CompanyID; }
        }
        public int YX_NumberID
        {
            set { _yX_NumberID = value; }
            get { return _yX_NumberID; }
        }
        public string YX_Kind
        {
            set { _yX_Kind = value; }
            get { return _yX_Kind; }
        }
        public int YX_Term
        {
            set { _yX_Term = value; }
            get { return _yX_Term; }
        }
        public int YX_NumberPeople
        {
            set { _yX_NumberPeople = value; }
            get { return _yX_NumberPeople; }
        }
        public string YX_Address
        {
            set { _yX_Address = value; }
            get { return _yX_Address; }
        }
        public string YX_Description
        {
            set { _yX_Description = value; }
            get { return _yX_Description; }
        }
        public string YX_Deal
        {
            set { _yX_Deal = value; }
            get { return _yX_Deal; }
        }
        public int YX_Experience
        {
            set { _yX_Experience = value; }
            get { return _yX_Experience; }
        }
        public string YX_Schoolage
        {
            set { _yX_Schoolage = value; }
            get { return _yX_Schoolage; }
        }
        public string YX_Language
        {
            set { _yX_Language = value; }
            get { return _yX_Language; }
        }
        public string YX_LanguageNL
        {
            set { _yX_LanguageNL = value; }
            get { return _yX_LanguageNL; }
        }
        public int YX_onoff_Address
        {
            set { _yX_onoff_Address = value; }
            get { return _yX_onoff_Address; }
        }
        public int YX_onoff_Phone
        {
            set { _yX_onoff_Phone = value; }
            get { return _yX_onoff_Phone; }
        }
        public int YX_onoff_Fax
        {
            set { _yX_onoff_Fax = value; }
            get { return _yX_onoff_Fax; }
        }
        public int YX_onoff_Email
        {
            set { _yX_onoff_Email = value; }
            get { return _yX_onoff_Email; }
        }
        public int YX_Incept
        {
            set { _yX_Incept = value; }
            get { return _yX_Incept; }
        }
        public int YX_onoff_sendEmail
        {
            set { _yX_onoff_sendEmail = value; }
            get { return _yX_onoff_sendEmail; }
        }
        public int YX_Issuance
        {
            set { _yX_Issuance = value; }
            get { return _yX_Issuance; }
        }
        public int YX_Falg
        {
            set { _yX_Falg = value; }
            get { return _yX_Falg; }
        }
        public int YX_Callback
        {
            set { _yX_Callback = value; }
            get { return _yX_Callback; }
        }
        public DateTime YX_AddTime
        {
            set { _yX_AddTime = value; }
            get { return _yX_AddTime; }
        }
        public int YX_Type
        {
            set { _yX_Type = value; }
            get { return _yX_Type; }
        }
        public string YX_JobName
        {
            set { _yX_JobName = value; }
            get { return _yX_JobName; }
        }
        /// <summary>
        /// YX_Trade and YX_TradeSec are separate ints with separate setters, so setting one never
        /// changes the other.
        /// </summary>
        public int YX_Trade
        {
            set { _yX_Trade = value; }
            get { return _yX_Trade; }
        }
        public int YX_TradeSec
        {
            set { _yX_TradeSec = value; }
            get { return _yX_TradeSec; }
        }
        #region Method
        #endregion
    }
}
