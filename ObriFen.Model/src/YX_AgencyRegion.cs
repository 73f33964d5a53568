/*
 * Holds an id, a user name and YX_Pwd as stored fields. A record is built either empty, with 0 and
 * nulls, or in one call through the three-argument constructor, which puts its arguments into the
 * fields unchanged and in that order.
 */
namespace ObriFen.Model
{
    public class YX_AgencyRegion
	{
		public YX_AgencyRegion()
		{}

        protected int _yX_ID;
        protected string _yX_UserName;
        protected string _yX_Pwd;

        public YX_AgencyRegion(int yX_ID,string yX_UserName,string yX_Pwd)
		{
            _yX_ID = yX_ID;
            _yX_UserName = yX_UserName;
            _yX_Pwd = yX_Pwd;
		}

        public int YX_ID
        {
            set { _yX_ID = value; }
            get { return _yX_ID; }
        }
        public string YX_UserName
        {
            set { _yX_UserName = value; }
            get { return _yX_UserName; }
        }
        public string YX_Pwd
        {
            set { _yX_Pwd = value; }
            get { return _yX_Pwd; }
        }
        #region Method
		#endregion
	}
}
