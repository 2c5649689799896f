using System;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 宠物医院组织交付包授权详情
    /// </summary>
    public class PetCareOrganizationPackageRecordResult
    {

        /// <summary>
        /// 交付包编码
        /// </summary>
        public  string PackageCode { get; set; } = null!;

        /// <summary>
        /// 交付数量
        /// </summary>
        public int Num { get; set; }

        /// <summary>
        /// 时间单位
        /// </summary>
        public string Unit { get; set; } = null!;

        /// <summary>
        /// 交付包启动时间
        /// </summary>
        public DateTime ActiveDate { get; set; }

        /// <summary>
        /// 交付包禁用时间
        /// </summary>
        public DateTime ExpireDate { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; } = null!;

        /// <summary>
        /// 交付包类型描述
        /// </summary>
        public string TypeDescription { get; set; } = null!;

        /// <summary>
        /// 版本类型
        /// </summary>
        public string EditionType { get; set; } = null!;

        /// <summary>
        /// 交付价格
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string  Remark { get; set; } = null!;
    }
}
