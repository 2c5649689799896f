using System;
using System.Collections.Generic;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 宠物医院交付记录详情
    /// </summary>
    public  class PetCareImplementationRecordResult
    {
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
        /// 组织名称
        /// </summary>
        public string OrganizationName { get; set; } = null!;

      
        /// <summary>
        /// 联系方式
        /// </summary>
        public string Phone { get; set; } = null!;

        /// <summary>
        /// 组织负责人
        /// </summary>
        public string OrganizationResponsiblePerson { get; set; } = null!;
    
        /// <summary>
        /// 组织负责人姓名
        /// </summary>
        public string OrganizationResponsiblePersonName { get; set; } = null!;

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; } = null!;

        /// <summary>
        /// 授权列表
        /// </summary>
        public List<PetCareOrganizationPackageRecordResult> PackageRecordList { get; set; } = null!;
     
        /// <summary>
        /// 操作人
        /// </summary>
        public string Operator { get; set; } = null!;
     
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OperatorName { get; set; } = null!;

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
    }
}
