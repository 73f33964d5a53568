/*
 * Business-layer facade for news records. Each public method passes its arguments unchanged to an
 * INews object obtained from DataAccess and returns that object's result, adding no checks of its
 * own.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using ObriFen.DALFactory;
using ObriFen.Model;
using ObriFen.IDAL;

namespace ObriFen.BLL
{
     public class AddNews
    {
        /// <summary>
        /// Field initialization creates this object once per AddNews instance, before any
        /// constructor body runs.
        /// </summary>
        private INews Idal=DataAccess.CreateNewsInstance();
        #region
        public int publishNews(NewsInfo __info)
        {
            return Idal.publishNews(__info);
        }

        public int DeleteNews(string id)
        {
            return Idal.DeleteNews(id);
        }


        public IList<NewsInfo> GetCurrentUserNews(string UserId, string TypeId)
        {
            return Idal.GetCurrentUserNews(UserId, TypeId);
        }

        public NewsInfo GetCurrentNews(string newId)
        {
            return Idal.GetCurrentNews(newId);
        }

        public int EditorForNews(NewsInfo __info)
        {
            return Idal.EditorForNews(__info);
        }

        #endregion
    }
}
