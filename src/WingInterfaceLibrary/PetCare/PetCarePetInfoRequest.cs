using PetCareInterface.Enum;
using System;
using WingInterfaceLibrary.Enum;

namespace WingInterfaceLibrary.PetCare
{
    #region 宠物模块
    /// <summary>
    /// 获取宠物
    /// </summary>
    public class GetPetCarePetPageRequest : PetCarePagedRequest
    {
        /// <summary>
        /// 会员编码
        /// </summary>
        public string MemberCode { get; set; }
    }

    /// <summary>
    /// 新增宠物
    /// </summary>
    public class CreatePetCarePetRequest : BasePetCareRequest
    {
        /// <summary>
        /// 会员编码
        /// </summary>
        public string MemberCode { get; set; }
        /// <summary>
        /// 病历号
        /// </summary>
        public string MedicalNumber { get; set; }
        /// <summary>
        /// 病历号前缀
        /// </summary>
        public string MedicalRecordNumberPrefix { get; set; }
        /// <summary>
        /// 病历号后缀
        /// </summary>
        public string MedicalRecordNumberSurfix { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public AnimalGenderEnum Gender { get; set; }
        /// <summary>
        /// 绝育类型
        /// </summary>
        public SterilizationStatusEnum SterilizationStatus { get; set; }
        /// <summary>
        /// 类别
        /// </summary>
        public string Category { get; set; }
        /// <summary>
        /// 品种
        /// </summary>
        public string Breed { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime Birthday { get; set; }
        /// <summary>
        /// 体重
        /// </summary>
        public string Weight { get; set; }
        /// <summary>
        /// 毛色
        /// </summary>
        public string HairColor { get; set; }
        /// <summary>
        /// 免疫状态
        /// </summary>
        public VaccineStatusEnum VaccineStatus { get; set; }
        /// <summary>
        /// 驱虫情况
        /// </summary>
        public DewormingStatusEnum DewormingStatus { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 宠物头像
        /// </summary>
        public string HeadImage { get; set; }
    }

    /// <summary>
    /// 修改宠物
    /// </summary>
    public class UpdatePetCarePetRequest : CreatePetCarePetRequest
    {
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// 获取宠物
    /// </summary>
    public class GetPetCarePetRequest : BasePetCareRequest
    {
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// 删除宠物
    /// </summary>
    public class DeletePetCarePetRequest : BasePetCareRequest
    {
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string Code { get; set; }
    }

    #endregion
}
