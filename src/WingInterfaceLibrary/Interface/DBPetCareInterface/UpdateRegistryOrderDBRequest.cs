using WingInterfaceLibrary.PetCare;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 更新挂号单据请求类
    /// </summary>
    public class UpdateRegistryOrderDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号单据数据
        /// </summary>
        public PetCareRegistryOrderDTO Data { get; set; }
    }
}
