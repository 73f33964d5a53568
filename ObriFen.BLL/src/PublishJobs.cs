/*
 * Business-layer facade over the job data layer: each instance takes an IPublishJob from the
 * factory, and most methods pass their arguments straight to it and return its result unchanged.
 * The exception is the static Com_InforTable. It builds a fresh PublishJobs, calls Com_Infor for
 * one job, and turns the first row of the result into HTML table cells in one of three layouts.
 * When a known layout has no data, it emits the same number of empty cells, so the caller's table
 * keeps its columns.
 */
using System;
using System.Data;
using ObriFen.Model;
using System.Collections.Generic;
using System.Text;
using System.Web;
namespace ObriFen.BLL
{
    public class PublishJobs
    {
        /// <summary>
        /// Set when the instance is constructed, so every PublishJobs, including the one made
        /// inside Com_InforTable, holds its own data-layer object.
        /// </summary>
        private ObriFen.IDAL.IPublishJob Idal = ObriFen.DALFactory.DataAccess.CreateInstances();

        /// <summary>
        /// 发布招聘信息
        /// </summary>
        /// <param name="返回"></param>
        /// <returns></returns>
        public int PublishNewJob(JobInfo Info)
        {
            // The returned int comes straight from the data layer; this layer adds no checks of
            // Info.
            return Idal.PublishNewJob(Info);
        }


        /// <summary>
        /// 查询出相应招聘信息
        /// </summary>
        /// <param name="_jobId"></param>
        /// <returns></returns>
        public JobInfo Job_Select(string _jobId)
        {
            return Idal.Job_Select(_jobId);
        }

        /// <summary>
        /// 更改招聘信息
        /// </summary>
        /// <param name="返回"></param>
        /// <returns></returns>
        public bool PublishNewJob_Modi(JobInfo Info)
        {
            return Idal.PublishNewJob_Modi(Info);
        }


        /// <summary>
        /// 招聘信息举报
        /// </summary>
        /// <param name="返回是否成功"></param>
        /// <returns></returns>
        public int JobReport(string _comId, string _infoType)
        {
            // Both arguments go to the data layer as given; this class does not parse or validate
            // them.
            return Idal.JobReport(_comId, _infoType);
        }

        #region 当前招聘
        /// <summary>
        /// 根据类型 获取当前发布的招聘信息
        /// </summary>
        /// <param name="_comId"></param>
        /// <returns></returns>
        public IList<JobInfo> GetCurrentUserPublishJobs(string _jobId)
        {
            // This overload and the one below only differ in the extra type argument passed
            // through; both return the data layer's list as is.
            return Idal.GetCurrentUserPublishJobs(_jobId);
        }

        /// <summary>
        /// 根据类型和ID 获取当前发布的招聘信息
        /// </summary>
        /// <param name="_comId"></param>
        /// <returns></returns>
        public IList<JobInfo> GetCurrentUserPublishJobs(string _jobId, int type)
        {
            return Idal.GetCurrentUserPublishJobs(_jobId, type);
        }
        /// <summary>
        /// 删除相应招聘信息
        /// </summary>
        /// <param name="_jobId"></param>
        /// <returns></returns>
        public int DeleteCurrentJob(string _jobid)
        {
            // Returns the data layer's int unchanged, so callers read success from that value.
            return Idal.DeleteCurrentJob(_jobid);
        }
        /// <summary>
        /// 根据栏目类型查询
        /// </summary>
        /// <param name="TypeId"></param>
        /// <returns></returns>
        public IList<JobInfo> GetRelInterJobInfo(int TypeId)
        {
            return Idal.GetRelInterJobInfo(TypeId);
        }
        #endregion

        /// <summary>
        /// 根据项目基本信息
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public DataSet ID_JobList(string idList)
        {
            // The public name differs from the data-layer method it calls, ID_JobInfor; the idList
            // string is passed through untouched.
            return Idal.ID_JobInfor(idList);
        }

        /// <summary>
        /// 公司相关信息
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public DataSet Com_Infor(string jobID)
        {
            return Idal.Com_Infor(jobID);
        }

