/*
 * Business-layer wrapper for SensorModifyData records that forwards each call to a data-access
 * SensorModifyData object built from the connection string. Unlike the filter-driven classes
 * nearby, single records here are addressed by ID, or by SensorNo and ID together, and list
 * queries take a plain filter string with an optional row limit and order. GetModelList maps the
 * first returned table row by row into models, dropping rows the data layer maps to null.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// 业务逻辑类SensorModifyData 的摘要说明。
    /// </summary>
    public class SensorModifyData
    {
        private string iotconnectionString = null;
        private Angel.IOT3.NodeDataAccess.SensorModifyData dal = null;
        public SensorModifyData(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal=new Angel.IOT3.NodeDataAccess.SensorModifyData(iotconnectionString);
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
		public bool Exists(int SensorNo ,int ID)
		{
			// Takes SensorNo and ID as a pair; the overloaded Delete below accepts the same pair.
			return dal.Exists(SensorNo ,ID);
		}


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Angel.IOT3.NodeModel.SensorModifyData model)
        {
			 return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.SensorModifyData model)
        {
            return dal.Update(model);
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{			
			return dal.Delete(ID);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int SensorNo ,int ID)
		{			
			// Overload of Delete(int) that also passes SensorNo to the data layer.
			return dal.Delete(SensorNo ,ID);
		}
		 	/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist )
		{
			// IDlist is handed over as one string; its format is whatever the data layer expects.
			return dal.DeleteList(IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Angel.IOT3.NodeModel.SensorModifyData GetModel(int ID)
		{
			
			return dal.GetModel(ID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Top, the filter and the order field go to the data layer unchanged.
			return dal.GetList(Top,strWhere,filedOrder);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.SensorModifyData> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.SensorModifyData> DataTableToList(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.SensorModifyData> modelList = new List<Angel.IOT3.NodeModel.SensorModifyData>();
            int rowsCount = dt.Rows.Count;
            // No rows gives an empty list, never null.
            if (rowsCount > 0)
            {
				Angel.IOT3.NodeModel.SensorModifyData model;
                for (int n = 0; n < rowsCount; n++)
                {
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
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Routes through this class's own GetList with an empty filter, so it returns what the
			// data layer gives for no filter.
			return GetList("");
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
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere,orderby,startIndex,endIndex);
		}

		#endregion  BasicMethod
    }
}
