namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 查询挂号单据请求类
    /// </summary>
    public class GetRegistryOrderDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号单据编码
        /// </summary>
        public string Code { get; set; }
    }
}
