/*
 * Sends text to the IYX_AgencyRegion object from the factory's CreateInstance and returns its
 * reply unchanged.
 */
using ObriFen.IDAL;

namespace ObriFen.BLL
{
    public class YX_AgencyRegion
    {
        private ObriFen.IDAL.IYX_AgencyRegion Idal = ObriFen.DALFactory.DataAccess.CreateInstance();

        public string Test(string text)
        {
            return Idal.Test(text);
        }
    }
}
