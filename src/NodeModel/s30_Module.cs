/*
 * One S30 module: an integer ID, its ModuleTypeID and the TypeName of that module type.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_Module:实体类（S30模块；TypeName 为模块类型名称）
    /// </summary>
    public class s30_Module
    {
        public int ID { get; set; }
        public int? ModuleTypeID { get; set; }
        public string TypeName { get; set; }
    }
}
