using PetCareInterface.Enum;
namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 挂号订单项数据传输模型
    /// </summary>
    public class PetCareRegistryOrderItemDTO
    {
        /// <summary>
        /// 条目编码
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
        /// 挂号订单编码
        /// </summary>
        public string RegisterOrderCode { get; set; } = null!;
        /// <summary>
        /// 医生编码
        /// </summary>
        public string DoctorCode { get; set; } = null!;
        /// <summary>
        /// 挂号订单类型
        /// </summary>
        public PetCareRegistryOrderTypeEnum RegistryOrderType { get; set; }
        /// <summary>
        /// 条目单据号 使用生成器生成
        /// </summary>
        public string OrderItemNumber { get; set; } = null!;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; } = null!;
        /// <summary>
        /// 规格
        /// </summary>
        public string Spec { get; set; } = null!;
        /// <summary>
        /// 价格
        /// </summary>
        public double Price { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Number { get; set; }
        /// <summary>
        /// 合计
        /// </summary>
        public double TotalAmount { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        public PetCarePayStatusEnum PayStatus { get; set; }
        /// <summary>
        /// 类型绑定的信息集合 JSON
        /// </summary>
        public List<string> TypeInfos { get; set; } = null!;
        /// <summary>
        /// 用法类型
        /// </summary>
        public string UsageType { get; set; } = null!;
        /// <summary>
        /// 用量
        /// </summary>
        public string Dosage { get; set; } = null!;
        /// <summary>
        /// 用量集合JSON
        /// </summary>
        public string DosageJson { get; set; } = null!;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; } = null!;
        /// <summary>
        /// 下单时间
        /// </summary>
        public DateTime OrderTime { get; set; }
        /// <summary>
        /// 下单医生
        /// </summary>
        public string OrderDoctorCode { get; set; } = null!;
        /// <summary>
        /// 挂号订单项处理完成时间
        /// </summary>
        public DateTime ComplatedTime { get; set; }
        /// <summary>
        /// 挂号订单项处理状态
        /// </summary>
        public int ProcessStatus { get; set; }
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
        /// 医生名称
        /// </summary>
        public string DoctorName { get; set; } = null!;
    }
}
