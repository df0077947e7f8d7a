/*
 * Data access for shopstore_controldevice whose public methods each take the connection string to
 * use: a read string for queries and a write string for changes. The public instance is built
 * without a connection string and only dispatches. Each call creates a new instance bound to the
 * given string through On and runs the matching inherited operation on it. The key column is
 * lowercase id.
 */
using System.Data;

namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:shopstore_controldevice。每次调用带上自己的读或写连接字符串。
    /// </summary>
    public class shopstore_controldevice : DataAccessBase<Angel.IOT3.NodeModel.shopstore_controldevice>
    {
        /// <summary>
        /// Passes null, so inherited methods called straight on this instance have no connection
        /// string; use the overloads that take one.
        /// </summary>
        public shopstore_controldevice() : this(null)
        {
        }

        /// <summary>
        /// Private, so only On creates instances that carry a real connection string.
        /// </summary>
        shopstore_controldevice(string connectionString) : base(connectionString, "shopstore_controldevice", "id")
        {
        }

        /// <summary>
        /// 在给定连接字符串上工作的数据访问对象
        /// </summary>
        static shopstore_controldevice On(string connectionString)
        {
            // A new object per call, so no connection-specific state is shared between calls.
            return new shopstore_controldevice(connectionString);
        }

        /// <summary>
        /// 得到最大Id
        /// </summary>
        public int GetMaxId(string readcon)
        {
            return On(readcon).GetMaxId();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id, string readcon)
        {
            return On(readcon).Exists(id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public new int Add(Angel.IOT3.NodeModel.shopstore_controldevice model, string writecon)
        {
            return On(writecon).Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Angel.IOT3.NodeModel.shopstore_controldevice model, string writecon)
        {
            return On(writecon).Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id, string writecon)
        {
            return On(writecon).Delete(id);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist, string writecon)
        {
            return On(writecon).DeleteList(idlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.shopstore_controldevice GetModel(int id, string readcon)
        {
            return On(readcon).GetModel(id);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string where, string readcon)
        {
            return On(readcon).GetList(where);
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string where, string readcon)
        {
            return On(readcon).GetRecordCount(where);
        }

        /// <summary>
        /// 分页获取数据列表：按 orderby 从第 startIndex 行起取 pageSize 行
        /// </summary>
        public new DataSet GetListByPage(string where, string orderby, int startIndex, int pageSize, string readcon)
        {
            // Turns a page size into an inclusive end index: startIndex 11 with pageSize 10 gives
            // rows 11 to 20, and pageSize 0 puts the end one below the start.
            return On(readcon).GetListByPage(where, orderby, startIndex, startIndex + pageSize - 1);
        }
    }
}
