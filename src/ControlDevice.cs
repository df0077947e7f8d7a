/*
 * Forwards control-device queries and changes to a data-access object created once from the
 * connection string. Every lookup, update and delete is driven by a caller-built condition string.
 * A keys string goes with add, update and each read, so the query and DataRowToModel receive the
 * same value. List methods read the first table of the returned DataSet and map each row through
 * DataTableToList. Two extra lookups fetch a device's control information by node id and unique
 * node value: one takes a device number and passes everything through, the other rejects bad
 * arguments with a null result.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
	/// <summary>
	/// 控制业务类
	/// </summary>
	public class ControlDevice
	{
		private string iotconnectionString;
		/// <summary>
		/// One data-access object per instance, shared by every method below.
		/// </summary>
		private Angel.IOT3.NodeDataAccess.ControlDevice dal;
		public ControlDevice(string iotconnectionString)
		{
			this.iotconnectionString = iotconnectionString;
			dal = new Angel.IOT3.NodeDataAccess.ControlDevice(iotconnectionString);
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
		public int Add(Angel.IOT3.NodeModel.ControlDevice model,string keys)
		{
			return dal.Add(model,keys);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Angel.IOT3.NodeModel.ControlDevice model,string @where,string keys)
		{
			return dal.Update(model,@where,keys);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string @where)
		{
			return dal.Delete(@where);
		}
		/// <summary>
		/// 查询数据
		/// </summary>
		public Angel.IOT3.NodeModel.ControlDevice GetModel(string @where,string orderby,string @keys)
		{
			return dal.GetModel(@where, orderby,@keys);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string @where,string orderby, string @keys)
		{
			return dal.GetList(@where, orderby,@keys);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.ControlDevice> GetModelList(string @where, string orderby,string @keys)
		{
			DataSet ds = dal.GetList(@where, orderby, @keys);
			// The keys value that shaped the query is reused for row mapping, so the query and the
			// mapping agree.
			return DataTableToList(ds.Tables[0],@keys);
		}
		/// <summary>
		/// 从DataSet中返回实体类的列表
		/// </summary>
		public List<Angel.IOT3.NodeModel.ControlDevice> DataTableToList(DataTable dt,string keys)
		{
			List<Angel.IOT3.NodeModel.ControlDevice> modelList = new List<Angel.IOT3.NodeModel.ControlDevice>();
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				Angel.IOT3.NodeModel.ControlDevice model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Null models from the mapping are skipped; a table with no rows gives an
					// empty list rather than null.
					model = dal.DataRowToModel(dt.Rows[n],keys);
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
		public int GetRecordCount(string @where)
		{
			return dal.GetRecordCount(@where);
		}
		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public DataSet GetListByPage(string @where, string orderby, int startindex, int endindex,string keys)
		{
			return dal.GetListByPage(@where, orderby,startindex, endindex,keys);
		}
		/// <summary>
		/// 获得分页列表数据
		/// </summary>
		public List<Angel.IOT3.NodeModel.ControlDevice> GetModelListByPage(string @where, string orderby, int startindex, int endindex,string keys)
		{
			DataSet ds = dal.GetListByPage(@where, orderby,startindex, endindex,keys);
			// Needs at least one table in the DataSet; only the first one is converted.
			return DataTableToList(ds.Tables[0],keys);
		}
		#endregion  BasicMethod
		#region  ExtensionMethod

        public DataSet GetControlDeviceInfo(int controlNodeId
            , string nodeUnique
            , string deviceNo
            )
        {
            // Unlike the two-argument overload, this one does no checking.
            return dal.GetControlDeviceInfo(controlNodeId, nodeUnique
                 , deviceNo
           );
        }

        public DataSet GetControlDeviceInfo(int controlNodeId
            , string nodeUnique
           )
        {
            // A bad argument gives a null result; exceptions from the data layer reach the caller.
            try
            {
                // Example: (5, "N01") passes both tests and reaches the data layer. (0, "N01") or
                // (5, "  ") fails, the exception is caught just below, and the method returns null
                // without calling the data layer.
                if (controlNodeId <= 0 || string.IsNullOrWhiteSpace(nodeUnique))
                {
                    // Thrown only to jump to the catch block of this same try; it never leaves the
                    // method.
                    throw new Exception(" Parameters Exception");
                }
            }
            catch
            {
                return null;
            }
            // Reached only when controlNodeId is positive and nodeUnique contains a non-blank
            // character.
            return dal.GetControlDeviceInfo(controlNodeId, nodeUnique);
        }
		#endregion  ExtensionMethod
	}
}
