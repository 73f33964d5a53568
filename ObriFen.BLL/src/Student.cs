/*
 * Business-layer facade for SchoolInfo records. Each method forwards to an IStudentInfo object
 * from DataAccess and returns its result. Two getCurrentUserInfo overloads fetch a record either
 * by a string id plus an int condition or by an int id alone.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Model;
using ObriFen.IDAL;
using ObriFen.DALFactory;
namespace ObriFen.BLL
{
    public class Student
    {
        /// <summary>
        /// Each Student instance creates its own data object here.
        /// </summary>
        private IStudentInfo dal = DataAccess.CreateStudentInstance();

        #region

        public int AddStudentInfo(SchoolInfo info){
           return dal.AddStudentInfo(info);
        }

        public SchoolInfo getCurrentUserInfo(string currentId,int conditionId)
        {
            return dal.getCurrentUserInfo(currentId, conditionId);
        }

        public int EditorForCurrentInfo(SchoolInfo info){
             return dal.EditorForCurrentInfo(info);
        }

        public SchoolInfo getCurrentUserInfo(int id)
        {
            return dal.getCurrentUserInfo(id);
        }

        public int DelCurrentUserInfo(int id)
        {
            return dal.DelCurrentUserInfo(id);
        }
        #endregion

    }
}
