namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 通过code列表获取组织信息请求
    /// </summary>
    public class GetGetPetCareOrganizationPagesByCodesRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; } = null!;

        /// <summary>
        /// 组织code列表
        /// </summary>
        public List<string> Codes { get; set; }=null!;
    }
}
