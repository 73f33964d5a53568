/*
 * Data-access class for YX_AgencyRegion whose only method returns the text it is given, with no
 * database call.
 */
using System.Data.SqlClient;
using ObriFen.IDAL;
using ObriFen.DBUtility;

namespace ObriFen.DAL
{
	/// <summary>
	/// 数据访问类:YX_AgencyRegion
	/// </summary>
	public class YX_AgencyRegion : IYX_AgencyRegion
	{
		public YX_AgencyRegion()
		{}
        public string Test(string text)
        { 
              return text;
        }
	}
}
