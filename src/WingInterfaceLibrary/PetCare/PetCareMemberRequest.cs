using System;

namespace WingInterfaceLibrary.PetCare
{
    #region 会员模块
    /// <summary>
    /// 新增会员 
    /// </summary>
    public class CreatePetCareMemberRequest : BasePetCareRequest
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 会员号码
        /// </summary>
        public string MemberCode { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 会员类别
        /// </summary>
        public int Source { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

    }

    /// <summary>
    /// 获取宠物
    /// </summary>
    public class GetPetCareMemberRequest : BasePetCareRequest
    {
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// 删除宠物
    /// </summary>
    public class DeletePetCareMemberRequest : BasePetCareRequest
    {
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// 更新会员
    /// </summary>
    public class UpdatePetCareMemberRequest : BasePetCareRequest
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 会员名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 会员类别
        /// </summary>
        public int Source { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }

    /// <summary>
    /// 获取会员列表
    /// </summary>
    public class GetPetCareMemberPageRequest : PetCarePagedRequest
    { }
    /// <summary>
    /// 会员充值
    /// </summary>
    public class PetCareMemberRechargeRequest : BasePetCareRequest
    {
        /// <summary>
        /// 充值付款方式
        /// </summary>
        public int PayWay { get; set; }
        /// <summary>
        /// 充值金额
        /// </summary>
        public double RechargeAmount { get; set; }
        /// <summary>
        /// 赠送的金额
        /// </summary>
        public double GiftAmount { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// 会员退款
    /// </summary>
    public class PetCareMemberRefundRequest : BasePetCareRequest
    {
        /// <summary>
        /// 退款方式
        /// </summary>
        public int RefundWay { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        public double RefundAmount { get; set; }
        /// <summary>
        /// 退款类型1:充值金额 2:余额
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
    }
    #endregion
}
