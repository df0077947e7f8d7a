/*
 * Business-layer class for s30_MqttServer records that forwards every call to one data-access
 * object built in the constructor from the connection string. The write, single-read and list
 * calls carry an extra keys string. That string is handed to the data layer unchanged and, for
 * model lists, also to each per-row conversion. GetMaxId, Exists, Delete and GetRecordCount take
 * no keys.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// 业务逻辑类s30_MqttServer 的摘要说明。
	/// </summary>
	public class s30_MqttServer
	{
        private string iotconnectionString;
        /// <summary>
        /// Not replaced after construction; every call on an instance goes through it.
        /// </summary>
        private Angel.IOT3.NodeDataAccess.s30_MqttServer dal = null;

        public s30_MqttServer(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.s30_MqttServer(iotconnectionString);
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
		public int Add(Angel.IOT3.NodeModel.s30_MqttServer model,string keys)
		{
            // keys is passed on untouched; this layer neither checks nor reads it.
            return dal.Add(model, keys);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.s30_MqttServer model,string where,string keys)
		{
			// The model, condition and keys go to the data layer as given; which rows change is
			// decided there from where.
			return dal.Update(model,where,keys);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string @where)
		{
			return dal.Delete(@where);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Angel.IOT3.NodeModel.s30_MqttServer GetModel(string where,string keys)
        {
            return dal.GetModel(where,keys);
		}



        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string where,string orderby,string keys)
		{
            return dal.GetList(where,orderby,keys);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_MqttServer> GetModelList(string where, string orderby, string keys)
        {
            DataSet ds = dal.GetList(where, orderby, keys);
            // Only Tables[0] is read, and the same keys given to the query are handed to each row
            // conversion as well.
            return DataTableToList(ds.Tables[0], keys);
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.s30_MqttServer> DataTableToList(DataTable dt, string keys)
		{
			List<Angel.IOT3.NodeModel.s30_MqttServer> modelList = new List<Angel.IOT3.NodeModel.s30_MqttServer>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Angel.IOT3.NodeModel.s30_MqttServer model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // Each row is converted with keys. Null results are skipped, so an empty table
                    // or rows that all convert to null give an empty list.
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
        /// 获得总记录数
        /// </summary>
        public int GetRecordCount(string where)
        {
            return dal.GetRecordCount(where);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string where, string orderby, int startindex, int endindex,string keys)
        {
            return dal.GetListByPage(where, orderby, startindex, endindex,keys);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_MqttServer> GetModelListByPage(string where, string orderby, int startindex, int endindex, string keys)
        {
            DataSet ds = dal.GetListByPage( where,  orderby,  startindex, endindex,keys);
            // Paged rows are converted with the same keys passed to the paged query.
            return DataTableToList(ds.Tables[0],keys);
        }

		#endregion  BasicMethod
	}
}
