using System.Collections.Generic;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 新增交付记录
    /// </summary>
    public class AddPetCareImplementationRecordRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; } = null!;

        /// <summary>
        /// 交付记录编码
        /// </summary>
        public string Code { get; set; } = null!;

        /// <summary>
        /// 实施单号
        /// </summary>
        public string ImplementationNumber { get; set; } = null!;
        
        /// <summary>
        /// 相关订单号
        /// </summary>
        public string OrderNumber { get; set; } = null!;

        /// <summary>
        /// 合同编号
        /// </summary>
        public string ContractNumber { get; set; } = null!;

        /// <summary>
        /// 组织编码
        /// </summary>
        public string OrganizationCode { get; set; } = null!;

        /// <summary>
        /// 联系方式
        /// </summary>
        public string Phone { get; set; } = null!;

        /// <summary>
        /// 组织负责人
        /// </summary>
        public string OrganizationResponsiblePerson { get; set; } = null!;

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; } = null!;
        /// <summary>
        /// 交付包列表
        /// </summary>
        public List<PetCareOrganizationPackageRecordResult> PackageRecordList { get; set; } = null!;
    }
}
