/*
 * Gives callers the LED node record operations by passing each request to an
 * Angel.IOT3.NodeDataAccess.LEDNode object created once in the constructor from the supplied
 * connection string. Counting, existence checks, inserts, updates, deletes and DataSet queries go
 * straight through with their arguments unchanged. GetModelList adds one step of its own: it takes
 * the first table of the DataSet returned by dal.GetList and turns each row into a model through
 * DataTableToList. GetAllList reuses GetList with an empty filter string.
 */
using System.Collections.Generic;
using System.Data;


namespace Angel.IOT3.NodeBussiness
{
    public class LEDNode
    {
        string iotconnectionString;
        Angel.IOT3.NodeDataAccess.LEDNode dal;

        /// <summary>
        /// The connection string is stored and also used to build dal here, so all later calls use
        /// the database chosen at construction.
        /// </summary>
        public LEDNode(string iotconnectionString)
        {
            this.iotconnectionString = iotconnectionString;
            dal = new Angel.IOT3.NodeDataAccess.LEDNode(iotconnectionString);
        }

        /// <summary>
        /// 获取最大ID
        /// </summary>
        /// <returns>最大ID</returns>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string LEDNumber, int ID)
        {
            return dal.Exists(LEDNumber, ID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Angel.IOT3.NodeModel.LEDNode model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.LEDNode model)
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
        public bool Delete(string LEDNumber, int ID)
        {
            return dal.Delete(LEDNumber, ID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            return dal.DeleteList(IDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.LEDNode GetModel(int ID)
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
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得对象实体列表
        /// </summary>
        public List<Angel.IOT3.NodeModel.LEDNode> GetModelList(string strWhere)
        {
            // Only Tables[0] is read, so dal.GetList must return a DataSet holding at least one
            // table; without one this line throws before any mapping happens.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将表转为实体列表
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>实体列表</returns>
        public List<Angel.IOT3.NodeModel.LEDNode> DataTableToList(System.Data.DataTable dt)
        {
            // Returns an empty list, never null, for a table with no rows; rows that
            // dal.DataRowToModel maps to null are skipped, so a 3-row table with one such row
            // yields 2 models, in row order.
            List<Angel.IOT3.NodeModel.LEDNode> modelList = new List<Angel.IOT3.NodeModel.LEDNode>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.LEDNode model;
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
            // An empty filter string is passed through GetList to dal.GetList unchanged; the
            // result is whatever that call returns for no condition.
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
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
    }
}
