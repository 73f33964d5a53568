/*
 * Business-layer facade for ProfessionalInfo records that relays every call to one IProfessional
 * object shared by all instances. getList is the one method whose name differs from the data call
 * it makes, GetRecord.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Model;
using ObriFen.IDAL;
using System.Collections.Generic;
using ObriFen.DALFactory;


namespace ObriFen.BLL
{
  public class Professional
  {
    /// <summary>
    /// Because the field is static readonly, the factory runs once for the type and all
    /// Professional instances share this object.
    /// </summary>
    private static readonly IProfessional dal = DataAccess.CreateProfessionalInstance();

    public int AddProfessional(ProfessionalInfo info)
    {
      return dal.AddProfessional(info);
    }

    public IList<ProfessionalInfo> GetCurrenUserList(string userId, string _type)
    {
      return dal.GetCurrenUserList(userId, _type);
    }

    public int DeleteProfessional(string clientId)
    {
      return dal.DeleteProfessional(clientId);
    }

    public int EditSelectProfessional(ProfessionalInfo info) {
      return dal.EditSelectProfessional(info);
    }
    /// <summary>
    /// Callers use getList, but it fetches a single record through GetRecord rather than a list.
    /// </summary>
    public ProfessionalInfo getList(string id)
    {
      return dal.GetRecord(id);
    }

    public IList<ProfessionalInfo> GetAllProfessioanl(int id) {
      return dal.GetAllProfessioanl(id);
    }
  }
}
