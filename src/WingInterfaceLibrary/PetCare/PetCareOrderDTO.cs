using System;
using System.Collections.Generic;
using PetCareInterface.Enum;
using WingInterfaceLibrary.PetCare;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 宠物派单详情
    /// </summary>
    public class PetCareOrderDTO
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDelete { get; set; } = false;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; } = DateTime.UtcNow;
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; } = DateTime.UtcNow;

        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNumber { get; set; }
        /// <summary>
        /// 合同编号
        /// </summary>
        public string ContractNumber { get; set; }
        /// <summary>
        /// 蓝鲸编号
        /// </summary>
        public string CustomerCode { get; set; }
        /// <summary>
        /// 蓝鲸姓名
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
        /// 备注
        /// </summary>
        public string Remark { get; set; }


        /// <summary>
        /// 归属人
        /// </summary>
        public string BelongPersonCode { get; set; }
        /// <summary>
        /// 归属人
        /// </summary>
        public string BelongPersonName { get; set; }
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
        /// 申请人
        /// </summary>
        public string ApplicantCode { get; set; }
        /// <summary>
        /// 申请人
        /// </summary>
        public string ApplicantName { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string AuditCode { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string AuditName { get; set; }
        /// <summary>
        /// 代理商编号
        /// </summary>
        public string DistributorsCode { get; set; }
        /// <summary>
        /// 代理商名称
        /// </summary>
        public string DistributorsName { get; set; }

        /// <summary>
        /// 支付二维码
        /// </summary>
        public string PayCodeUrl { get; set; }
        /// <summary>
        /// 支付订单编号
        /// </summary>
        public string PayOrderNo { get; set; }
        /// <summary>
        /// 推送其他系统状态
        /// </summary>
        public int PushOtherSystemStatus { get; set; } = 0;
    }

    /// <summary>
    /// Minimal distributor view holding only an identifier and a display name. It matches the
    /// DistributorsCode and DistributorsName pair carried on orders.
    /// </summary>
    public class DistributorDTO
    {
        /// <summary>
        /// Distributor identifier, the same value that orders store in DistributorsCode.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Distributor display name, stored on orders as DistributorsName.
        /// </summary>
        public string Name { get; set; }


    }
}
