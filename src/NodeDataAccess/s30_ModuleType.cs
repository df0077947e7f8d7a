using System.Data;
using Microsoft.Data.Sqlite;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_ModuleType
    /// </summary>
    public class s30_ModuleType : DataAccessBase<Angel.IOT3.NodeModel.s30_ModuleType>
    {
        public s30_ModuleType(string connectionString) : base(connectionString, "s30_ModuleType", "ID")
        {
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string where, string orderby)
        {
            return GetList(where, orderby, "");
        }

        /// <summary>
        /// 分页获取数据列表，每行带总页数 PageCount。
        /// The count the name says is the number of pages: the rows matching where, divided by the
        /// page size endindex - startindex + 1 and rounded up. The name asks for pages (not rows, nor
        /// modules of each type), and so the pager gets them with the page itself.
        /// </summary>
        public DataSet GetListByPagePageCount(string where, string orderby, int startindex, int endindex)
        {
            string sql = "select *, (count(1) over () + @pagesize - 1) / @pagesize as PageCount from s30_ModuleType" + Where(where);
            return Page(sql, "", orderby, startindex, endindex, "", new SqliteParameter("@pagesize", endindex - startindex + 1));
        }

        /// <summary>
        /// 得到一个对象实体，带总页数
        /// </summary>
        public Angel.IOT3.NodeModel.s30_ModuleType DataRowToModelPageCount(DataRow row)
        {
            return DataRowToModel(row);
        }
    }
}
