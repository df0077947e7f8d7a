/*
 * Business-layer class for s30_ModuleTypeInfo records that delegates every call to one data-access
 * object built in the constructor from the connection string. Reads come in a plain shape and a
 * sensor-name shape, each as a raw DataSet or a model list, and the plain shape is also paged.
 * Model lists read the first table of the returned DataSet and convert each row with the converter
 * of the matching shape, skipping null results. Writes, deletes, existence checks and counts pass
 * straight through.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// 业务逻辑类s30_ModuleTypeInfo 的摘要说明。
	/// </summary>
	public class s30_ModuleTypeInfo
	{
        private string iotconnectionString;
        /// <summary>
        /// Shared by all methods and not replaced after construction.
        /// </summary>
        private Angel.IOT3.NodeDataAccess.s30_ModuleTypeInfo dal = null;

        public s30_ModuleTypeInfo(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.s30_ModuleTypeInfo(iotconnectionString);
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
		public int Add(Angel.IOT3.NodeModel.s30_ModuleTypeInfo model)
		{
            return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.s30_ModuleTypeInfo model)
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
        public Angel.IOT3.NodeModel.s30_ModuleTypeInfo GetModel(string @where)
        {
            // Only a condition is passed; which row comes back when several match is left to the
            // data layer.
            return dal.GetModel(@where);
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
        public List<Angel.IOT3.NodeModel.s30_ModuleTypeInfo> GetModelList(string where, string orderby)
        {
            DataSet ds = dal.GetList(where, orderby);
            // Reads only Tables[0], which throws IndexOutOfRangeException when the set has no
            // table.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
		/// 获得数据列表，查询传感器名
		/// </summary>
        public DataSet GetListSensorName(string where, string orderby)
        {
            // Returns the sensor-name DataSet unconverted; GetModelListSensorName runs the same
            // query and converts the rows.
            return dal.GetListSensorName(where, orderby);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_ModuleTypeInfo> GetModelListSensorName(string where, string orderby)
        {
            DataSet ds = dal.GetListSensorName(where, orderby);
            // The sensor-name table goes through DataTableToListSensorName, the converter paired
            // with this query.
            return DataTableToListSensorName(ds.Tables[0]);
        }
        /// <summary>
		/// 获得数据列表，查询传感器名
		/// </summary>
        public List<Angel.IOT3.NodeModel.s30_ModuleTypeInfo> DataTableToListSensorName(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.s30_ModuleTypeInfo> modelList = new List<Angel.IOT3.NodeModel.s30_ModuleTypeInfo>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.s30_ModuleTypeInfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Each row goes through DataRowToModelSensorName. Null results are dropped, so
                    // three rows with one null give two models.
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
		/// 获得数据列表
		/// </summary>
        public List<Angel.IOT3.NodeModel.s30_ModuleTypeInfo> DataTableToList(DataTable dt)
		{
            List<Angel.IOT3.NodeModel.s30_ModuleTypeInfo> modelList = new List<Angel.IOT3.NodeModel.s30_ModuleTypeInfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                Angel.IOT3.NodeModel.s30_ModuleTypeInfo model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // Plain mapping goes through DataRowToModel; an empty table yields an empty
                    // list rather than null.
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
            // Paging bounds are passed through; their base and inclusiveness are set by the data
            // layer.
            return dal.GetListByPage(where, orderby, startindex, endindex);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_ModuleTypeInfo> GetModelListByPage(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds = dal.GetListByPage( where,  orderby,  startindex, endindex);
            // Paged rows use the plain converter, the same one GetModelList uses.
            return DataTableToList(ds.Tables[0]);
        }

		#endregion  BasicMethod
	}
}
