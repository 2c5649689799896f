namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 删除挂号单据请求类
    /// </summary>
    public class RemoveRegistryOrderDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号单据编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 删除原因
        /// </summary>
        public string? Remark { get; set; }
    }
}
