using PetCareInterface.Enum;
namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 分页获取挂号订单项的请求类
    /// </summary>
    public class GetRegistryOrderItemByPageRequest : PetCarePagedRequest
    {
        /// <summary>
        /// 挂号订单类型
        /// </summary>
        public PetCareRegistryOrderTypeEnum? RegistryOrderType { get; set; }
        /// <summary>
        /// 接收医生
        /// </summary>
        public string? OrderDoctorCode { get; set; }
        /// <summary>
        /// 类型编码
        /// </summary>
        public string? TypeCode { get; set; }
        /// <summary>
        /// 处理状态
        /// </summary>
        public int? ProcessStatus { get; set; }
    }
}
