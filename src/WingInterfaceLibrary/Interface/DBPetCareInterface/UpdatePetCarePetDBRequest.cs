using WingInterfaceLibrary.PetCare;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 更新宠物请求类
    /// </summary>
    public class UpdatePetCarePetDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 宠物数据
        /// </summary>
        public PetCarePetInfoDTO Data { get; set; }
    }
}
