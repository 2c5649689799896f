namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 删除挂号病历单据请求类
    /// </summary>
    public class RemoveRegistryChartDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号病历单据编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 删除原因
        /// </summary>
        public string? Remark { get; set; }
    }
}
