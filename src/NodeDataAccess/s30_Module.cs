/*
 * Data access for s30_Module that returns modules either plain or with their module type's
 * TypeName from s30_ModuleType. The TypeInfoSql join backs a single-model fetch, a full list and a
 * page. All three are filtered by where and sorted by orderby. The plain overloads go through the
 * base with an empty column list.
 */
using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_Module
    /// </summary>
    public class s30_Module : DataAccessBase<Angel.IOT3.NodeModel.s30_Module>
    {
        /// <summary>
        /// Modules with their module type's TypeName (s30_ModuleType.ID = ModuleTypeID).
        /// </summary>
        const string TypeInfoSql = "select m.*, t.TypeName from s30_Module m left join s30_ModuleType t on t.ID = m.ModuleTypeID";

        public s30_Module(string connectionString) : base(connectionString, "s30_Module", "ID")
        {
        }

        /// <summary>
        /// 得到满足条件、按 orderby 排序的第一个对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.s30_Module GetModel(string where, string orderby)
        {
            return GetModel(where, orderby, "");
        }

        /// <summary>
        /// 得到一个带模块类型信息的对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.s30_Module GetModelTypeInfo(string where, string orderby)
        {
            // SelectFirst takes one row from the joined query, and that row, TypeName column
            // included, goes through the model mapping.
            return DataRowToModelTypeInfo(SelectFirst(TypeInfoSql, where, orderby));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string where, string orderby)
        {
            return GetList(where, orderby, "");
        }

        /// <summary>
        /// 获得带模块类型信息的数据列表
        /// </summary>
        public DataSet GetListTypeInfo(string where, string orderby)
        {
            return Select(TypeInfoSql, where, orderby);
        }

        /// <summary>
        /// 分页获取带模块类型信息的数据列表
        /// </summary>
        public DataSet GetListByPageTypeInfo(string where, string orderby, int startindex, int endindex)
        {
            // endindex is inclusive, as the page-size arithmetic elsewhere shows: startindex 1 and
            // endindex 10 form a page of 10.
            return Page(TypeInfoSql, where, orderby, startindex, endindex, "");
        }

        /// <summary>
        /// 得到一个对象实体，带模块类型信息
        /// </summary>
        public Angel.IOT3.NodeModel.s30_Module DataRowToModelTypeInfo(DataRow row)
        {
            // Same mapping as DataRowToModel; used by GetModelTypeInfo for joined rows.
            return DataRowToModel(row);
        }
    }
}
