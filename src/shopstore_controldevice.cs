/*
 * Business-layer wrapper for shopstore_controldevice records that forwards each call to a
 * data-access shopstore_controldevice object. Unlike the other classes here, it holds no
 * connection string. Each call passes one through: a read string (fisherreadcon) for lookups,
 * counts and lists, and a write string (fisherwritecon) for Add, Update, Delete and DeleteList, so
 * reads and writes can target different connections. Records are addressed by integer id, and
 * GetModelList maps the first returned table row by row into models.
 */
using System.Data;
using System.Collections.Generic;
using Angel.IOT3.NodeDataAccess;
using Angel.IOT3.NodeModel;
namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// shopstore_controldevice
    /// </summary>
    public class shopstore_controldevice
    {
        /// <summary>
        /// Created once with the instance and shared by every call; the connection is chosen per
        /// call, not here.
        /// </summary>
        private readonly Angel.IOT3.NodeDataAccess.shopstore_controldevice dal = new Angel.IOT3.NodeDataAccess.shopstore_controldevice();

        #region  BasicMethod

        /// <summary>
        /// 得到最大Id
        /// </summary>
        public int GetMaxId(string fisherreadcon)
        {
            return dal.GetMaxId(fisherreadcon);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id, string fisherreadcon)
        {
            return dal.Exists(id, fisherreadcon);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Angel.IOT3.NodeModel.shopstore_controldevice model, string fisherwritecon)
        {
            return dal.Add(model, fisherwritecon);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.shopstore_controldevice model, string fisherwritecon)
        {
            return dal.Update(model,fisherwritecon);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id, string fisherwritecon)
        {
            return dal.Delete(id,fisherwritecon);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist, string fisherwritecon)
        {
            // idlist is one string handed on unchanged; its format is set by the data layer.
            return dal.DeleteList(idlist,fisherwritecon);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.shopstore_controldevice GetModel(int id, string fisherreadcon)
        {

            return dal.GetModel(id,fisherreadcon);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string fisherreadcon)
        {
            return dal.GetList(strWhere,fisherreadcon);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.shopstore_controldevice> GetModelList(string strWhere, string fisherreadcon)
        {
            DataSet ds = dal.GetList(strWhere, fisherreadcon);
            // Only the first table of the read result is mapped.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.shopstore_controldevice> DataTableToList(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.shopstore_controldevice> modelList = new List<Angel.IOT3.NodeModel.shopstore_controldevice>();
            int rowsCount = dt.Rows.Count;
            // No rows gives an empty list rather than null.
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.shopstore_controldevice model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are left out, so the list may be shorter than the table.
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
        public DataSet GetAllList(string fisherreadcon)
        {
            // Calls this class's own GetList with an empty filter and the same read connection.
            return GetList("",fisherreadcon);
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, string fisherreadcon)
        {
            return dal.GetRecordCount(strWhere,fisherreadcon);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int pageSize, string fisherreadcon)
        {
            // The fourth argument is passed on as pageSize, not as an end index as in the other
            // classes here.
            return dal.GetListByPage(strWhere, orderby, startIndex, pageSize,fisherreadcon);
        }

        #endregion  BasicMethod
    }
}
