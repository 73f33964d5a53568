/*
 * Forwards text output, a DataSet read and inserts to an IDAL.SqlCacheDependy object built for
 * each instance.
 */
using System.Data;
using ObriFen.Model;

namespace ObriFen.BLL
{
    public class SqlCacheDependy
    {
        private ObriFen.IDAL.SqlCacheDependy Idal = ObriFen.DALFactory.DataAccess.CreateSqlCacheInstance();

        public string OutPut(string text)
        {
            return Idal.outPut(text);
        }

        public DataSet getAccess()
        {
            return Idal.GetAccess();
        }

        public int Insert(ObriFen.Model.sqlCacheDependy info)
        {

            // A null record never reaches the data layer; Insert returns 0 in that case.
            if (info!=null)
            {
                return Idal.Insert(info);
            }
            else
            {
                return 0;
            }
        }


    }
}
