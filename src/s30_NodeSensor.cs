/*
 * Business-layer wrapper for s30_NodeSensor records that forwards each call to a data-access
 * s30_NodeSensor object built from the connection string. It has two read paths: the plain one
 * (GetModel, GetList, GetModelList, GetModelListByPage) maps rows with DataRowToModel, and the
 * sensor one (GetModelSensor, GetModelListSensor) queries through the data layer's Sensor methods
 * and maps rows with DataRowToModelSensor. A table must be converted with the mapper of the path
 * that produced it. Writes take the model alone, while reads and deletes take filter strings.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
using Angel.IOT3.NodeModel.DataView;

namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// 业务逻辑类s30_NodeSensor 的摘要说明。
    /// </summary>
    public class s30_NodeSensor
    {
        private string iotconnectionString = null;
        private Angel.IOT3.NodeDataAccess.s30_NodeSensor dal = null;
        public s30_NodeSensor(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            // This single data-access object serves every method for the lifetime of the instance.
            dal=new Angel.IOT3.NodeDataAccess.s30_NodeSensor(iotconnectionString);
        }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
		return dal.GetMaxId();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string where)
		{
			return dal.Exists(where);
		}


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Angel.IOT3.NodeModel.s30_NodeSensor model)
        {
			 return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.s30_NodeSensor model)
        {
            return dal.Update(model);
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string where)
		{			
			return dal.Delete(where);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Angel.IOT3.NodeModel.s30_NodeSensor GetModel(string where,string orderby)
		{
			
			return dal.GetModel(where,orderby);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.s30_NodeSensor GetModelSensor(string where, string orderby)
        {

            // Sensor-path counterpart of GetModel; it takes the same filter and order strings.
            return dal.GetModelSensor(where, orderby);
        }

        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string where)
		{
			return dal.GetList(where);
		}

        /// <summary>
        /// 获得一个数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_NodeSensor> GetModelList(string where)
        {
            DataSet ds = dal.GetList(where);
            // Only the first table is mapped, with the plain mapper; the data layer must return at
            // least one table.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_NodeSensor> GetModelListSensor(string where, string orderby)
        {
            // Sensor path: the order string goes to GetListSensor, and the first table is mapped
            // with DataTableToListSensor, which uses the matching row mapper.
            DataSet ds = dal.GetListSensor(where, orderby);
            return DataTableToListSensor(ds.Tables[0]);
        }
        

        /// <summary>
        /// 获得带有传感器类型名称的传感器列表列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_NodeSensor> DataTableToListSensor(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.s30_NodeSensor> modelList = new List<Angel.IOT3.NodeModel.s30_NodeSensor>();
            int rowsCount = dt.Rows.Count;
            // Zero rows gives an empty list, never null.
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.s30_NodeSensor model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModelSensor(dt.Rows[n]);
                    // Rows the sensor mapper returns as null are dropped: two rows with one null
                    // give one model.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_NodeSensor> DataTableToList(DataTable dt)
        {
            // Same loop as DataTableToListSensor, but with the plain DataRowToModel.
            List<Angel.IOT3.NodeModel.s30_NodeSensor> modelList = new List<Angel.IOT3.NodeModel.s30_NodeSensor>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
				Angel.IOT3.NodeModel.s30_NodeSensor model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Null mappings are skipped here as well.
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
		public int GetRecordCount(string where)
		{
			return dal.GetRecordCount(where);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string where, string orderby, int startindex, int endindex)
		{
			return dal.GetListByPage(where, orderby, startindex, endindex);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_NodeSensor> GetModelListByPage(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds =  dal.GetListByPage(where, orderby, startindex, endindex);
            // Paged rows use the plain mapper, not the sensor one.
            return DataTableToList(ds.Tables[0]);
        }

        #endregion  BasicMethod

    }
}
