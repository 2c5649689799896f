namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 获取宠物组织列表请求
    /// </summary>
    public class GetGetPetCareOrganizationPagesRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; } = null!;

        /// <summary>
        /// 关键字
        /// </summary>
        public string? Keyword { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get; set; } = 1;

        /// <summary>
        /// 每页大小
        /// </summary>
        public int PageSize { get; set; } = 10;

        /// <summary>
        /// 组织状态，-1 为全部
        /// </summary>
        public int State { get; set; } = -1;
    }
}
