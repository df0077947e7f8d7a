using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:ControlDevice
    /// </summary>
    public class ControlDevice : DataAccessBase<Angel.IOT3.NodeModel.ControlDevice>
    {
        public ControlDevice(string connectionString) : base(connectionString, "ControlDevice", "ID")
        {
        }

        /// <summary>
        /// 控制面板一个设备（按 DeviceNo，父设备、子设备各用自己的）关联的设施类型及内容
        /// </summary>
        public DataSet GetControlDeviceInfo(int controlNodeId, string nodeUnique, string deviceNo)
        {
            return ControlDeviceInfo(controlNodeId, nodeUnique, " and d.DeviceNo=@DeviceNo", new SqliteParameter("@DeviceNo", deviceNo));
        }

        /// <summary>
        /// 控制面板全部设备关联的设施类型及内容
        /// </summary>
        public DataSet GetControlDeviceInfo(int controlNodeId, string nodeUnique)
        {
            return ControlDeviceInfo(controlNodeId, nodeUnique, "");
        }

        /// <summary>
        /// The 'nodeid' links of the devices of panel controlNodeId, when the panel's UniqueID is nodeUnique:
        /// one row per link with the device and the facility's type, ID, number and name.
        /// </summary>
        DataSet ControlDeviceInfo(int controlNodeId, string nodeUnique, string device, params SqliteParameter[] parameters)
        {
            string sql = "select d.ControlNodeID, n.UniqueID, d.ID as DeviceID, d.ParentID, d.DeviceNo, d.DeviceName,"
                + " f.FacilitiesType, f.FacilitiesID, f.FacilitiesNo, f.FacilitiesName"
                + " from ControlDevice d join ControlNode n on n.ID=d.ControlNodeID"
                + " join vw_iot_FacilitiesList f on f.ListType=@ListType and f.NodeID=d.ID"
                + " where n.ID=@ControlNodeID and n.UniqueID=@UniqueID" + device
                + " order by d.ID, f.ID";
            return DbHelperSQLite.Query(connectionString, sql, new List<SqliteParameter>(parameters)
            {
                new SqliteParameter("@ListType", FacilitiesList.NodeId),
                new SqliteParameter("@ControlNodeID", controlNodeId),
                new SqliteParameter("@UniqueID", nodeUnique)
            }.ToArray());
        }
    }
}
