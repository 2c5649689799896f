namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 删除会员请求类
    /// </summary>
    public class DeletePetCareMemberDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 会员编码
        /// </summary>
        public string Code { get; set; }
    }
}
