namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 更新挂号病历单据挂号总额及合计金额
    /// </summary>
    public class RefreshRegistryChatAmountDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号病历单据编码
        /// </summary>
        public string Code { get; set; }

    }

}
