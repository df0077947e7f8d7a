/*
 * Business-layer wrapper for Sensor records that forwards each call to a data-access Sensor object
 * built once in the constructor from the connection string. The typed list methods fetch a DataSet
 * from that object, take its first table and map each row through the same object's
 * DataRowToModel, passing the caller's keys value along. GetModelListByCache puts a ten-minute
 * in-process cache in front of that path, keyed partly on the connection string. The two extension
 * methods return view lists straight from the data layer for a string of node numbers.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
using Angel.IOT3.NodeModel.DataView;
namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// 业务逻辑类Sensor 的摘要说明。
    /// </summary>
    public class Sensor
    {
        /// <summary>
        /// Kept after construction because GetModelListByCache puts it in the cache key, so
        /// instances on different databases never share cached lists.
        /// </summary>
        private string iotconnectionString = null;
        private Angel.IOT3.NodeDataAccess.Sensor dal = null;
        public Sensor(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal=new Angel.IOT3.NodeDataAccess.Sensor(iotconnectionString);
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
        public int Add(Angel.IOT3.NodeModel.Sensor model,string keys)
        {
			 return dal.Add(model,keys);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.Sensor model,string where,string keys)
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
		public Angel.IOT3.NodeModel.Sensor GetModel(string where,string keys)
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
        public List<Angel.IOT3.NodeModel.Sensor> GetModelList(string where, string orderby, string keys)
        {
            // Only the first table of the returned set is read; the set must hold at least one
            // table or the indexer throws.
            DataSet ds = dal.GetList(where, orderby, keys);
            return DataTableToList(ds.Tables[0], keys);
        }

        /// <summary>
        /// 获得数据列表带缓存
        /// </summary>
        public List<Angel.IOT3.NodeModel.Sensor> GetModelListByCache(string where, string orderby, string keys)
        {
            // Each part is joined with "_" in the order connection string, filter, sort, keys. Different part values
            // can still join to the same key, e.g. where "a_b" with orderby "c" and where "a" with
            // orderby "b_c" give the same text.
            string CacheKey = "Sensor_GetModelListByCache_" + iotconnectionString + "_" + where+"_"+orderby+"_"+keys;
            object objModel = Angel.IOT3.Common.Web.DataCache.GetCache(CacheKey);
            // A null from the cache counts as a miss. An empty list is not null, so a query with
            // no rows is also cached and served for ten minutes.
            if (objModel == null)
            {
                DataSet ds = dal.GetList(where, orderby, keys);
                List<Angel.IOT3.NodeModel.Sensor> list = DataTableToList(ds.Tables[0], keys);
                // Absolute expiry ten minutes from now, with TimeSpan.Zero as the sliding
                // argument.
                Angel.IOT3.Common.Web.DataCache.SetCache(CacheKey, list, DateTime.Now.AddMinutes(10), TimeSpan.Zero);
                return list;
            }
            // On a hit the data layer is not queried; the as cast yields null, not an exception,
            // if another type is stored under the key.
            return objModel as List<Angel.IOT3.NodeModel.Sensor>;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.Sensor> DataTableToList(DataTable dt, string keys)
        {
            List<Angel.IOT3.NodeModel.Sensor> modelList = new List<Angel.IOT3.NodeModel.Sensor>();
            int rowsCount = dt.Rows.Count;
            // With zero rows the loop is skipped and an empty list, never null, is returned.
            if (rowsCount > 0)
            {
				Angel.IOT3.NodeModel.Sensor model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n],keys);
                    // Rows that DataRowToModel maps to null are dropped, so three rows whose
                    // second maps to null give a list of two.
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
		public DataSet GetListByPage(string where, string orderby, int startindex, int endindex,string keys)
		{
			return dal.GetListByPage(where, orderby, startindex, endindex,keys);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.Sensor> GetModelListByPage(string where, string orderby, int startindex, int endindex, string keys)
        {
            // startindex and endindex go to the data layer unchanged, and the page is mapped with
            // the same keys value.
            DataSet ds = dal.GetListByPage(where, orderby, startindex, endindex, keys);
            return DataTableToList(ds.Tables[0], keys);
        }

		#endregion  BasicMethod

        #region   ExtensionMethod 
        /// <summary>
        /// Returns the data layer's list as is, with no mapping or caching here.
        /// </summary>
        public List<SensorView> GetSensorListByNodeNoString(string nodenos)
        {
            return dal.GetSensorListByNodeNoString(nodenos);
        }

        public List<SView> GetSViewByNodeNoString(string nodenos)
        {
            return dal.GetSViewByNodeNoString(nodenos);
        }

        #endregion  ExtensionMethod 
    }
}
