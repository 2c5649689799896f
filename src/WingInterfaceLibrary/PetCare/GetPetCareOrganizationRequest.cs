namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 获取组织信息请求类
    /// </summary>
    public class GetPetCareOrganizationRequest
    {

        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; } = null!;

        /// <summary>
        /// 	组织的唯一Code
        /// </summary>
        public string Code { get; set; } = null!;

        /// <summary>
        /// 语言编码
        /// </summary>
        public string? LanguageCode { get; set; } 
    }
}
