/*
 * Read-only business wrapper over the vw_ProductSensor data-access class. It offers model, list,
 * top-N, count and paged queries but no add, update or delete. Each call forwards its filter and
 * order strings unchanged to a data-access object built from the connection string. List results
 * are mapped to models row by row through DataRowToModel.
 */
using System.Data;
using Angel.IOT3.NodeModel;
using System.Collections.Generic;
namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// vw_ProductSensor
    /// </summary>
    public class vw_ProductSensor
    {
        string iotconnectionString;
        Angel.IOT3.NodeDataAccess.vw_ProductSensor dal;
        public vw_ProductSensor(string iotconnectionString)
        {
            this.iotconnectionString=iotconnectionString;
            this.dal = new Angel.IOT3.NodeDataAccess.vw_ProductSensor(iotconnectionString);
        }
        #region  BasicMethod



        /// <summary>
        /// vw_ProductSensorģ
        /// </summary>
        public Angel.IOT3.NodeModel.vw_ProductSensor GetModel(string strWhere)
        {
            
            return dal.GetModel(strWhere);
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
            // Top, strWhere and filedOrder go to the data-access overload in the same order.
            return dal.GetList(Top,strWhere,filedOrder);
        }
        /// <summary>
        /// ݼϣListģʽ
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_ProductSensor> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned DataSet is mapped.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// ת
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_ProductSensor> DataTableToList(DataTable dt)
        {
            List<Angel.IOT3.NodeModel.vw_ProductSensor> modelList = new List<Angel.IOT3.NodeModel.vw_ProductSensor>();
            int rowsCount = dt.Rows.Count;
            // Rows that DataRowToModel turns into null are skipped, and an empty table gives an
            // empty list.
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.vw_ProductSensor model;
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
            // Calls the one-argument GetList with an empty filter string.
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
            // Paging bounds are passed through unchecked.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        #endregion  BasicMethod
    }
}
