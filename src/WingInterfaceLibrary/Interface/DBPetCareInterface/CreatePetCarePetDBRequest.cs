using WingInterfaceLibrary.PetCare;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 新增宠物请求类
    /// </summary>
    public class CreatePetCarePetDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 宠物数据
        /// </summary>
        public PetCarePetInfoDTO Data { get; set; }
    }
}
