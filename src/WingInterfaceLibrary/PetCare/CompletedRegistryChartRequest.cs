namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 完成接诊的请求类
    /// </summary>
    public class CompletedRegistryChartRequest : BasePetCareRequest
    {
        /// <summary>
        /// 完成的病历单据
        /// </summary>
        public string Code { get; set; } = null!;
    }
}
