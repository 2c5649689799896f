namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 新增组织试用
    /// </summary>
    public class AddPetCareProbationaryPoolRecordRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; } = null!;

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
        /// 试用领取人的编码
        /// </summary>
        public string ClaimantCode { get; set; } = null!;

        /// <summary>
        /// 审核人的编码
        /// </summary>
        public string AuditorCode { get; set; } = null!;

        /// <summary>
        /// 关联人员的编码
        /// </summary>
        public string AssociatedCode { get; set; } = null!;
    }
}
