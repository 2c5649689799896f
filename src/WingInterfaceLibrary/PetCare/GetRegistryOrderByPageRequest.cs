using PetCareInterface.Enum;
namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 分页获取挂号单据的请求类
    /// </summary>
    public class GetRegistryOrderByPageRequest : PetCarePagedRequest
    {
        /// <summary>
        /// 挂号单据支付状态
        /// </summary>
        public PetCarePayStatusEnum? PayStatus { get; set; }
    }
}
