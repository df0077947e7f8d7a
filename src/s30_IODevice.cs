/*
 * Business-layer class for s30_IODevice records in which each call is forwarded to one data-access
 * object. That object is created in the constructor from the connection string and reused for the
 * life of the instance. Lookups, counts and writes return the data layer's answer as is. The list
 * methods read the first table of the returned DataSet and convert each row through the data
 * layer's DataRowToModel, dropping rows that convert to null.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// 业务逻辑类s30_IODevice 的摘要说明。
	/// </summary>
	public class s30_IODevice
	{
        private string iotconnectionString;
        /// <summary>
        /// This is the only route to storage; it is created once per instance and not replaced
        /// afterwards.
        /// </summary>
        private Angel.IOT3.NodeDataAccess.s30_IODevice dal = null;

        public s30_IODevice(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.s30_IODevice(iotconnectionString);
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
		public int Add(Angel.IOT3.NodeModel.s30_IODevice model)
		{
            // No validation happens here before the model is handed to the data layer; its int
            // result is returned unchanged.
            return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.s30_IODevice model)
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
        public Angel.IOT3.NodeModel.s30_IODevice GetModel(string where)
        {
            // Only a condition is passed; which row is returned when several match is left to the
            // data layer.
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
        public List<Angel.IOT3.NodeModel.s30_IODevice> GetModelList(string where, string orderby)
        {
            DataSet ds = dal.GetList(where, orderby);
            // Reads only Tables[0], which throws IndexOutOfRangeException if the returned set has
            // no table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.s30_IODevice> DataTableToList(DataTable dt)
		{
			List<Angel.IOT3.NodeModel.s30_IODevice> modelList = new List<Angel.IOT3.NodeModel.s30_IODevice>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Angel.IOT3.NodeModel.s30_IODevice model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // A row that converts to null is skipped, so the list can be shorter than the
                    // table. With zero rows the loop is bypassed and an empty list is returned.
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
            // startindex and endindex are forwarded untouched; their base and whether the end is
            // inclusive are fixed by the data layer.
            return dal.GetListByPage(where, orderby, startindex, endindex);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_IODevice> GetModelListByPage(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds = dal.GetListByPage( where,  orderby,  startindex, endindex);
            return DataTableToList(ds.Tables[0]);
        }

		#endregion  BasicMethod
	}
}
