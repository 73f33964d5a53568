/*
 * Contract with one member, Test, which takes a string and returns a string.
 */
using ObriFen.Model;
namespace ObriFen.IDAL
{
    public interface IYX_AgencyRegion
    {
        #region  函数接口

        string Test(string text);

        #endregion
    }
}
