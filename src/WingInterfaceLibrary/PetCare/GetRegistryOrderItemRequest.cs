using PetCareInterface.Enum;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 获取挂号单据项的请求类
    /// </summary>
    public class GetRegistryOrderItemRequest : BasePetCareRequest
    {
        /// <summary>
        /// 获取的项的编码
        /// </summary>
        public string Code { get; set; } = null!;
    }
}
