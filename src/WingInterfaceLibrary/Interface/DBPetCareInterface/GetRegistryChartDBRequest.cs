namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 查询挂号病历单据请求类
    /// </summary>
    public class GetRegistryChartDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号病历单据编码
        /// </summary>
        public string Code { get; set; }
    }
}
