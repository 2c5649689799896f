namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 更新挂号病历单据开单备注请求类
    /// </summary>
    public class UpdateRegistryChartRemarkDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号病历单据编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        ///接诊开单备注
        /// </summary>
        public string RegistryChatRemark { get; set; }
    }
}
