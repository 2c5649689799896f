using PetCareInterface.Enum;
namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 删除挂号单据的请求类
    /// </summary>
    public class RemoveRegistryOrderRequest : BasePetCareRequest
    {
        /// <summary>
        /// 挂号单据编码
        /// </summary>
        public string Code { get; set; } = null!;
        /// <summary>
        /// 删除原因
        /// </summary>
        public string? Remark { get; set; }
    }
}
