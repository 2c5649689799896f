using PetCareInterface.Enum;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 获取挂号回访的请求类
    /// </summary>
    public class GetRegistryVisitRequest : BasePetCareRequest
    {
        /// <summary>
        /// 挂号回访编码
        /// </summary>
        public string Code { get; set; } = null!;
    }
}
