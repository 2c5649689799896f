namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 修改宠物组织请求类
    /// </summary>
    public class UpdatePetCareOrganizationRequest : AddPetCareOrganizationRequest
    {
        /// <summary>
        /// 组织的唯一Code
        /// </summary>
        public string Code { get; set; } = null!;
    }
}
