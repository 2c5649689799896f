namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 刷新挂号单据的总额请求类
    /// </summary>
    public class RefreshRegistryOrderAmountDBRequest: BasePetCareDBRequest
    {
        /// <summary>
        /// 病历单编码
        /// </summary>
        public string RegistryChartCode { get; set; }
        /// <summary>
        /// 挂号单据编码
        /// </summary>
        public string RegistryOrderCode { get; set; }
    }
}
