/*
 * Business-layer facade for administrator accounts. Every method forwards its arguments to the
 * Adminstrator object from DataAccess and returns its result unchanged, so any validation and
 * storage rules belong to that object.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using ObriFen.Model;
using ObriFen.IDAL;
using ObriFen.DALFactory;
namespace ObriFen.BLL
{
    /// <summary>
    /// 业务逻辑类Velvilix_admin 的摘要说明。
    /// </summary>
    public class AdminManger
    {
        /// <summary>
        /// Each AdminManger instance gets its own data object through this initializer.
        /// </summary>
        private Adminstrator Idal=DataAccess.CreateAdminInstance();

        #region  成员方法


        public int AddAdmin(Velvilix_admin _info)
        {
            return Idal.AddAdmin(_info);
        }

        public IList<Velvilix_admin> GetAdministrators()
        {
            return Idal.GetAdministrators();
        }
        public bool IsUserNameExists(string name)
        {
            return Idal.IsUserNameExists(name);
        }
        
          /// <summary>
          /// This overload also forwards an id; the data object decides how that id affects the
          /// name check.
          /// </summary>
          public bool IsUserNameExists(string name,int id)
        {
            return Idal.IsUserNameExists(name,id);
        }
          
        public Velvilix_admin GetAdministratorById(int id)
        {
            return Idal.GetAdministratorById(id);
        }

        public int Update(int Id,Velvilix_admin __Info)
        {
            return Idal.Update(Id, __Info);
        }

          /// <summary>
          /// Returns the data object's bool as is; this class keeps no login state between calls.
          /// </summary>
          public bool Login(string username, string password)
          {
           return  Idal.Login(username, password);
          }


        #endregion  成员方法
    }
}
