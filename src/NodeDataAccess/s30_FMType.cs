using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_FMType
    /// </summary>
    public class s30_FMType : DataAccessBase<Angel.IOT3.NodeModel.s30_FMType>
    {
        public s30_FMType(string connectionString) : base(connectionString, "s30_FMType", "ID")
        {
        }

        /// <summary>
        /// 得到一个对象实体，只读 keys 列
        /// </summary>
        public Angel.IOT3.NodeModel.s30_FMType GetModel(string where, string keys)
        {
            return GetModel(where, "", keys);
        }

        /// <summary>
        /// 获取表单小列表：只有 ID 和 TypeName，供下拉框使用
        /// </summary>
        public DataSet GetSmallList(string where)
        {
            return GetList(where, "", "ID,TypeName");
        }
    }
}
