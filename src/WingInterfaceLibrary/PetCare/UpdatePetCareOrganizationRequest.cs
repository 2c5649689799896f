namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 修改宠物组织请求类
    /// </summary>
    public class UpdatePetCareOrganizationRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; } = null!;

        /// <summary>
        /// 组织的唯一Code
        /// </summary>
        public string Code { get; set; } = null!;

        /// <summary>
        /// 组织名称
        /// </summary>
        public string Name { get; set; } = null!;

        /// <summary>
        /// 负责人
        /// </summary>
        public string Director { get; set; } = null!;

        /// <summary>
        /// 单位所属国家、省份、城市 取CityCode
        /// </summary>
        public string RegionCode { get; set; } = null!;

        /// <summary>
        /// 所属最大区域Code 取ProvinceCode
        /// </summary>
        public string RootRegionCode { get; set; } = null!;

        /// <summary>
        /// 联系电话
        /// </summary>
        public string Phone { get; set; } = null!;

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; } = null!;

        /// <summary>
        /// 归属人编码
        /// </summary>
        public string BelongPersonCode { get; set; } = null!;

        /// <summary>
        /// 备注
        /// </summary>
        public string? Remark { get; set; }
    }
}
