namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 取消接诊的请求类
    /// </summary>
    public class CancelRegistryChartRequest : BasePetCareRequest
    {
        /// <summary>
        /// 处理的病历单据
        /// </summary>
        public string Code { get; set; } = null!;
    }
}
