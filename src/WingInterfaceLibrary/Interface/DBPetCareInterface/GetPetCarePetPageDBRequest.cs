namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 查询宠物分页列表请求类
    /// </summary>
    public class GetPetCarePetPageDBRequest : PetCarePagedDBRequest
    {
        /// <summary>
        /// 会员编码
        /// </summary>
        public string? MemberCode { get; set; }
    }
}
