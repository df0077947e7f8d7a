/*
 * Data access for the ProductSensor table, with reads limited to a chosen keys column list, a
 * distinct listing, and English variants that put EnName where callers read ShortName.
 */
using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:ProductSensor
    /// </summary>
    public class ProductSensor : DataAccessBase<Angel.IOT3.NodeModel.ProductSensor>
    {
        public ProductSensor(string connectionString) : base(connectionString, "ProductSensor", "ID")
        {
        }

        /// <summary>
        /// 得到一个对象实体，只读 keys 列
        /// </summary>
        public Angel.IOT3.NodeModel.ProductSensor GetModel(string where, string keys)
        {
            return GetModel(where, "", keys);
        }

        /// <summary>
        /// 获得不重复的数据列表，只取 keys 列
        /// </summary>
        public DataSet GetDistinctList(string where, string orderby, string keys)
        {
            return Query("distinct " + Columns(keys), tableName, where, orderby, "");
        }

        /// <summary>
        /// 获得数据列表EN：ShortName 列为英文名称，只取 keys 列
        /// </summary>
        public DataSet GetListEn(string where, string orderby, string keys)
        {
            // The derived table aliases EnName as ShortName and exposes only ID, ProductID,
            // SensorNo, Channel, ShortName and EnName, so keys, where and orderby may name only
            // those columns.
            return Query(Columns(keys), "(select ID, ProductID, SensorNo, Channel, EnName as ShortName, EnName from ProductSensor)", where, orderby, "");
        }

        /// <summary>
        /// 得到一个对象实体EN：行中有英文名称时 ShortName 为英文名称
        /// </summary>
        public Angel.IOT3.NodeModel.ProductSensor DataRowToModelEn(DataRow row, string keys)
        {
            Angel.IOT3.NodeModel.ProductSensor model = DataRowToModel(row, keys);
            // A null model or a null EnName leaves the result unchanged; otherwise ShortName is
            // overwritten with EnName.
            if (model != null && model.EnName != null)
            {
                model.ShortName = model.EnName;
            }
            return model;
        }
    }
}
