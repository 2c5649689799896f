namespace WingInterfaceLibrary.DTO.Management
{
    /// <summary>
    /// One user row of an organization user page.
    /// </summary>
    public class ManageOrganizationUserDTO
    {
        /// <summary>
        /// 用户编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string Name { get; set; }
    }
}
