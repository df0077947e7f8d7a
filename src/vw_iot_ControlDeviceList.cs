/*
 * Read-only business wrapper for vw_iot_ControlDeviceList whose model and list queries carry a
 * keys string alongside the filter. The same keys value is sent to the data-access query and then
 * to DataRowToModel for each row, so the query and the mapping see one keys value. Record counts
 * take only the filter.
 */
using System.Data;
using Angel.IOT3.NodeModel;
using System.Collections.Generic;
namespace Angel.IOT3.NodeBussiness
{
    /// <summary>
    /// vw_iot_ControlDeviceList
    /// </summary>
    public class vw_iot_ControlDeviceList
    {
        string iotconnectionString;
        Angel.IOT3.NodeDataAccess.vw_iot_ControlDeviceList dal;
        public vw_iot_ControlDeviceList(string iotconnectionString)
        {
            this.iotconnectionString=iotconnectionString;
            this.dal = new Angel.IOT3.NodeDataAccess.vw_iot_ControlDeviceList(iotconnectionString);
        }
        #region  BasicMethod


        /// <summary>
        /// vw_iot_ControlDeviceListģ
        /// </summary>
        public Angel.IOT3.NodeModel.vw_iot_ControlDeviceList GetModel(string where, string orderby, string keys)
        {
            
            // where, orderby and keys are forwarded unchanged, and the data-access GetModel picks
            // the row.
            return dal.GetModel(where, orderby, keys);
        }

        /// <summary>
        /// ݼϣ̬ݼеݣ
        /// </summary>
        public DataSet GetList(string where, string keys)
        {
            return dal.GetList(where, keys);
        }
        /// <summary>
        /// ݼϣListģʽ
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_iot_ControlDeviceList> GetModelList(string where, string keys)
        {
            DataSet ds = dal.GetList(where, keys);
            // keys is passed on to the mapping, so each row is converted with the same keys value
            // the query received.
            return DataTableToList(ds.Tables[0], keys);
        }
        /// <summary>
        /// ת
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_iot_ControlDeviceList> DataTableToList(DataTable dt, string keys)
        {
            List<Angel.IOT3.NodeModel.vw_iot_ControlDeviceList> modelList = new List<Angel.IOT3.NodeModel.vw_iot_ControlDeviceList>();
            int rowsCount = dt.Rows.Count;
            // Rows mapped to null are left out, and a table with no rows gives an empty list.
            if (rowsCount > 0)
            {
                Angel.IOT3.NodeModel.vw_iot_ControlDeviceList model;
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
        /// ָҳݼ
        /// </summary>
        public int GetRecordCount(string where)
        {
            // Counts by filter alone, and keys takes no part here.
            return dal.GetRecordCount(where);
        }
        /// <summary>
        /// ָҳݼ
        /// </summary>
        /// <param name="where">Where</param>
        /// <param name="orderby">ֶ</param>
        /// <param name="startindex">Ŀʼ--00</param>
        /// <param name="endindex">Ľ--20</param>
        public DataSet GetListByPage(string where, string orderby, int startindex, int endindex, string keys)
        {
            return dal.GetListByPage(where, orderby, startindex, endindex, keys);
        }
        /// <summary>
        /// ָҳЧ
        /// </summary>
        public List<Angel.IOT3.NodeModel.vw_iot_ControlDeviceList> GetModelListByPage(string where, string orderby, int startindex, int endindex, string keys)
        {
            DataSet ds = dal.GetListByPage(where, orderby, startindex, endindex, keys);
            // Runs the paged query, then maps its first table with the same keys value.
            return DataTableToList(ds.Tables[0], keys);
        }
        #endregion  BasicMethod
    }
}
