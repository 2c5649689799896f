using PetCareInterface.Enum;
namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 删除挂号回访的请求类
    /// </summary>
    public class RemoveRegistryVisitRequest : BasePetCareRequest
    {
        /// <summary>
        /// 挂号回访编码
        /// </summary>
        public string Code { get; set; } = null!;
        /// <summary>
        /// 删除原因
        /// </summary>
        public string? Remark { get; set; }
    }
}
