/*
 * Business-layer wrapper for VLCVideoInfo records that hands its work to a data-access object
 * built from the connection string. Existence checks, deletes and single-model reads take a
 * where-clause string rather than an ID. List reads return a DataSet or models made by the
 * data-access DataRowToModel. GetModelListByCache keeps such a list in DataCache, keyed by
 * connection string and filter. The last four methods forward node or remarks IDs with a facility
 * id and type to the data-access methods of the same names.
 */
using System;
using System.Data;
using Angel.IOT3.NodeModel;
using System.Collections.Generic;
using Angel.IOT3.Common.Web;
namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// Vlc_VideoInfo
    /// </summary>
    public class VLCVideoInfo
    {
        /// <summary>
        /// Kept after construction because GetModelListByCache puts it in the cache key, so
        /// instances on different connection strings never share a cached list.
        /// </summary>
        string iotconnectionString;
        Angel.IOT3.NodeDataAccess.VLCVideoInfo dal;
        public VLCVideoInfo(string iotconnectionString)
        {
            this.iotconnectionString=iotconnectionString;
            this.dal = new Angel.IOT3.NodeDataAccess.VLCVideoInfo(iotconnectionString);
        }
        #region  BasicMethod



        /// <summary>
        /// õǰ
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// ǷӸжϲѯ
        /// </summary>
        public bool Exists(string where)
        {
            return dal.Exists(where);
        }

        /// <summary>
        /// һݣ
        /// </summary>
        public int Add(Angel.IOT3.NodeModel.VLCVideoInfo model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// ݣ
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.VLCVideoInfo model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// ɾһ
        /// </summary>
        public bool Delete(string where)
        {
            
            return dal.Delete(where);
        }
        /// <summary>
        /// Vlc_VideoInfoģ
        /// </summary>
        public Angel.IOT3.NodeModel.VLCVideoInfo GetModel(string strWhere)
        {
            
            return dal.GetModel(strWhere);
        }

        /// <summary>
        /// ݼϣ̬ݼеݣ
        /// </summary>
        public DataSet GetList(string where)
        {
            return dal.GetList(where);
        }
        /// <summary>
        /// ݼϣListģʽ
        /// </summary>
        public List<Angel.IOT3.NodeModel.VLCVideoInfo> GetModelList(string where)
        {
            DataSet ds = dal.GetList(where);
            // Maps only the first table of the result through DataTableToList.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// ݼϣ ģʽ(װ)
        /// </summary>
        public List<Angel.IOT3.NodeModel.VLCVideoInfo> GetModelListByCache(string strWhere)
        {
            // The key joins a fixed prefix, the connection string and the filter text. For
            // example, connection "A" and filter "ID=3" give
            // "VLCVideoInfo_GetModelListByCache_A_ID=3", so each distinct filter text is cached
            // separately.
            string CacheKey = "VLCVideoInfo_GetModelListByCache_" + iotconnectionString + "_" + strWhere;
            object objModel = DataCache.GetCache(CacheKey);
            // A null from the cache means there is no entry, so the query runs and its result is
            // stored. Any non-null entry, even an empty list, is returned without a query.
            if (objModel == null)
            {
                DataSet ds = dal.GetList(strWhere);
                List<Angel.IOT3.NodeModel.VLCVideoInfo> modelList = DataTableToList(ds.Tables[0]);
                // The same list instance is both stored and returned. DataCache is given an
                // absolute time ten minutes ahead and a zero span.
                DataCache.SetCache(CacheKey, modelList, DateTime.Now.AddMinutes(10), TimeSpan.Zero);
                return modelList;
            }
            // If the cached object is not a List of VLCVideoInfo, the as cast yields null rather
            // than throwing.
            return objModel as List<Angel.IOT3.NodeModel.VLCVideoInfo>;
        }
        /// <summary>
        /// ת
        /// </summary>
        public List<Angel.IOT3.NodeModel.VLCVideoInfo> DataTableToList(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.VLCVideoInfo> modelList = new List<Angel.IOT3.NodeModel.VLCVideoInfo>();
            int rowsCount = dt.Rows.Count;
            // Null models are skipped, and a table with no rows yields an empty list, never null.
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.VLCVideoInfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// ָҳݼ
        /// </summary>
        public int GetRecordCount(string where)
        {
            return dal.GetRecordCount(where);
        }
        /// <summary>
        /// ָҳݼ
        /// </summary>
        /// <param name="where">Where</param>
        /// <param name="orderby">ֶ</param>
        /// <param name="startindex">Ŀʼ--00</param>
        /// <param name="endindex">Ľ--20</param>
        public DataSet GetListByPage(string where, string orderby, int startindex, int endindex)
        {
            // where and orderby strings and both indexes go to the data-access layer as they are.
            return dal.GetListByPage(where, orderby, startindex, endindex);
        }
        /// <summary>
        /// ָҳЧ
        /// </summary>
        public List<Angel.IOT3.NodeModel.VLCVideoInfo> GetModelListByPage(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds = dal.GetListByPage(where, orderby, startindex, endindex);
            // Runs the same paged query as GetListByPage, then maps its first table through
            // DataTableToList.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// ɾԶԹϵ豸ǩ
        /// </summary>
        /// <param name="nodeid">ID</param>
        public int DeleteFacilitiesListOthers(int nodeid)
        {
            // The int result of the data-access call is returned unchanged, and its meaning is set
            // there.
            return dal.DeleteFacilitiesListOthers(nodeid);
        }
        /// <summary>
        /// ԶԹϵ豸ǩ
        /// </summary>
        /// <param name="ID">ID</param>
        /// <param name="facilitiesid">豸ID</param>
        /// <param name="facilitiestype">豸</param>
        public int  AddFacilitiesListOthers(int ID, int facilitiesid, string facilitiestype)
        {
            // ID, facilitiesid and facilitiestype are forwarded in that order, and nothing is
            // checked here.
            return dal.AddFacilitiesListOthers(ID, facilitiesid, facilitiestype);
        }
        /// <summary>
        /// ɾԼ豸ǩ
        /// </summary>
        /// <param name="nodeid">ID</param>
        public int DeleteFacilitiesListbyRemarks(int nodeid)
        {
            return dal.DeleteFacilitiesListbyRemarks(nodeid);
        }
        /// <summary>
        /// Լ豸ǩ
        /// </summary>
        /// <param name="remarks">ID</param>
        /// <param name="facilitiesid">豸ID</param>
        /// <param name="facilitiestype">豸</param>
        public int AddFacilitiesListbyRemarks(int remarks, int facilitiesid, string facilitiestype)
        {
            // Differs from AddFacilitiesListOthers only in calling the ByRemarks data-access
            // method with remarks as the first argument.
            return dal.AddFacilitiesListbyRemarks(remarks, facilitiesid, facilitiestype);
        }

        #endregion  BasicMethod
    }
}
