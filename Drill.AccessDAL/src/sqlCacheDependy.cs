/*
 * Access-backed implementation of SqlCacheDependy: GetAccess fills a DataSet from the whole access
 * table through OleDb, while outPut and Insert return fixed values without database work.
 */
using System;
using System.Linq;
using ObriFen.Model;
using System.Data;
using System.Data.OleDb;
using System.Web;

namespace Drill.AccessDAL
{
    public class sqlCacheDependy : ObriFen.IDAL.SqlCacheDependy
    {

        public override string outPut(string text)
        {
            return "你好";

        }

        public override DataSet GetAccess()
        {
            DataSet info = new DataSet();
            // The connection string is the accessconn entry with the server path mapped from the
            // cdxj23 app setting appended, so a current HTTP request is required.
            using (OleDbConnection conn = new OleDbConnection(System.Configuration.ConfigurationManager.ConnectionStrings["accessconn"].ConnectionString + HttpContext.Current.Server.MapPath(System.Configuration.ConfigurationManager.AppSettings["cdxj23"])))
            {
                try
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter("select * from access", conn);

                    adapter.Fill(info);

                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);

                }
            }
            return info;
        }

        public override int Insert(ObriFen.Model.sqlCacheDependy info)
        {
            // Gives 0 for null and 1 otherwise; nothing is stored.
            if (info == null)
            {
                return 0;
            }

            return 1;
        }
    }
}
