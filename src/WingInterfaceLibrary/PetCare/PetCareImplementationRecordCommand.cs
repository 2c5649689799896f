using System.Collections.Generic;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    ///新增模拟套餐领取记录
    /// </summary>
    public class AddPetCareImplementationRecordDBRequest
    {
        /// <summary>
        /// 用户令牌
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 执行编号
        /// </summary>
        public string ImplementationNumber { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNumber { get; set; }
        /// <summary>
        /// 合同编号
        /// </summary>
        public string ContractNumber { get; set; }
        /// <summary>
        /// 申请方
        /// </summary>
        public string OrganizationCode { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 申请人
        /// </summary>
        public string OrganizationResponsiblePerson { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 执行内容
        /// </summary>
        public List<PetCareOrganizationPackageRecordResult> PackageRecordList { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string Operator { get; set; }
    }

    /// <summary>
    ///获取模拟套餐领取列表
    /// </summary>
    public class GetPetCareImplementationRecordPagesDBRequest
    {
        /// <summary>
        /// 用户令牌
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get; set; } = 1;
        /// <summary>
        /// 每页大小
        /// </summary>
        public int PageSize { get; set; } = 10;
    }
}
