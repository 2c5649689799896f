using WingInterfaceLibrary.PetCare;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 更新挂号单据项请求类
    /// </summary>
    public class UpdateRegistryOrderItemDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号单据项数据
        /// </summary>
        public PetCareRegistryOrderItemDTO Data { get; set; }
    }
}