        /// <summary>
        /// 公司相关信息表
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public static string Com_InforTable(int dataType, string workID)
        {
            // Static, so pages can call it inline; a new instance, and so a new data-layer object,
            // is made on every call.
            PublishJobs pubJob = new PublishJobs();
            DataSet dt = pubJob.Com_Infor(workID);
            StringBuilder sb = new StringBuilder();
            // Covers a null DataSet, a null first table and an empty first table alike, all of
            // which fall to the placeholder branch below.
            if (dt != null && dt.Tables[0] != null && dt.Tables[0].Rows.Count >= 1)
            {
                // Only the first row is used; any further rows for the job are ignored.
                DataRow dr = dt.Tables[0].Rows[0];
                // Only 1, 2 and 3 write anything; any other dataType returns an empty string.
                switch (dataType)
                {
                    case 1:
                        if (dr != null)
                        {
                            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["YX_JobName"].ToString()) + "</td>");
                            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["ComName"].ToString()) + "</td>");
                            // The end date is the add time plus YX_Term days: a term of 7 shows
                            // the day one week after the add time, in the server culture's short
                            // date format.
                            sb.Append("<td>"+Convert.ToDateTime(dr["YX_AddTime"]).AddDays(Convert.ToInt32(dr["YX_Term"])).ToShortDateString() + "</td>");
                            // Only type 0 gets the 企业 label; every other value, negative ones
                            // included, shows 其他类型.
                            switch (Convert.ToInt32(dr["YX_Type"]))
                            {
                                case 0:
                                    sb.Append("<td>企业</td>");
                                    break;
                                default:
                                    sb.Append("<td>其他类型</td>");
                                    break;
                            }
                        }
                        else
                        {
                            sb.Append("<td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td>");
                        }
                        break;
                    case 2:
                        if (dr != null)
                        {
                            sb.Append("<td style=\"text-align:left\">" + HttpUtility.HtmlEncode(dr["YX_JobName"].ToString()) + "</td>");
                            sb.Append("<td>" + HttpUtility.HtmlEncode(dr["ComName"].ToString()) + "</td>");
                            // YX_Address holds a province code and a city code joined by a comma,
                            // e.g. "P,C"; each part is turned into a display name by
                            // Area.ShowAreaName.
                            string[] str = dr["YX_Address"].ToString().Split(',');
                            Area ar = new Area();
                            string proName = ar.ShowAreaName(str[0], "province");
                            string cityName = ar.ShowAreaName(str[1], "city");
                            // Unlike the name cells, the area names are appended without
                            // HtmlEncode.
                            sb.Append("<td>" + proName + "/" + cityName + "</td>");
                            switch (Convert.ToInt32(dr["YX_Type"]))
                            {
                                case 0:
                                    sb.Append("<td>企业</td>");
                                    break;
                                default:
                                    sb.Append("<td>其他类型</td>");
                                    break;
                            }
                        }
                        else
                        {
                            sb.Append("<td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td>");
                        }
                        break;
                    case 3:
                        if (dr != null)
                        {
                            // Layout 3 is a single cell linking the company name to its
                            // CompanyInfo page in a new window, keyed by YX_CompanyID.
                            sb.Append(" <td><a href=\"/Company/CompanyInfo.aspx?id=" + dr["YX_CompanyID"] + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(dr["ComName"].ToString()) + "</a></td>");
                        }
                        else
                        {
                            sb.Append("<td>&nbsp;</td>");
                        }
                        break;
                }
            }
            else
            {
                // Placeholder widths match the filled layouts: four cells for types 1 and 2, one
                // for type 3.
                switch (dataType)
                {
                    case 1:
                        sb.Append("<td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td>");
                        break;
                    case 2:
                        sb.Append("<td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td>");
                        break;
                    case 3:
                        sb.Append("<td>&nbsp;</td>");
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 根据类别查询职位信息
        /// </summary>
        /// <param name="TypeId"></param>
        /// <returns></returns>
        public IList<JobInfo> GetInfo(int TypeId)
        {
            // Forwards the type id and returns the data layer's list unchanged.
            return Idal.GetInfo(TypeId);
        }

        /// <summary>
        /// 更具id查询项目信息
        /// </summary>
        /// <param name="TypeId"></param>
        /// <returns></returns>
        public DataSet ID_GetInfo(int id)
        {
            // Returns the data layer's DataSet for the given id as is.
            return Idal.ID_GetInfo(id);
        }
    }
}
