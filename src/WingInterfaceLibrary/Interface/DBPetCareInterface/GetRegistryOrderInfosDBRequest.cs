namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 获取当前病例单的所有订单请求类
    /// </summary>
    public class GetRegistryOrderInfosDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 病历单编码
        /// </summary>
        public string RegistryChartCode { get; set; }
    }
}
