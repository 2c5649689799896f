using PetCareInterface.Enum;
using System.Collections.Generic;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 新增宠物店铺
    /// </summary>
    public class AddPetCareOrderDBRequest
    {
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
        /// 订单类型
        /// </summary>
        public PetCareOrderTypeEnum OrderType { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public PetCareOrderStatusEnum OrderStatus { get; set; }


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
        /// 审核人
        /// </summary>
        public string AuditCode { get; set; }
        /// <summary>
        /// 申请人
        /// </summary>
        public string ApplicantCode { get; set; }

        /// <summary>
        /// 蓝鲸目录
        /// </summary>
        public List<PetCareOrganizationPackageRecordResult> PackageRecord { get; set; }

    }

    /// <summary>
    /// 修改宠物店铺
    /// </summary>
    public class UpdatePetCareOrderDBRequest
    {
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
        /// 审核人
        /// </summary>
        public string AuditCode { get; set; }
        /// <summary>
        /// 申请人
        /// </summary>
        public string ApplicantCode { get; set; }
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
        /// 支付二维码
        /// </summary>
        public string PayCodeUrl { get; set; }
        /// <summary>
        /// 支付订单编号
        /// </summary>
        public string PayOrderNo { get; set; }
    }

    /// <summary>
    /// Writes only the payment fields of an order, the QR code link and the payment order number,
    /// found by Code or OrderNumber. It leaves price, customer, packages and status as they are. A
    /// call that sets a new PayOrderNo replaces the old one, so when a payment is created again
    /// this is the request that stores the new link and number.
    /// </summary>
    public class UpdatePetCareOrderPayInfoDBRequest
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNumber { get; set; }
        /// <summary>
        /// 支付二维码
        /// </summary>
        public string PayCodeUrl { get; set; }
        /// <summary>
        /// 支付订单编号
        /// </summary>
        public string PayOrderNo { get; set; }
    
    }

    /// <summary>
    /// Paged order query. OrderType and OrderStatus are plain enum fields with no null value, so an
    /// unset request still sends the enum's default member as a filter. There is no "any" marker
    /// here, unlike the shop page query whose State uses -1. PageIndex starts at 1 and PageSize
    /// defaults to 10. Empty Keyword, BelongPersonCode, BelongRegion and AuditCode strings carry no
    /// meaning of their own in this type.
    /// </summary>
    public class GetPetCareOrderPagesDBRequest
    {
        /// <summary>
        /// 获取宠物店铺列表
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
        /// 归属地区
        /// </summary>
        public string BelongRegion { get; set; }
        /// <summary>
        /// 审核方
        /// </summary>
        public string AuditCode { get; set; }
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
    /// 修改宠物店铺
    /// </summary>
    public class ApplyPetCareOrderDBRequest
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// 归属地区
        /// </summary>
        public string AuditCode { get; set; }

        /// <summary>
        /// 获取地区信息
        /// </summary>
        public string Region { get; set; }




        /// <summary>
        /// 订单状态
        /// </summary>
        public PetCareOrderStatusEnum OrderStatus { get; set; }
    }

    /// <summary>
    /// 修改宠物店铺
    /// </summary>
    public class AuditPetCareOrderDBRequest
    {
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
    /// 更新状态
    /// </summary>
    public class UpdatePetCareOrderStatusDBRequest
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public PetCareOrderStatusEnum OrderStatus { get; set; }
    }

    /// <summary>
    /// 获取宠物店铺列表
    /// </summary>
    public class GetPetCareOrderPagesByOrderNumberDBRequest
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        public List<string> OrderNumbers { get; set; }
    }


    /// <summary>
    /// 更新订单推送其他系统状态
    /// </summary>
    public class UpdatePetCareOrderPushStatusDBRequest
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// 合同编号
        /// </summary>
        public string ContractNumber { get; set; }

        /// <summary>
        /// 推送其他系统状态
        /// </summary>
        public int PushOtherSystemStatus { get; set; } = 0;
    }

}
