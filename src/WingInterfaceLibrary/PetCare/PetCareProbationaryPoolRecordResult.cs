using System;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 宠物医院组织试用池记录详情
    /// </summary>
    public class PetCareProbationaryPoolRecordResult
    {
        /// <summary>
        /// 试用池记录编码
        /// </summary>
        public string Code { get; set; } = null!;

        /// <summary>
        /// 试用的单号
        /// </summary>
        public string OrderNumber { get; set; } = null!;

        /// <summary>
        /// 取走的个数
        /// </summary>
        public int WithdrawNumber { get; set; }

        /// <summary>
        /// 申请领取组织编码
        /// </summary>
        public string OrganizationCode { get; set; } = null!;

        /// <summary>
        /// 组织名称
        /// </summary>
        public string OrganizationName { get; set; } = null!;

        /// <summary>
        /// 试用领取人的编码
        /// </summary>
        public string ClaimantCode { get; set; } = null!;

        /// <summary>
        /// 试用领取人的名称
        /// </summary>
        public string ClaimantName { get; set; } = null!;

        /// <summary>
        /// 审核人的编码
        /// </summary>
        public string AuditorCode { get; set; } = null!;

        /// <summary>
        /// 审核人的名称
        /// </summary>
        public string AuditorName { get; set; } = null!;

        /// <summary>
        /// 关联人员的编码
        /// </summary>
        public string AssociatedCode { get; set; } = null!;
        /// <summary>
        /// 关联人员的名称
        /// </summary>
        public string AssociatedName { get; set; } = null!;

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
    }
}
