using PetCareInterface.Enum;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 获取挂号单据分页列表请求类
    /// </summary>
    public class GetRegistryOrderByPageDBRequest : PetCarePagedDBRequest
    {
        /// <summary>
        /// 支付状态
        /// </summary>
        public PetCarePayStatusEnum? PayStatus { get; set; }
    }
}
