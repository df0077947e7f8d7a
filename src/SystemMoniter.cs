/*
 * Business-layer wrapper for SystemMoniter records. It passes each call to a data-access object of
 * the same name, built once from the connection string. Queries come back either as a DataSet or,
 * through GetModelList, as NodeModel.SystemMoniter objects made row by row by the data-access
 * DataRowToModel. Filter, order and ID-list strings reach the data-access layer unchanged, with no
 * checks or caching here.
 */
using System.Data;
using Angel.IOT3.Common;
using Angel.IOT3.NodeModel;
using System.Collections.Generic;
namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// árǰؼܴ:
    /// </summary>
    public class SystemMoniter
    {
        string iotconnectionString;
        /// <summary>
        /// Created once in the constructor and used by every method, so all calls on one instance
        /// go to the same connection string.
        /// </summary>
        Angel.IOT3.NodeDataAccess.SystemMoniter dal;
        public SystemMoniter(string iotconnectionString)
        {
            this.iotconnectionString=iotconnectionString;
            this.dal = new Angel.IOT3.NodeDataAccess.SystemMoniter(iotconnectionString);
        }
        #region  Method
        /// <summary>
        /// Ƿڵһڵ
        /// </summary>
        public bool Exists(int ID)
        {
            return dal.Exists(ID);
        }
        /// <summary>
        /// һݣ
        /// </summary>
        public int Add(Angel.IOT3.NodeModel.SystemMoniter model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// ݣ
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.SystemMoniter model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// ɾһ
        /// </summary>
        public bool Delete(int ID)
        {
            
            return dal.Delete(ID);
        }
        /// <summary>
        /// ɾ
        /// </summary>
        public bool DeleteList(string IDlist )
        {
            // IDlist is handed over as one string and is not split or checked here.
            return dal.DeleteList(IDlist );
        }

        /// <summary>
        /// ITģ
        /// </summary>
        public Angel.IOT3.NodeModel.SystemMoniter GetModel(int ID)
        {
            
            return dal.GetModel(ID);
        }

        /// <summary>
        /// ݼϣ̬ݼеݣ
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// ǰм
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
            return dal.GetList(Top,strWhere,filedOrder);
        }
        /// <summary>
        /// ݼϣListģʽ
        /// </summary>
        public List<Angel.IOT3.NodeModel.SystemMoniter> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is read, so the data-access query must return at
            // least one table. A table with no rows gives an empty list.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// ת
        /// </summary>
        public List<Angel.IOT3.NodeModel.SystemMoniter> DataTableToList(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.SystemMoniter> modelList = new List<Angel.IOT3.NodeModel.SystemMoniter>();
            int rowsCount = dt.Rows.Count;
            // Rows for which DataRowToModel returns null are dropped, so the list can be shorter
            // than the table. A table with no rows yields an empty list, never null.
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.SystemMoniter model;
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
        public DataSet GetAllList()
        {
            // Calls the one-argument GetList with an empty filter string, and the data-access
            // GetList decides what that means.
            return GetList("");
        }
        /// <summary>
        /// ָҳݼ
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// ָҳݼ
        /// </summary>
        /// <param name="strWhere">Where</param>
        /// <param name="orderby">ֶ</param>
        /// <param name="startIndex">Ŀʼ--00</param>
        /// <param name="endIndex">Ľ--20</param>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // startIndex and endIndex pass through unchanged, and this method does not check that
            // they form a valid range.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
        /// <summary>
        /// ҳ·
        /// </summary>
        public DataSet GetaModel(int id)
        {
            // Unlike GetModel, this returns the raw DataSet for the id instead of a mapped model.
            return dal.GetaModel(id);
        }

        #endregion  Method
    }
}
