using System;
using System.Collections.Generic;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 新增宠物店铺
    /// </summary>
    public class AddPetCareOrganizationDBRequest
    {
        /// <summary>
        /// 用户令牌
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 负责人
        /// </summary>
        public string Director { get; set; }
        /// <summary>
        /// 地区编码
        /// </summary>
        public string RegionCode { get; set; }
        /// <summary>
        /// 地区编码(省)
        /// </summary>
        public string RootRegionCode { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 归属人
        /// </summary>
        public string BelongPersonCode { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string AdminCode { get; set; }
    }

    /// <summary>
    /// 获取宠物店铺列表
    /// </summary>
    public class GetGetPetCareOrganizationPagesDBRequest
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
        /// 操作人
        /// </summary>
        public string AdminCode { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get; set; } = 1;
        /// <summary>
        /// 每页大小
        /// </summary>
        public int PageSize { get; set; } = 10;
        /// <summary>
        /// 店铺状态
        /// </summary>
        public int State { get; set; } = -1;
    }
    /// <summary>
    /// 获取宠物店铺列表
    /// </summary>
    public class GetOrganizationByBaseCodesDBRequest
    {
        /// <summary>
        /// 店铺标识集合
        /// </summary>
        public List<string> BaseCodes { get; set; }
    }

    /// <summary>
    /// 获取宠物店铺列表
    /// </summary>
    public class GetGetPetCareOrganizationPagesByCodesDBRequest
    {
        /// <summary>
        /// 用户令牌
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public List<string> Codes { get; set; }
    }

    /// <summary>
    /// 获取宠物店铺详情
    /// </summary>
    public class GetPetCareOrganizationDBRequest
    {
        /// <summary>
        /// 用户令牌
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// 修改宠物店铺
    /// </summary>
    public class UpdatePetCareOrganizationDBRequest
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
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 负责人
        /// </summary>
        public string Director { get; set; }
        /// <summary>
        /// 地区编码
        /// </summary>
        public string RegionCode { get; set; }
        /// <summary>
        /// 地区编码(省)
        /// </summary>
        public string RootRegionCode { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 归属人
        /// </summary>
        public string BelongPersonCode { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string AdminCode { get; set; }
    }

    /// <summary>
    /// 新增宠物店铺
    /// </summary>
    public class SetPetCareOrganizationSuperUserDBRequest
    {
        /// <summary>
        /// 用户令牌
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 超管人编号
        /// </summary>
        public string SuperUserCode { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string AdminCode { get; set; }
    }

    /// <summary>
    /// 更新所有套餐赠送项
    /// </summary>
    public class UpdatePetCareOrganizationPackageRecordListDBRequest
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
        /// 套餐信息
        /// </summary>
        public List<PetCareOrganizationPackageRecordResult> PackageRecordList { get; set; }
        /// <summary>
        /// 付款完成时间
        /// </summary>
        public DateTime PaymentCompletionDate { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string AdminCode { get; set; }
    }

    /// <summary>
    /// 订单付款完成
    /// </summary>
    public class PetCareOrderPaymentCompletedDBRequest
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
        /// Order number whose payment completed. It travels with the same Code, package list and
        /// completion time that UpdatePetCareOrganizationPackageRecordListDBRequest carries, so
        /// this request both marks the order paid and replaces the shop's package records in one
        /// call. The record list is the order's package content, and PaymentCompletionDate is the
        /// moment the payment finished, not when the request is sent. A caller that only needs to
        /// refresh the packages without an order should use the other request.
        /// </summary>
        public string OrderNumber { get; set; }
        /// <summary>
        /// 套餐信息
        /// </summary>
        public List<PetCareOrganizationPackageRecordResult> PackageRecordList { get; set; }
        /// <summary>
        /// 付款完成时间
        /// </summary>
        public DateTime PaymentCompletionDate { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string AdminCode { get; set; }
    }
}
