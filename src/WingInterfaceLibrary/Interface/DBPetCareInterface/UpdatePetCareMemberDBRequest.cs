using WingInterfaceLibrary.PetCare;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 更新会员请求类
    /// </summary>
    public class UpdatePetCareMemberDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 会员数据
        /// </summary>
        public PetCareMemberDTO Data { get; set; }
    }
}
