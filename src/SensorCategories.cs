/*
 * Business-layer wrapper for SensorCategories records: every method forwards to a data-access
 * SensorCategories object created in the constructor from the connection string. The list methods
 * read the first table of the DataSet the data layer returns and map each row through its
 * DataRowToModel, passing along the same keys value the caller gave for the query. GetList,
 * GetModelList and GetModelListByPage therefore differ only in whether rows come back raw or as
 * models, and in whether a page is selected.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// 业务逻辑类SensorCategories 的摘要说明。
    /// </summary>
    public class SensorCategories
    {
        private string iotconnectionString = null;
        private Angel.IOT3.NodeDataAccess.SensorCategories dal = null;
        public SensorCategories(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            // Every method below goes through this one data-access object, so the instance is
            // bound to one database for its lifetime.
            dal=new Angel.IOT3.NodeDataAccess.SensorCategories(iotconnectionString);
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
        public int Add(Angel.IOT3.NodeModel.SensorCategories model, string keys)
        {
			 return dal.Add(model, keys);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.SensorCategories model,string where,string keys)
        {
            return dal.Update(model,where,keys);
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
		public Angel.IOT3.NodeModel.SensorCategories GetModel(string where, string keys)
		{
			
			return dal.GetModel(where,keys);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string where, string orderby, string keys)
		{
			return dal.GetList(where,orderby,keys);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.SensorCategories> GetModelList(string where, string orderby, string keys)
        {
            DataSet ds = dal.GetList(where, orderby, keys);
            // Only the first table is mapped; the data layer must return at least one table.
            return DataTableToList(ds.Tables[0], keys);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.SensorCategories> DataTableToList(DataTable dt,string keys)
        {
            List<Angel.IOT3.NodeModel.SensorCategories> modelList = new List<Angel.IOT3.NodeModel.SensorCategories>();
            int rowsCount = dt.Rows.Count;
            // Zero rows gives an empty list rather than null.
            if (rowsCount > 0)
            {
				Angel.IOT3.NodeModel.SensorCategories model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n], keys);
                    // A row mapped to null is skipped, so the list can be shorter than the table:
                    // five rows with one null mapping yield four models.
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
		public DataSet GetListByPage(string where, string orderby, int startindex, int endindex, string keys)
		{
			return dal.GetListByPage(where, orderby, startindex, endindex,keys);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.SensorCategories> GetModelListByPage(string where, string orderby, int startindex, int endindex, string keys)
        {
            // Same mapping as GetModelList, applied to the page the data layer selects for
            // startindex to endindex.
            DataSet ds = dal.GetListByPage(where, orderby, startindex, endindex, keys);
            return DataTableToList(ds.Tables[0], keys);
        }

		#endregion  BasicMethod
    }
}
