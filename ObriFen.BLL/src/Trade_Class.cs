using System.Data;
using ObriFen.Model;
using ObriFen.IDAL;
using ObriFen.DALFactory;
namespace ObriFen.BLL
{
    public class Trade_Class
    {
        private static readonly ITrade_Class dal = DataAccess.CreateTrade_Class();

        public Trade_Class()
        {

        }

        /// <summary>
        /// 添加 行业大类
        /// </summary>
        /// <param name="_className"></param>
        public void Class_Add(string _className)
        {
            dal.Class_Add(_className);
        }

        /// <summary>
        /// 添加 行业二级分类
        /// </summary>
        /// <param name="_className"></param>
        public void Class_Add(string _className, string _parentClassId)
        {
            dal.Class_Add(_className, _parentClassId);

        }

        /// <summary>
        /// 选择 行业大类
        /// </summary>
        /// <param name="_className"></param>
        public DataSet Class_Select()
        {
           return dal.Class_Select();

        }

        /// <summary>
        /// 选择 行业二级分类
        /// </summary>
        /// <param name="_className"></param>
        public DataSet Class_Select(string _parentClassId)
        {
           return dal.Class_Select(_parentClassId);

        }

        /// <summary>
        /// 删除 行业大类别
        /// </summary>
        /// <param name="_classId"></param>
        public void Class_Delete(string _classId)
        {
            dal.Class_Delete(_classId);
        }

        /// <summary>
        /// 删除 行业小分类
        /// </summary>
        /// <param name="_classId"></param>
        public void ClassSec_Delete(string _classId)
        {
            dal.ClassSec_Delete(_classId);
        }

        /// <summary>
        /// 修改 行业类别
        /// </summary>
        /// <param name="_classId"></param>
        public void Class_Update(string _classId, string _className)
        {
            dal.Class_Update(_classId, _className);
        }

        /// <summary>
        /// 修改 行业小类别
        /// </summary>
        /// <param name="_classId"></param>
        public void ClassSec_Update(string _classId, string _className)
        {
            dal.ClassSec_Update(_classId, _className);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public string ShowTradeClassName(string _id, string _type)
        {
            return dal.ShowTradeClassName(_id, _type);
        }
    }
}
