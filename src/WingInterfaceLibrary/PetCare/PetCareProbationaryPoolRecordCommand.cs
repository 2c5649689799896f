using System.Collections.Generic;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    ///用户设置模拟套餐回收规则
    /// </summary>
    public class AddPetCareProbationaryPoolRecordDBRequest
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
        /// 订单编号
        /// </summary>
        public string OrderNumber { get; set; }
        /// <summary>
        /// 产生名额
        /// </summary>
        public int WithdrawNumber { get; set; }
        /// <summary>
        /// 领取方编码
        /// </summary>
        public string OrganizationCode { get; set; }
        /// <summary>
        /// 领取人编码
        /// </summary>
        public string ClaimantCode { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string AuditorCode { get; set; }
        /// <summary>
        /// 关联编码
        /// </summary>
        public string AssociatedCode { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string AdminCode { get; set; }
    }

    /// <summary>
    /// 获取模拟套餐限制使用变化列表
    /// </summary>
    public class GetPetCareProbationaryPoolRecordListDBRequest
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

    /// <summary>
    /// 获取模拟套餐限制分配情况列表
    /// </summary>
    public class GetPetCareProbationaryPoolListDBRequest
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

    /// <summary>
    /// 获取组织模拟套餐限制分配情况
    /// </summary>
    public class GetPetCareProbationaryPoolListByOrganizationDBRequest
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
        /// 领取方标识集合
        /// </summary>
        public List<string> OrganizationCodes { get; set; }
    }

    /// <summary>
    ///用户设置模拟套餐回收规则
    /// </summary>
    public class UpdatePetCareProbationaryPoolDBRequest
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
        /// 编码
        /// </summary>
        public string AssociatedCode { get; set; }
        /// <summary>
        /// 分配名额
        /// </summary>
        public int AllocationQuotas { get; set; }
        /// <summary>
        /// 剩余名额
        /// </summary>
        public int RemainingQuotas { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string AdminCode { get; set; }
    }
}
