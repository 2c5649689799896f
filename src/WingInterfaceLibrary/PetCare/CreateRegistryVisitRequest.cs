using PetCareInterface.Enum;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 新增挂号回访的请求类
    /// </summary>
    public class CreateRegistryVisitRequest : BasePetCareRequest
    {
        /// <summary>
        /// 挂号病历单据
        /// </summary>
        public string? RegistryChartCode { get; set; }
        /// <summary>
        /// 会员编码
        /// </summary>
        public string MemberCode { get; set; } = null!;
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string PetCode { get; set; } = null!;
        /// <summary>
        /// 计划回访时间
        /// </summary>
        public DateTime VisitPlanTime { get; set; }
        /// <summary>
        /// 计划回访原因备注
        /// </summary>
        public string PlanRemark { get; set; } = null!;
        /// <summary>
        /// 回访医生
        /// </summary>
        public string VisitDoctorCode { get; set; } = null!;
        /// <summary>
        /// 回访类型
        /// </summary>
        public PetCareVisitTypeEnum VisitType { get; set; }
        /// <summary>
        /// 回访时间
        /// </summary>
        public DateTime VisitTime { get; set; }
        /// <summary>
        /// 是否有效回访
        /// </summary>
        public bool IsEffectiveVisit { get; set; }
        /// <summary>
        /// 回访方式
        /// </summary>
        public PetCareVisitModeEnum VisitMode { get; set; }
        /// <summary>
        /// 宠物状态
        /// </summary>
        public PetCarePetStatusEnum PetStatus { get; set; }
        /// <summary>
        /// 回访内容
        /// </summary>
        public string VisitContent { get; set; } = null!;
        /// <summary>
        /// 未复查原因集合
        /// </summary>
        public List<PetCareNonReviewReasonEnum> NonReviewReasons { get; set; } = new List<PetCareNonReviewReasonEnum>();

    }
}
