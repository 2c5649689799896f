using PetCareInterface.Enum;
namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 新增挂号订单项数据传输模型
    /// </summary>
    public class CreatePetCareRegistryOrderItemDTO
    {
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
    }
}
