using WingInterfaceLibrary.PetCare;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 新增挂号单据请求类
    /// </summary>
    public class CreateRegistryOrderDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号单据数据
        /// </summary>
        public PetCareRegistryOrderDTO Data { get; set; }
    }
}
