using PetCareInterface.Enum;
namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 新增挂号单据的请求类
    /// </summary>
    public class CreateRegistryOrderRequest : BasePetCareRequest
    {
        /// <summary>
        /// 挂号病历单据
        /// </summary>
        public string RegistryChartCode { get; set; } = null!;
        /// <summary>
        /// 挂号订单类型
        /// </summary>
        public PetCareRegistryOrderTypeEnum RegistryOrderType { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string? Remark { get; set; }
        /// <summary>
        /// 挂号订单项集合
        /// </summary>
        public List<CreatePetCareRegistryOrderItemDTO> OrderItemInfos { get; set; } = new List<CreatePetCareRegistryOrderItemDTO>();
    }
}
