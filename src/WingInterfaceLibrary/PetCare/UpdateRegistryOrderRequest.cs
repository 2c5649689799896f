using PetCareInterface.Enum;
namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 更新挂号单据的请求类
    /// </summary>
    public class UpdateRegistryOrderRequest : BasePetCareRequest
    {
        /// <summary>
        /// 挂号单据编码
        /// </summary>
        public string Code { get; set; } = null!;

        /// <summary>
        /// 订单总费用
        /// </summary>
        public double TotalAmount { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string? Remark { get; set; }
        /// <summary>
        /// 挂号订单项集合
        /// </summary>
        public List<UpdatePetCareRegistryOrderItemDTO> OrderItemInfos { get; set; } = new List<UpdatePetCareRegistryOrderItemDTO>();
    }
}
