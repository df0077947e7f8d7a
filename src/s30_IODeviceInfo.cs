/*
 * Business-layer class for s30_IODeviceInfo records that delegates every call to one data-access
 * object built in the constructor from the connection string. Besides the plain queries it offers
 * an IODevice-shaped query, both whole and paged, and each shape has its own row converter. Plain
 * tables go through DataTableToList and IODevice tables through DataTableToListIODevice. Both
 * converters walk the first table of the returned DataSet in row order and drop rows the data
 * layer turns into null.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// 业务逻辑类s30_IODeviceInfo 的摘要说明。
	/// </summary>
	public class s30_IODeviceInfo
	{
        private string iotconnectionString;
        /// <summary>
        /// Shared by all methods and not replaced after the constructor.
        /// </summary>
        private Angel.IOT3.NodeDataAccess.s30_IODeviceInfo dal = null;

        public s30_IODeviceInfo(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.s30_IODeviceInfo(iotconnectionString);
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
            return dal.Exists(@where);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Angel.IOT3.NodeModel.s30_IODeviceInfo model)
		{
            return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.s30_IODeviceInfo model)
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
        public Angel.IOT3.NodeModel.s30_IODeviceInfo GetModel(string where)
        {
            return dal.GetModel(where);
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
        public List<Angel.IOT3.NodeModel.s30_IODeviceInfo> GetModelList(string where, string orderby)
        {
            DataSet ds = dal.GetList(where, orderby);
            // Only the first table is read; Tables[0] throws IndexOutOfRangeException when the set
            // holds none.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_IODeviceInfo> GetModelListIODevice(string where, string orderby)
        {
            DataSet ds = dal.GetListIODevice(where, orderby);
            // The IODevice query result goes through the IODevice converter. Feeding it to
            // DataTableToList would apply the plain row mapping instead of the one paired with
            // this query.
            return DataTableToListIODevice(ds.Tables[0]);
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.s30_IODeviceInfo> DataTableToListIODevice(DataTable dt)
		{
			List<Angel.IOT3.NodeModel.s30_IODeviceInfo> modelList = new List<Angel.IOT3.NodeModel.s30_IODeviceInfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Angel.IOT3.NodeModel.s30_IODeviceInfo model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // Per-row conversion is the data layer's DataRowToModelIODevice. A null result
                    // is skipped, so five rows with one null give four models.
                    model = dal.DataRowToModelIODevice(dt.Rows[n]);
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
        public List<Angel.IOT3.NodeModel.s30_IODeviceInfo> DataTableToList(DataTable dt)
		{
            List<Angel.IOT3.NodeModel.s30_IODeviceInfo> modelList = new List<Angel.IOT3.NodeModel.s30_IODeviceInfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                Angel.IOT3.NodeModel.s30_IODeviceInfo model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // This is the same loop with the plain DataRowToModel; an empty table yields
                    // an empty list, never null.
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
            // Paging bounds are passed on untouched; their base and inclusiveness are set by the
            // data layer.
            return dal.GetListByPage(where, orderby, startindex, endindex);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_IODeviceInfo> GetModelListByPage(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds = dal.GetListByPage( where,  orderby,  startindex, endindex);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_IODeviceInfo> GetModelListByPageIODevice(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds = dal.GetListByPageIODevice(where, orderby, startindex, endindex);
            // Paged IODevice rows use the IODevice converter, keeping the query and its mapping
            // paired as in GetModelListIODevice.
            return DataTableToListIODevice(ds.Tables[0]);
        }

		#endregion  BasicMethod
	}
}
