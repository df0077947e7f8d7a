/*
 * One S30 module type, with ID and TypeName, and a PageCount that carries the total pages of a
 * paged query.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_ModuleType:实体类（S30模块类型；PageCount 为分页查询的总页数）
    /// </summary>
    public class s30_ModuleType
    {
        public int ID { get; set; }
        public string TypeName { get; set; }
        public int? PageCount { get; set; }
    }
}
