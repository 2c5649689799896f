namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 查询会员分页列表请求类
    /// </summary>
    public class GetPetCareMemberPageDBRequest : PetCarePagedDBRequest
    {
    }
}
