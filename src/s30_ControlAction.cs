/*
 * Forwards s30_ControlAction operations to a data-access object created in the constructor from
 * the given connection string, and turns the DataSets it returns into model lists. Unlike the
 * other entities here it has no Exists method, and its GetList takes only a filter and keys, with
 * no ordering argument. List methods read the first table and convert each row through
 * DataTableToList, dropping rows that convert to null.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeModel;
using Angel.IOT3.Common;
using Angel.IOT3.Common.Web;

namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// s30_ControlAction
	/// </summary>
	public class s30_ControlAction
	{
        private string iotconnectionString;
        /// <summary>
        /// Created once per instance; every method below delegates to it.
        /// </summary>
        private Angel.IOT3.NodeDataAccess.s30_ControlAction dal;
        public s30_ControlAction(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            // Built from the same connection string, so each instance works against a single
            // database.
            dal = new Angel.IOT3.NodeDataAccess.s30_ControlAction(iotconnectionString);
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
		/// 增加一条数据
		/// </summary>
		public int Add(Angel.IOT3.NodeModel.s30_ControlAction model,string keys)
		{
			return dal.Add(model,keys);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.s30_ControlAction model,string strWhere,string keys)
		{
			// The model carries the new values while strWhere, forwarded as given, selects the
			// rows to change.
			return dal.Update(model,strWhere,keys);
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
		public Angel.IOT3.NodeModel.s30_ControlAction GetModel(string strWhere,string keys)
		{
			return dal.GetModel(strWhere,keys);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string keys)
        {
            // No orderby is accepted, so row order is whatever the data layer's GetList produces.
            return dal.GetList(strWhere,keys);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_ControlAction> GetModelList(string strWhere, string keys)
        {
            DataSet ds = dal.GetList(strWhere, keys);
            return DataTableToList(ds.Tables[0], keys);
        }
        /// <summary>
        /// Walks the rows in order, converting each with the data layer's DataRowToModel and the
        /// given keys; an empty table yields an empty list, never null, and rows that convert to
        /// null are skipped, so three rows with one null conversion give two models.
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_ControlAction> DataTableToList(DataTable dt, string keys)
        {
            List<Angel.IOT3.NodeModel.s30_ControlAction> modelList = new List<Angel.IOT3.NodeModel.s30_ControlAction>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.s30_ControlAction model;
                for (int n = 0; n < rowsCount; n++)
                {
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
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex, string keys)
        {
            // startIndex and endIndex go straight to the data layer, which decides what they
            // bound.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex, keys);
        }
        /// <summary>
        /// 分页获取实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_ControlAction> GetModelListByPage(string strWhere, string orderby, int startIndex, int endIndex, string keys)
        {
            DataSet ds = dal.GetListByPage(strWhere, orderby, startIndex, endIndex, keys);
            // Uses the same converter as GetModelList, so paged and unpaged models are built the
            // same way.
            return DataTableToList(ds.Tables[0], keys);
        }

		#endregion  BasicMethod
	}
}
