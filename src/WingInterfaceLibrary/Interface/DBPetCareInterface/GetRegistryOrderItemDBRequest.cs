namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 查询挂号单据项请求类
    /// </summary>
    public class GetRegistryOrderItemDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号单据项编码
        /// </summary>
        public string Code { get; set; }
    }
}
