using PetCareInterface.Enum;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 挂号回访数据传输模型
    /// </summary>
    public class PetCareRegistryVisitDTO
    {
        /// <summary>
        /// 挂号回访编码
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
        /// 回访医生名称
        /// </summary>
        public string VisitDoctorName { get; set; } = null!;
        /// <summary>
        /// 未复查原因集合
        /// </summary>
        public List<PetCareNonReviewReasonEnum> NonReviewReasons { get; set; } = new List<PetCareNonReviewReasonEnum>();
    }
}
