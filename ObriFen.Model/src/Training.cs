/*
 * Holds one training record: an ID, a YX_TypeID kept as a string, the text fields YX_Curricula,
 * YX_teachers, yx_RegWay, yx_Suitablefor and yx_Details, a user ID, province and city IDs, a
 * status, a decimal price and an add time. Every value sits in a field behind a get/set property
 * with no checks. The nine-argument constructor fills only part of the record, so the rest must be
 * set through properties.
 */
using System;
namespace ObriFen.Model
{
	    /// <summary>
        /// 该实体类是[Training]的实体类	
        /// </summary>		
	    public class Training
	{
        #region Model
        /// <summary>
        /// The protected fields are reachable directly from subclasses, while _proviceId, _cityId,
        /// yx_price, _yx_status and _yx_addtime are private and reachable only through their
        /// properties.
        /// </summary>
        protected int _yX_ID;
        protected string _yX_TypeID;
        protected string _yX_Curricula;
        protected string _yX_teachers;
        protected string _yx_RegWay;
        protected string _yx_Suitablefor;
        protected int _yx_userId;
        protected string _yx_Details;
        private int _proviceId;
        private int _cityId;
        public int ProviceId
        {
            get { return _proviceId; }
            set { _proviceId = value; }
        }
        public int CityId
        {
            get { return _cityId; }
            set { _cityId = value; }
        }
        /// <summary>
        /// Leaves every string null, every int 0, the price at 0m and YX_addtime at
        /// default(DateTime).
        /// </summary>
        public Training()
        { }
        /// <summary>
        /// Assigns by position, and the five strings from yX_TypeID to yx_Suitablefor sit in a row,
        /// so swapping any two of them compiles. ProviceId, CityId, YX_Status and YX_Price are not
        /// parameters and stay 0 after this constructor.
        /// </summary>
        public Training(
            int yX_ID,
            string yX_TypeID,
            string yX_Curricula,
            string yX_teachers,
            string yx_RegWay,
            string yx_Suitablefor,
            int yx_userId,
            string yx_Details,
            DateTime yx_addtime
            )
        {
            this._yX_ID = yX_ID;
            this._yX_TypeID = yX_TypeID;
            this._yX_Curricula = yX_Curricula;
            this._yX_teachers = yX_teachers;
            this._yx_RegWay = yx_RegWay;
            this._yx_Suitablefor = yx_Suitablefor;
            this._yx_userId = yx_userId;
            this._yx_Details = yx_Details;
            this._yx_addtime = yx_addtime;        
        }
        private decimal yx_price;
        private int _yx_status;
        /// <summary>
        /// The constructor above assigns this field even though it is declared later, because field
        /// position in a C# class does not limit access from its members.
        /// </summary>
        private DateTime _yx_addtime;
        public DateTime YX_addtime
        {
            get { return _yx_addtime; }
            set { _yx_addtime = value; }
        }
        public int YX_Status
        {
            get { return _yx_status; }
            set { _yx_status = value; }
        }
        /// <summary>
        /// Decimal keeps a price such as 99.90m with its exact digits, unlike a double.
        /// </summary>
        public decimal YX_Price
        {
            set { yx_price = value; }
            get { return yx_price; }
        }
        public int YX_ID
        {
            set { _yX_ID = value; }
            get { return _yX_ID; }
        }
        public string YX_TypeID
        {
            set { _yX_TypeID = value; }
            get { return _yX_TypeID; }
        }
        public string YX_Curricula
        {
            set { _yX_Curricula = value; }
            get { return _yX_Curricula; }
        }
        public string YX_teachers
        {
            set { _yX_teachers = value; }
            get { return _yX_teachers; }
        }
        public string yx_RegWay
        {
            set { _yx_RegWay = value; }
            get { return _yx_RegWay; }
        }
        public string yx_Suitablefor
        {
            set { _yx_Suitablefor = value; }
            get { return _yx_Suitablefor; }
        }
        public int yx_userId
        {
            set { _yx_userId = value; }
            get { return _yx_userId; }
        }
        public string yx_Details
        {
            set { _yx_Details = value; }
            get { return _yx_Details; }
        }
        #endregion Model
	}
}
