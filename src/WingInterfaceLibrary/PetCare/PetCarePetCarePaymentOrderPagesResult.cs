namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// One row of a paged list of payment orders. OrderTime and CompletionTime are strings rather
    /// than DateTime, so their text format is whatever the producer writes and no date parsing
    /// happens in this model. TotalPrice is a double, so summing many rows can show binary
    /// rounding, for example 0.1 plus 0.2 gives 0.30000000000000004.
    /// </summary>
    public class PetCarePetCarePaymentOrderPagesResult
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        public string PaymentOrderNumber { get; set; } = null!;

        /// <summary>
        /// 下单人的编码
        /// </summary>
        public string PlacingOrderPersonCode { get; set; } = null!;

        /// <summary>
        /// 下单人的姓名
        /// </summary>
        public string PlacingOrderPersonName { get; set; } = null!;

         /// <summary>
        /// 合同编号
        /// </summary>
        public string ContractNumber { get; set; } = null!;

        /// <summary>
        /// 组织编码
        /// </summary>
        public string OrganizationCode { get; set; } = null!;

        /// <summary>
        /// 组织名称
        /// </summary>
        public string OrganizationName { get; set; } = null!;

        /// <summary>
        /// 关联订单号
        /// </summary>
        public string RelatedOrderNumber { get; set; } = null!;

        /// <summary>
        /// 商品总价
        /// </summary>
        public double TotalPrice { get; set; }

        /// <summary>
        /// 下单时间
        /// </summary>
        public string OrderTime { get; set; } = null!;

        /// <summary>
        /// 完成时间
        /// </summary>
        public string CompletionTime { get; set; } = null!;
    }

    /// <summary>
    /// 就诊编号专用的DTO
    /// </summary>
    public class MedicalNumberResult
    {
        /// <summary>
        /// 就诊编号
        /// </summary>
        public string MedicalNumber { get; set; } = null!;

        /// <summary>
        /// 病历编号前缀
        /// </summary>
        public string MedicalRecordNumberPrefix { get; set; } = null!;

        /// <summary>
        /// 病历编号后缀
        /// </summary>
        public string MedicalRecordNumberSurfix { get; set; } = null!;
    }
}
