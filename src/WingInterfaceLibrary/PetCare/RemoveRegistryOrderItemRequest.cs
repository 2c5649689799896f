using PetCareInterface.Enum;
namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 删除挂号项的请求类
    /// </summary>
    public class RemoveRegistryOrderItemRequest : BasePetCareRequest
    {
        /// <summary>
        /// 挂号订单项编码
        /// </summary>
        public string Code { get; set; } = null!;
        /// <summary>
        /// 删除原因
        /// </summary>
        public string? Remark { get; set; }
    }
}
