/*
 * Forwards s30_HostActuator record operations to a data-access object made in the constructor from
 * the given connection string. Like s30_Host, it takes no keys argument anywhere: Add and Update
 * take only the model, and GetModel takes a filter and an order. List methods convert the first
 * table of the returned DataSet through DataTableToList, which skips rows that convert to null.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeModel;
using Angel.IOT3.Common;
using Angel.IOT3.Common.Web;

namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// s30_HostActuator
    /// </summary>
    public class s30_HostActuator
    {
        private string iotconnectionString;
        /// <summary>
        /// Data-access object created once from the connection string; every method delegates to
        /// it.
        /// </summary>
        private Angel.IOT3.NodeDataAccess.s30_HostActuator dal;
        public s30_HostActuator(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.s30_HostActuator(iotconnectionString);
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
        /// 是否存在记录
        /// </summary>
        public bool Exists(string strWhere)
        {
            return dal.Exists(strWhere);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Angel.IOT3.NodeModel.s30_HostActuator model)
        {
            // Only the model goes to the data layer, and its int result is returned as-is.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.s30_HostActuator model)
        {
            // No filter is passed, so the data layer works out which row to change from the model
            // itself.
            return dal.Update(model);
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
        public Angel.IOT3.NodeModel.s30_HostActuator GetModel(string strWhere, string orderby)
        {
            // Both the filter and orderby are forwarded; how several matching rows are resolved to
            // one model is decided by the data layer.
            return dal.GetModel(strWhere, orderby);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string orderby)
        {
            return dal.GetList(strWhere, orderby);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_HostActuator> GetModelList(string strWhere, string orderby)
        {
            DataSet ds = dal.GetList(strWhere, orderby);
            // Only the first table of the DataSet is read; further tables are ignored.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// Each row is converted by the data layer's DataRowToModel with no keys; an empty table
        /// returns an empty list rather than null, and four rows with one null conversion yield
        /// three models.
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_HostActuator> DataTableToList(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.s30_HostActuator> modelList = new List<Angel.IOT3.NodeModel.s30_HostActuator>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.s30_HostActuator model;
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
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startindex, int endindex)
        {
            // startindex and endindex pass through unchanged, so their meaning is fixed by the
            // data layer.
            return dal.GetListByPage(strWhere, orderby, startindex, endindex);
        }
        /// <summary>
        /// 分页获取实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_HostActuator> GetModelListByPage(string strWhere, string orderby, int startindex, int endindex)
        {
            DataSet ds = dal.GetListByPage(strWhere, orderby, startindex, endindex);
            // Shares DataTableToList with GetModelList, so paged models are built the same way as
            // full lists.
            return DataTableToList(ds.Tables[0]);
        }

        #endregion  BasicMethod
    }
}
