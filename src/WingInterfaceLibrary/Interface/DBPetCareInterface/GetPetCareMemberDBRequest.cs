namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 查询会员请求类
    /// </summary>
    public class GetPetCareMemberDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 会员编码
        /// </summary>
        public string Code { get; set; }
    }
}
