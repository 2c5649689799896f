namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 单个的组织详细信息
    /// </summary>
    public class PetCareOrganizationResult
    {
        /// <summary>
        /// 基础组织编码
        /// </summary>
        public string BaseOrganizationCode { get; set; } = null!;

        /// <summary>
        /// 宠物组织编码
        /// </summary>
        public string PetCareOrganizationCode { get; set; } = null!;

        /// <summary>
        /// 组织名称
        /// </summary>
        public string Name { get; set; } = null!;

        /// <summary>
        /// 简码
        /// </summary>
        public string ShortCode { get; set; } = null!;

        /// <summary>
        /// 负责人
        /// </summary>
        public string Director { get; set; } = null!;
        /// <summary>
        /// 单位所属国家、省份、城市
        /// </summary>
        public string RegionCode { get; set; } = null!;
        /// <summary>
        /// 单位所属国家名称
        /// </summary>
        public string CountryName { get; set; } = string.Empty;
        /// <summary>
        /// 单位所属省份名称
        /// </summary>
        public string ProvinceName { get; set; } = string.Empty;
        /// <summary>
        /// 单位所属市区名称
        /// </summary>
        public string CityName { get; set; } = string.Empty;
        /// <summary>
        /// 单位所属国家编码
        /// </summary>
        public string CountryCode { get; set; } = string.Empty;
        /// <summary>
        /// 单位所属省份编码
        /// </summary>
        public string ProvinceCode { get; set; } = string.Empty;
        /// <summary>
        /// 单位所属市区编码
        /// </summary>
        public string CityCode { get; set; } = string.Empty;
        /// <summary>
        /// 所属最大区域Code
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
        /// 组织的超管编码
        /// </summary>
        public string SuperUserCode { get; set; } = null!;

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; } = null!;

        /// <summary>
        /// 归属人名称
        /// </summary>
        public string BelongPersonName { get; set; } = null!;

        /// <summary>
        /// 组织状态
        /// </summary>
        public int PetCareOrganizationStatus { get; set; }

        /// <summary>
        /// 启用时间
        /// </summary>
        public DateTime ActiveDate { get; set; }

        /// <summary>
        /// 到期时间
        /// </summary>
        public DateTime ExpireDate { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }


        /// <summary>
        /// 交付包列表(授权详情)
        /// </summary>
        public List<PetCareOrganizationPackageRecordResult> PackageRecordList { get; set; } = null!;

        /// <summary>
        /// 套餐列表（从套餐表获取）
        /// </summary>
        public List<PetCareOrganizationPackage> PackageList { get; set; } = null!;

        
    }

   
}
