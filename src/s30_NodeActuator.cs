/*
 * Business-layer wrapper for s30_NodeActuator records that forwards each call to a data-access
 * s30_NodeActuator object built from the connection string. Reads either go straight to the data
 * layer as DataSets or pass through DataTableToList, which maps the first returned table row by
 * row with DataRowToModel. GetModelListByCache puts a ten-minute in-process cache in front of the
 * mapped list, keyed on the connection string and the filter text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// 业务逻辑类s30_NodeActuator 的摘要说明。
    /// </summary>
    public class s30_NodeActuator
    {
        /// <summary>
        /// Read again by GetModelListByCache for its cache key, so instances on different databases
        /// do not share cached lists.
        /// </summary>
        private string iotconnectionString = null;
        private Angel.IOT3.NodeDataAccess.s30_NodeActuator dal = null;
        public s30_NodeActuator(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal=new Angel.IOT3.NodeDataAccess.s30_NodeActuator(iotconnectionString);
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
        public int Add(Angel.IOT3.NodeModel.s30_NodeActuator model)
        {
			 return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.s30_NodeActuator model)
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
		public Angel.IOT3.NodeModel.s30_NodeActuator GetModel(string where,string orderby)
		{
			
			// A single model is fetched using both a filter and an order string from the caller.
			return dal.GetModel(where,orderby);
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
        public List<Angel.IOT3.NodeModel.s30_NodeActuator> GetModelList(string where)
        {
            DataSet ds = dal.GetList(where);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表带缓存
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_NodeActuator> GetModelListByCache(string strWhere)
        {
            // The key is the connection string and the filter text, so two filters that differ only
            // in spacing or case are cached separately.
            string CacheKey = "s30_NodeActuator_GetModelListByCache_" + iotconnectionString + "_" + strWhere;
            object objModel = Angel.IOT3.Common.Web.DataCache.GetCache(CacheKey);
            // A null cache entry is a miss; the list is then fetched, mapped and stored. An empty
            // list is not null, so empty results are cached too.
            if (objModel == null)
            {
                DataSet ds = dal.GetList(strWhere);
                List<Angel.IOT3.NodeModel.s30_NodeActuator> list = DataTableToList(ds.Tables[0]);
                // Absolute expiry ten minutes from now, with TimeSpan.Zero as the sliding
                // argument; until then, changes to the rows are not seen through this method.
                Angel.IOT3.Common.Web.DataCache.SetCache(CacheKey, list, DateTime.Now.AddMinutes(10), TimeSpan.Zero);
                return list;
            }
            // On a hit nothing is queried; the as cast gives null if the stored object is not this
            // list type.
            return objModel as List<Angel.IOT3.NodeModel.s30_NodeActuator>;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_NodeActuator> DataTableToList(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.s30_NodeActuator> modelList = new List<Angel.IOT3.NodeModel.s30_NodeActuator>();
            int rowsCount = dt.Rows.Count;
            // Zero rows returns an empty list, never null.
            if (rowsCount > 0)
            {
				Angel.IOT3.NodeModel.s30_NodeActuator model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are skipped, so the count can be below dt.Rows.Count.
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
        public List<Angel.IOT3.NodeModel.s30_NodeActuator> GetModelListByPage(string where, string orderby, int startindex, int endindex)
        {
            // Page bounds pass through unchanged, and the page is mapped like GetModelList.
            DataSet ds =  dal.GetListByPage(where, orderby, startindex, endindex);
            return DataTableToList(ds.Tables[0]);
        }

		#endregion  BasicMethod

    }
}
