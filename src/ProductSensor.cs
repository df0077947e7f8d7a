/*
 * Handles ProductSensor records for the connection string given at construction by handing each
 * call to a data-access object of the same name, built once in the constructor. Most methods pass
 * their filter, order and keys strings through unchanged and return the data layer's result. List
 * methods read the first table of the returned DataSet and turn each row into a model through
 * DataTableToList or DataTableToListEn, which differ only in the row converter they call.
 * GetModelList and GetModelListByCache also keep their converted lists in a shared cache keyed by
 * the connection string and every query argument.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeModel;
using Angel.IOT3.Common;
using Angel.IOT3.Common.Web;

namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// ProductSensor
	/// </summary>
	public class ProductSensor
	{   private string iotconnectionString;
        /// <summary>
        /// Data-access object that runs every query for this instance; it is created from the same
        /// connection string and never replaced.
        /// </summary>
        private Angel.IOT3.NodeDataAccess.ProductSensor dal;
        public ProductSensor(string iotconnectionString)
        {
            // Kept because the cache keys in GetModelList and GetModelListByCache include it, so
            // lists read with different connection strings are stored under separate keys.
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.ProductSensor(iotconnectionString);
        }

		#region  BasicMethod

		/// <summary>
		/// 获得最大ID
		/// </summary>
		public int GetMaxId()
		{
		return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string strWhere)
		{
			return dal.Exists(strWhere);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Angel.IOT3.NodeModel.ProductSensor model,string keys)
		{
			// keys is forwarded unchanged, and the returned int is whatever the data layer's Add
			// reports.
			return dal.Add(model,keys);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.ProductSensor model,string strWhere,string keys)
		{
			// The model carries the new values and strWhere is forwarded as given to choose the
			// rows; the boolean comes straight from the data layer.
			return dal.Update(model,strWhere,keys);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string strWhere)
		{
			return dal.Delete(strWhere);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Angel.IOT3.NodeModel.ProductSensor GetModel(string strWhere,string keys)
		{
			return dal.GetModel(strWhere,keys);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere,string orderby,string keys)
		{
			return dal.GetList(strWhere,orderby,keys);
		}
        public List<Angel.IOT3.NodeModel.ProductSensor> GetDistinctList(string strWhere, string orderby, string keys)
        {
            // Both distinct-list methods make this same data-layer call; only the row converter
            // used afterwards differs.
            DataSet ds = dal.GetDistinctList(strWhere, orderby, keys);
            // Only the first table of the DataSet is converted, and any further tables are
            // ignored.
            return DataTableToList(ds.Tables[0],keys);
        }
        public List<Angel.IOT3.NodeModel.ProductSensor> GetDistinctListEn(string strWhere, string orderby, string keys)
        {
            DataSet ds = dal.GetDistinctList(strWhere, orderby, keys);
            // Rows here go through DataTableToListEn, and so DataRowToModelEn, instead of
            // DataRowToModel.
            return DataTableToListEn(ds.Tables[0], keys);
        }
        public List<Angel.IOT3.NodeModel.ProductSensor> GetModelList(string strWhere, string orderby, string keys)
        {
            // The key joins a fixed prefix with the connection string, filter, order and keys;
            // connection "C", strWhere "Id=5", orderby "Id" and keys "k" give
            // "ProductSensor_GetModelList_C_Id=5_Id_k", so changing any argument makes a new
            // entry.
            string cachekey = "ProductSensor_GetModelList_" + iotconnectionString + "_" + strWhere + "_" + orderby + "_" + keys;
            object objModel = Angel.IOT3.Common.Web.DataCache.GetCache(cachekey);
            // A null result means there is no cached entry, so the list is built from the
            // database; otherwise the stored object is returned without a query.
            if (objModel == null)
            {

                DataSet ds = dal.GetList(strWhere, orderby, keys);
                List<Angel.IOT3.NodeModel.ProductSensor> dtList = DataTableToList(ds.Tables[0], keys);
                // The list is stored with an absolute time three minutes ahead and a zero
                // TimeSpan, then returned to the caller.
                Angel.IOT3.Common.Web.DataCache.SetCache(cachekey, dtList, DateTime.Now.AddMinutes(3), TimeSpan.Zero);
                return dtList;

            }
            else
            {
                // as yields null instead of throwing if the cached object is not a list of this
                // model type.
                return objModel as List<Angel.IOT3.NodeModel.ProductSensor>;
            }
        }
        public List<Angel.IOT3.NodeModel.ProductSensor> GetModelListByCache(string strWhere, string orderby, string keys)
        {
            // A prefix distinct from GetModelList keeps the two methods' entries apart even for
            // identical arguments, since they are stored for different lengths of time.
            string cachekey = "ProductSensor_GetModelListByCache_" + iotconnectionString + "_" + strWhere + "_" + orderby + "_" + keys;
            object objModel = Angel.IOT3.Common.Web.DataCache.GetCache(cachekey);
            if (objModel == null)
            {
                
                DataSet ds = dal.GetList(strWhere, orderby, keys);
                List<Angel.IOT3.NodeModel.ProductSensor> dtList = DataTableToList(ds.Tables[0], keys);
                // Same as GetModelList except the entry is given ten minutes instead of three.
                Angel.IOT3.Common.Web.DataCache.SetCache(cachekey, dtList, DateTime.Now.AddMinutes(10), TimeSpan.Zero);
                return dtList;

            }
            else
            {
                return objModel as List<Angel.IOT3.NodeModel.ProductSensor>;
            }
        }
		/// <summary>
		/// 获得数据列表EN
		/// </summary>
		public DataSet GetListEn(string strWhere,string orderby,string keys)
		{
			return dal.GetListEn(strWhere,orderby,keys);
		}

        public List<Angel.IOT3.NodeModel.ProductSensor> GetModelListEn(string strWhere, string orderby, string keys)
        {
            // Both steps use the En variants: the data layer's GetListEn for the query and
            // DataTableToListEn for the rows.
            DataSet ds = dal.GetListEn(strWhere, orderby, keys);
            return DataTableToListEn(ds.Tables[0], keys);
        }
        public List<Angel.IOT3.NodeModel.ProductSensor> DataTableToListEn(DataTable dt, string keys)
        {
            // An empty table gives an empty list, not null; a row whose conversion returns null is
            // skipped, so three rows with one null conversion yield two models.
            List<Angel.IOT3.NodeModel.ProductSensor> modelList = new List<Angel.IOT3.NodeModel.ProductSensor>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.ProductSensor model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // keys goes to every row conversion unchanged.
                    model = dal.DataRowToModelEn(dt.Rows[n],keys);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// Same loop as DataTableToListEn but with DataRowToModel; GetDistinctList, GetModelList,
        /// GetModelListByCache and GetModelListByPage all convert through it.
        /// </summary>
        public List<Angel.IOT3.NodeModel.ProductSensor> DataTableToList(DataTable dt, string keys)
        {
            List<Angel.IOT3.NodeModel.ProductSensor> modelList = new List<Angel.IOT3.NodeModel.ProductSensor>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.ProductSensor model;
                for (int n = 0; n < rowsCount; n++)
                {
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
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startindex, int endindex, string keys)
        {
            // startindex and endindex are passed through as given; what range they bound is
            // decided by the data layer.
            return dal.GetListByPage(strWhere, orderby, startindex, endindex, keys);
        }
        /// <summary>
        /// 分页获取实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.ProductSensor> GetModelListByPage(string strWhere, string orderby, int startindex, int endindex, string keys)
        {
            DataSet ds = dal.GetListByPage(strWhere, orderby, startindex, endindex, keys);
            // Not cached, unlike GetModelList, so every call queries the database.
            return DataTableToList(ds.Tables[0], keys);
        }

		#endregion  BasicMethod
	}
}
