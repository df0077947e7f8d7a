/*
 * Business-layer wrapper for s30_NodeAStatus records that forwards each call to a data-access
 * s30_NodeAStatus object built from the connection string. It offers two parallel read paths: the
 * plain one (GetList, GetModelList, GetModelListByPage) maps rows with DataRowToModel, while the
 * actuator-name one (GetModelActuatorName, GetModelListActuatorName) queries through the data
 * layer's ActuatorName methods and maps rows with DataRowToModelActuatorName. A table must be
 * mapped by the converter of the path that fetched it. Add and Update take only the model, while
 * Exists, Delete and GetModel take a filter string.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
using Angel.IOT3.NodeModel.DataView;

namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// 业务逻辑类s30_NodeAStatus 的摘要说明。
    /// </summary>
    public class s30_NodeAStatus
    {
        private string iotconnectionString = null;
        private Angel.IOT3.NodeDataAccess.s30_NodeAStatus dal = null;
        public s30_NodeAStatus(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            // Created once here; every method uses this same data-access object.
            dal=new Angel.IOT3.NodeDataAccess.s30_NodeAStatus(iotconnectionString);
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
        public int Add(Angel.IOT3.NodeModel.s30_NodeAStatus model)
        {
			 return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.s30_NodeAStatus model)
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
		public Angel.IOT3.NodeModel.s30_NodeAStatus GetModel(string where)
		{
			
			return dal.GetModel(where);
		}

        /// <summary>
        /// 得到一个带执行器名称对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.s30_NodeAStatus GetModelActuatorName(string where)
        {

            return dal.GetModelActuatorName(where);
        }

        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string where)
		{
			return dal.GetList(where);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_NodeAStatus> GetModelList(string where)
        {
            DataSet ds = dal.GetList(where);
            // Plain path: only the first table is mapped, with DataRowToModel.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_NodeAStatus> DataTableToList(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.s30_NodeAStatus> modelList = new List<Angel.IOT3.NodeModel.s30_NodeAStatus>();
            int rowsCount = dt.Rows.Count;
            // Zero rows gives an empty list rather than null.
            if (rowsCount > 0)
            {
				Angel.IOT3.NodeModel.s30_NodeAStatus model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are dropped: four rows with one null mapping give three
                    // models.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得带执行器名称的数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_NodeAStatus> DataTableToListActuatorName(DataTable dt)
        {
            // Same loop as DataTableToList, but each row goes through DataRowToModelActuatorName,
            // the mapper paired with GetListActuatorName.
            List<Angel.IOT3.NodeModel.s30_NodeAStatus> modelList = new List<Angel.IOT3.NodeModel.s30_NodeAStatus>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.s30_NodeAStatus model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModelActuatorName(dt.Rows[n]);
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
			// startindex, endindex and orderby go to the data layer unchanged and the raw DataSet
			// is returned.
			return dal.GetListByPage(where, orderby, startindex, endindex);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_NodeAStatus> GetModelListByPage(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds =  dal.GetListByPage(where, orderby, startindex, endindex);
            // Paged rows use the plain mapper, not the actuator-name one.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
       public List<Angel.IOT3.NodeModel.s30_NodeAStatus> GetModelListActuatorName(string where)
        {
            // Actuator-name path: the query and the row mapper both come from the ActuatorName
            // pair, and only the first table is read.
            DataSet ds = dal.GetListActuatorName(where);
            return DataTableToListActuatorName(ds.Tables[0]);
        }
		#endregion  BasicMethod

    }
}
