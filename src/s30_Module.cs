/*
 * Business-layer class for s30_Module records that forwards every call to one data-access object
 * created in the constructor from the connection string. It offers two read shapes, a plain one
 * and a TypeInfo one. Each shape is available as a single model, a raw DataSet, a model list and a
 * paged model list. Each model list reads the first table of the data layer's DataSet and converts
 * its rows with the converter of the matching shape, dropping rows that convert to null. Writes,
 * deletes, existence checks and counts pass straight through.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// 业务逻辑类s30_Module 的摘要说明。
	/// </summary>
	public class s30_Module
	{
        private string iotconnectionString;
        /// <summary>
        /// Not replaced after construction, so all calls on an instance use the same connection
        /// string.
        /// </summary>
        private Angel.IOT3.NodeDataAccess.s30_Module dal = null;

        public s30_Module(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.s30_Module(iotconnectionString);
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
		public int Add(Angel.IOT3.NodeModel.s30_Module model)
		{
            return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.s30_Module model)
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
        public Angel.IOT3.NodeModel.s30_Module GetModelTypeInfo(string where,string orderby)
        {
             // The condition and order text go to the data layer's TypeInfo lookup unchanged.
             return dal.GetModelTypeInfo(where, orderby);
        }

        /// <summary>
        /// 得到一个对象实体，根据条件
        /// </summary>
        public Angel.IOT3.NodeModel.s30_Module GetModel(string where,string orderby)
        {
             return dal.GetModel(where, orderby);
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
        public DataSet GetListTypeInfo(string where, string orderby)
        {
            // Returns the TypeInfo DataSet without conversion; GetModelListTypeInfo runs the same
            // query and turns the rows into models.
            return dal.GetListTypeInfo(where, orderby);
        }
        
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_Module> GetModelListTypeInfo(string where, string orderby)
        {
            DataSet ds = dal.GetListTypeInfo(where, orderby);
            // Only Tables[0] is read, which throws IndexOutOfRangeException if the set has no
            // table. TypeInfo rows go through DataTableToListTypeInfo.
            return DataTableToListTypeInfo(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_Module> GetModelList(string where, string orderby)
        {
            DataSet ds = dal.GetList(where, orderby);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Angel.IOT3.NodeModel.s30_Module> DataTableToList(DataTable dt)
		{
            List<Angel.IOT3.NodeModel.s30_Module> modelList = new List<Angel.IOT3.NodeModel.s30_Module>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                Angel.IOT3.NodeModel.s30_Module model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // Null conversions are skipped, so four rows with one null result give three
                    // models. An empty table gives an empty list.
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
        public List<Angel.IOT3.NodeModel.s30_Module> DataTableToListTypeInfo(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.s30_Module> modelList = new List<Angel.IOT3.NodeModel.s30_Module>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.s30_Module model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Identical to DataTableToList except that each row goes through
                    // DataRowToModelTypeInfo.
                    model = dal.DataRowToModelTypeInfo(dt.Rows[n]);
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
            // Paging bounds pass through unchanged; their base and whether the end is included are
            // decided by the data layer.
            return dal.GetListByPage(where, orderby, startindex, endindex);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_Module> GetModelListByPage(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds = dal.GetListByPage( where,  orderby,  startindex, endindex);
            // Plain paged rows use the plain converter.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.s30_Module> GetModelListByPageTypeInfo(string where, string orderby, int startindex, int endindex)
        {
            DataSet ds = dal.GetListByPageTypeInfo(where, orderby, startindex, endindex);
            // TypeInfo paged rows use the TypeInfo converter, so each paged method keeps its query
            // and its row mapping paired.
            return DataTableToListTypeInfo(ds.Tables[0]);
        }

		#endregion  BasicMethod
	}
}
