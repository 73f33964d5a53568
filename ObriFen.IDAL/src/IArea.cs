/*
 * Contract that returns an area name as a string, given an id and a type string.
 */
using ObriFen.Model;
using System.Data.SqlClient;
namespace ObriFen.IDAL
{
    public interface IArea
    {
        #region  函数接口

        string ShowAreaName(string _id, string _type);
        #endregion

    }
}
