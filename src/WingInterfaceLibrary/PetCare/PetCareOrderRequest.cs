using PetCareInterface.Enum;
using System.Collections.Generic;
using WingInterfaceLibrary.Enum;

namespace WingInterfaceLibrary.PetCare
{
    #region 蓝鲸订单
    /// <summary>
    /// 新增订单
    /// </summary>
    public class AddPetCareOrderRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        public string CustomerCode { get; set; }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 订单价格
        /// </summary>
        public double Price { get; set; }


        /// <summary>
        /// 获取地区信息
        /// </summary>
        public string Region { get; set; }
        /// <summary>
        /// 省
        /// </summary>
        public string RootRegion { get; set; }
        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 归属人
        /// </summary>
        public string BelongPersonCode { get; set; }
        /// <summary>
        /// 代理商编号
        /// </summary>
        public string DistributorsCode { get; set; }
        /// <summary>
        /// 代理商名称
        /// </summary>
        public string DistributorsName { get; set; }

        /// <summary>
        /// 订单类型
        /// </summary>
        public PetCareOrderTypeEnum OrderType { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public PetCareOrderStatusEnum OrderStatus { get; set; }

        /// <summary>
        /// 蓝鲸目录
        /// </summary>
        public List<PetCareOrganizationPackageRecordResult> PackageRecord { get; set; }
        /// <summary>
        /// 是否立即申请
        /// </summary>
        public bool IsApplay { get; set; }
    }

    /// <summary>
    /// 修改订单
    /// </summary>
    public class UpdatePetCareOrderRequest
    {
        /// <summary>
        /// 用户Token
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
        /// 客户编号
        /// </summary>
        public string CustomerCode { get; set; }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerName { get; set; }


        /// <summary>
        /// 获取地区信息
        /// </summary>
        public string Region { get; set; }
        /// <summary>
        /// 省
        /// </summary>
        public string RootRegion { get; set; }
        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 归属人
        /// </summary>
        public string BelongPersonCode { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 订单价格
        /// </summary>
        public double Price { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 代理商编号
        /// </summary>
        public string DistributorsCode { get; set; }
        /// <summary>
        /// 代理商名称
        /// </summary>
        public string DistributorsName { get; set; }
        /// <summary>
        /// 蓝鲸目录
        /// </summary>
        public List<PetCareOrganizationPackageRecordResult> PackageRecord { get; set; }
        /// <summary>
        /// 是否立即申请
        /// </summary>
        public bool IsApplay { get; set; }
    }

    /// <summary>
    /// 获取订单列表
    /// </summary>
    public class GetPetCareOrderPagesRequest
    {
        /// <summary>
        /// 使用用户令牌
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        ///  筛选条件
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// 订单类型
        /// </summary>
        public PetCareOrderTypeEnum OrderType { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public PetCareOrderStatusEnum OrderStatus { get; set; }
        /// <summary>
        /// 归属人
        /// </summary>
        public string BelongPersonCode { get; set; }
        /// <summary>
        /// 审核方
        /// </summary>
        public string AuditCode { get; set; }
        /// <summary>
        /// 归属地区
        /// </summary>
        public string BelongRegion { get; set; }
        /// <summary>
        /// 是否审核类
        /// </summary>
        public bool IsAudit { get; set; }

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
    /// 修改订单
    /// </summary>
    public class ApplyPetCareOrderRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// 归属地区
        /// </summary>
        public string AuditCode { get; set; }
    }

    /// <summary>
    /// 修改订单
    /// </summary>
    public class AuditPetCareOrderRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// 归属地区
        /// </summary>
        public string AuditCode { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public PetCareOrderStatusEnum OrderStatus { get; set; }

        /// <summary>
        /// 蓝鲸目录
        /// </summary>
        public List<PetCareOrganizationPackageRecordResult> PackageRecord { get; set; }
    }

    /// <summary>
    /// 修改订单状态
    /// </summary>
    public class UpdatePetCareOrderStatusRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public PetCareOrderStatusEnum OrderStatus { get; set; }
    }

    /// <summary>
    /// 获取订单列表
    /// </summary>
    public class PetCareOrderByOrderNumberRequest
    {
        /// <summary>
        /// 使用用户令牌
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNumber { get; set; }
    }
    /// <summary>
    /// 获取订单列表
    /// </summary>
    public class PetCareOrderRequest
    {
        /// <summary>
        /// 使用用户令牌
        /// </summary>
        public string Token { get; set; }

    }

    /// <summary>
    /// 获取订单列表
    /// </summary>
    public class PetCareOrderPayRequest
    {
        /// <summary>
        /// 使用用户令牌
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// 支付渠道来源
        /// </summary>
        public int Source { get; set; } = 0;

        /// <summary>
        /// 支付类型
        /// </summary>
        public int PayType { get; set; } = 0;

        /// <summary>
        /// 是否重新创建支付
        /// </summary>
        public bool ReCreatePay { get; set; } = false;
    }
    #endregion
}
