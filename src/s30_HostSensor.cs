/*
 * Business-layer class for s30_HostSensor records that forwards every call to one data-access
 * object of the same name, built in the constructor from the connection string and shared by all
 * methods. Single-record, existence, count and write calls return the data layer's answer
 * unchanged. The list calls read the first table of a DataSet from the data layer and turn each
 * row into a model, skipping rows that convert to null. There are two query shapes, a plain one
 * and a sensor-name one, and each list method pairs its query with the row converter of the same
 * shape.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// 业务逻辑类s30_HostSensor 的摘要说明。
	/// </summary>
	public class s30_HostSensor
	{
        private string iotconnectionString;
        /// <summary>
        /// Built once in the constructor and never replaced, so every method of an instance reaches
        /// storage through the same connection string.
        /// </summary>
        private Angel.IOT3.NodeDataAccess.s30_HostSensor dal = null;

        public s30_HostSensor(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.s30_HostSensor(iotconnectionString);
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
		public bool Exists(string @where)
		{
            // The condition text goes to the data layer as given; nothing here checks or rewrites
            // it.
            return dal.Exists(@where);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Angel.IOT3.NodeModel.s30_HostSensor model)
		{
            return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.s30_HostSensor model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string @where)
		{
			return dal.Delete(@where);
		}


        /// <summary>
        /// 得到一个对象实体，根据条件
        /// </summary>
        public Angel.IOT3.NodeModel.s30_HostSensor GetModel(string where,string orderby)
        {
            return dal.GetModel(where,orderby);
        }

        /// <summary>
        /// 得到一个对象实体，查询传感器名
        /// </summary>
        public Angel.IOT3.NodeModel.s30_HostSensor GetModelSensorName(string where, string orderby)
        {
            // Uses the data layer's sensor-name lookup instead of the plain one behind GetModel;
            // which fields the returned model receives is decided there.
            return dal.GetModelSensorName(where, orderby);
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string where,string orderby)
		{
            return dal.GetList(where,orderby);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_HostSensor> GetModelList(string where, string orderby)
        {
            DataSet ds = dal.GetList(where, orderby);
            // Only the first table of the returned set is read; Tables[0] throws
            // IndexOutOfRangeException if the set holds no table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.s30_HostSensor> DataTableToList(DataTable dt)
		{
			List<Angel.IOT3.NodeModel.s30_HostSensor> modelList = new List<Angel.IOT3.NodeModel.s30_HostSensor>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Angel.IOT3.NodeModel.s30_HostSensor model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // Rows are converted in table order and a null result is dropped: three rows
                    // whose middle one converts to null give a two-item list. An empty table gives
                    // an empty list rather than null.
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
        /// 获得数据列表，查询传感器名
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_HostSensor> GetModelListSensorName(string where, string orderby)
        {
            DataSet ds = dal.GetListSensorName(where, orderby);
            // The sensor-name table goes through its own converter, DataTableToListSensorName, not
            // the plain DataTableToList.
            return DataTableToListSensorName(ds.Tables[0]);
        }
        /// <summary>
		/// 获得数据列表，查询传感器名
		/// </summary>
        public List<Angel.IOT3.NodeModel.s30_HostSensor> DataTableToListSensorName(DataTable dt)
		{
            List<Angel.IOT3.NodeModel.s30_HostSensor> modelList = new List<Angel.IOT3.NodeModel.s30_HostSensor>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Angel.IOT3.NodeModel.s30_HostSensor model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // The loop is the same as in DataTableToList; only the per-row mapping,
                    // DataRowToModelSensorName, differs.
                    model = dal.DataRowToModelSensorName(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

        /// <summary>
        /// 获得总记录数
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
        public List<Angel.IOT3.NodeModel.s30_HostSensor> GetModelListByPage(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds = dal.GetListByPage( where,  orderby,  startindex, endindex);
            // The paged table goes through the same plain converter as GetModelList.
            return DataTableToList(ds.Tables[0]);
        }

		#endregion  BasicMethod
	}
}
