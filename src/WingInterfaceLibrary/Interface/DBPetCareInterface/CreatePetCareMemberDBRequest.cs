using WingInterfaceLibrary.PetCare;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 新增会员请求类
    /// </summary>
    public class CreatePetCareMemberDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 会员数据
        /// </summary>
        public PetCareMemberDTO Data { get; set; }
    }
}
