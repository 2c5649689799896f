using System;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 基础请求参数
    /// </summary>
    public class BasePetCareRequest
    {
        /// <summary>
        /// 使用用户令牌
        /// </summary>
        public string Token { get; set; }
    }

    /// <summary>
    /// One service package bought by or offered to a shop. Price is a double, so sums of many
    /// packages can pick up binary rounding error. ExpireDate is a non-nullable DateTime, so a
    /// package with no expiry set reads as DateTime.MinValue rather than as null.
    /// </summary>
    public class PetCareOrganizationPackage
    {
        /// <summary>
        /// 套餐编码
        /// </summary>
        public string PackageCode { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string TypeDescription { get; set; }
        /// <summary>
        /// 版本类型
        /// </summary>
        public string EditionType { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime ExpireDate { get; set; }
    }
}
