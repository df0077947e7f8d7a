/*
 * Wraps a data-access object for s30_FMType records, created from the connection string at
 * construction, and forwards each call with its filter, order and keys strings unchanged. The list
 * and page methods take the first table of the returned DataSet and convert it row by row in
 * DataTableToList. GetSmallList is the one extension method; it takes only a filter and returns
 * the data layer's DataSet without converting it.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeModel;
using Angel.IOT3.Common;
using Angel.IOT3.Common.Web;

namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// s30_FMType
    /// </summary>
    public class s30_FMType
    {
        private string iotconnectionString;
        /// <summary>
        /// Holds the data-access object that every method calls; it is assigned once in the
        /// constructor.
        /// </summary>
        private Angel.IOT3.NodeDataAccess.s30_FMType dal;
        public s30_FMType(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.s30_FMType(iotconnectionString);
        }

        #region  BasicMethod

        /// <summary>
        /// 获得最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string strWhere)
        {
            // Returns the data layer's answer for whether any row matches strWhere; the filter is
            // not checked here.
            return dal.Exists(strWhere);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Angel.IOT3.NodeModel.s30_FMType model, string keys)
        {
            // keys is forwarded as given, and the int result comes from the data layer's Add.
            return dal.Add(model, keys);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.s30_FMType model, string strWhere, string keys)
        {
            // The model holds the new values while strWhere selects the rows; both reach the data
            // layer as given.
            return dal.Update(model, strWhere, keys);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string strWhere)
        {
            return dal.Delete(strWhere);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.s30_FMType GetModel(string strWhere, string keys)
        {
            return dal.GetModel(strWhere, keys);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string orderby, string keys)
        {
            return dal.GetList(strWhere, orderby, keys);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_FMType> GetModelList(string strWhere, string orderby, string keys)
        {
            DataSet ds = dal.GetList(strWhere, orderby, keys);
            // Only the first table is converted; a call that returns no tables cannot produce a
            // list here.
            return DataTableToList(ds.Tables[0], keys);
        }
        public List<Angel.IOT3.NodeModel.s30_FMType> DataTableToList(DataTable dt, string keys)
        {
            // An empty table gives an empty list rather than null, and rows whose conversion
            // returns null are left out, so the count can be lower than the table's.
            List<Angel.IOT3.NodeModel.s30_FMType> modelList = new List<Angel.IOT3.NodeModel.s30_FMType>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.s30_FMType model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // keys is handed to every row conversion unchanged.
                    model = dal.DataRowToModel(dt.Rows[n], keys);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startindex, int endindex, string keys)
        {
            // The index bounds are not validated here; the data layer interprets them.
            return dal.GetListByPage(strWhere, orderby, startindex, endindex, keys);
        }
        /// <summary>
        /// 分页获取实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_FMType> GetModelListByPage(string strWhere, string orderby, int startindex, int endindex, string keys)
        {
            DataSet ds = dal.GetListByPage(strWhere, orderby, startindex, endindex, keys);
            // Shares DataTableToList with GetModelList, so paged models match unpaged ones.
            return DataTableToList(ds.Tables[0], keys);
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 获取表单小列表
        /// </summary>
        /// <param name="strWhere">筛选条件</param>
        /// <returns>返回小列表列表</returns>
        public DataSet GetSmallList(string strWhere)
        {
            // Passes only the filter, with no order or keys, and returns the raw DataSet instead
            // of models.
            return dal.GetSmallList(strWhere);
        }

        #endregion  ExtensionMethod
    }
}
