using PetCareInterface.Enum;
namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 挂号订单数据传输模型
    /// </summary>
    public class PetCareRegistryOrderDTO
    {
        /// <summary>
        /// 挂号订单编码
        /// </summary>
        public string Code { get; set; } = null!;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 组织编码
        /// </summary>
        public string OrganizationCode { get; set; } = null!;
        /// <summary>
        /// 挂号病历编码
        /// </summary>
        public string RegistryChartCode { get; set; } = null!;
        /// <summary>
        /// 挂号病历号
        /// </summary>
        public string RegistryNumber { get; set; } = null!;
        /// <summary>
        /// 会员编码
        /// </summary>
        public string MemberCode { get; set; } = null!;
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string PetCode { get; set; } = null!;
        /// <summary>
        /// 挂号订单类型
        /// </summary>
        public PetCareRegistryOrderTypeEnum RegistryOrderType { get; set; }
        /// <summary>
        /// 下单时间
        /// </summary>
        public DateTime OrderTime { get; set; }
        /// <summary>
        /// 下单医生
        /// </summary>
        public string DoctorCode { get; set; } = null!;
        /// <summary>
        /// 订单总费用
        /// </summary>
        public double TotalAmount { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; } = null!;
        /// <summary>
        /// 支付状态
        /// </summary>
        public PetCarePayStatusEnum PayStatus { get; set; }
        /// <summary>
        /// 会员姓名
        /// </summary>
        public string MemberName { get; set; } = null!;
        /// <summary>
        /// 宠物名称
        /// </summary>
        public string PetName { get; set; } = null!;
        /// <summary>
        /// 组织名称
        /// </summary>
        public string OrganizationName { get; set; } = null!;
        /// <summary>
        /// 下单医生名称
        /// </summary>
        public string DoctorName { get; set; } = null!;
        /// <summary>
        /// 挂号订单项集合
        /// </summary>
        public List<PetCareRegistryOrderItemDTO> OrderItemInfos { get; set; } = new List<PetCareRegistryOrderItemDTO>();
    }
}
