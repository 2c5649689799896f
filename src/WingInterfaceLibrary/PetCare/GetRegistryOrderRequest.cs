using PetCareInterface.Enum;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 获取挂号单据的请求类
    /// </summary>
    public class GetRegistryOrderRequest : BasePetCareRequest
    {
        /// <summary>
        /// 挂号单据编码
        /// </summary>
        public string Code { get; set; } = null!;
    }
}
