namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 设置组织超管请求
    /// </summary>
    public class SetPetCareOrganizationSuperUserRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; } = null!;

        /// <summary>
        /// 组织改动超管的Code
        /// </summary>
        public string SuperUserCode { get; set; } = null!;

        /// <summary>
        /// 组织Code
        /// </summary>
        public string Code { get; set; } = null!;
    }
}
