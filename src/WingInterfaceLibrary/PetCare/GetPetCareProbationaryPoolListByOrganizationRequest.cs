namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 通过组织编码列表分页查询项目池
    /// </summary>
    public class GetPetCareProbationaryPoolListByOrganizationRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; } = null!;

        /// <summary>
        /// 搜索关键字
        /// </summary>
        public string? Keyword { get; set; } = null!;

        /// <summary>
        /// 组织编码列表
        /// </summary>
        public List<string> OrganizationCodes { get; set; } = null!;
    }
}
