using PetCareInterface.Enum;
using System;
using System.Collections.Generic;

namespace WingInterfaceLibrary.PetCare
{
    #region 挂号单模块
    /// <summary>
    /// 新增挂号单
    /// </summary>
    public class CreateRegistryChartRequest : BasePetCareRequest
    {
        /// <summary>
        /// 会员编码
        /// </summary>
        public string MemberCode { get; set; }
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string PetCode { get; set; }
        /// <summary>
        /// 挂号类型
        /// </summary>
        public PetCareRegistryTypeEnum RegistryType { get; set; }
        /// <summary>
        /// 项目标题
        /// </summary>
        public string RegistryItemCode { get; set; }
        /// <summary>
        /// 项目金额
        /// </summary>
        public double RegistryPrice { get; set; }
        /// <summary>
        /// 挂号时间
        /// </summary>
        public DateTime RegistryTime { get; set; }
        /// <summary>
        /// 挂号备注
        /// </summary>
        public string RegistryRemark { get; set; }
        /// <summary>
        /// 接诊医生编号
        /// </summary>
        public string ConsultateDoctorCode { get; set; }
    }

    /// <summary>
    /// 更新挂号单
    /// </summary>
    public class UpdateRegistryChartRequest : BasePetCareRequest
    {
        /// <summary>
        /// 挂号单编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 会员编码
        /// </summary>
        public string MemberCode { get; set; }
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string PetCode { get; set; }
        /// <summary>
        /// 挂号类型
        /// </summary>
        public PetCareRegistryTypeEnum RegistryType { get; set; }
        /// <summary>
        /// 项目标题
        /// </summary>
        public string RegistryItemCode { get; set; }
        /// <summary>
        /// 接诊医生编号
        /// </summary>
        public string ConsultateDoctorCode { get; set; }
        /// <summary>
        /// 病症描述
        /// </summary>
        public string ConditionDesc { get; set; }
        /// <summary>
        /// 既往病史描述
        /// </summary>
        public string PastMedicalHistoryDesc { get; set; }
        /// <summary>
        /// 分析结果
        /// </summary>
        public string AnalysisResult { get; set; }
        /// <summary>
        /// 治疗方案
        /// </summary>
        public string TreatmentPlan { get; set; }
        /// <summary>
        /// 诊断附件备注
        /// </summary>
        public string DiagnoseAttachmentRemark { get; set; }

        /// <summary>
        /// 物理检查记录
        /// </summary>
        public Dictionary<string, string> PhysicalExamInfos { get; set; } = new Dictionary<string, string>();
        /// <summary>
        /// 处方诊疗
        /// </summary>
        public string PrescribedCare { get; set; }
        /// <summary>
        /// 诊断疾病列表
        /// </summary>
        public List<DiagnoseDiseaseDTO> DiagnoseDiseaseInfos { get; set; } = new List<DiagnoseDiseaseDTO>();
        /// <summary>
        /// 诊断附件列表
        /// </summary>
        public List<DiagnoseAttachmentDTO> DiagnoseAttachmentInfos { get; set; } = new List<DiagnoseAttachmentDTO>();
    }

    /// <summary>
    /// 获取挂号单
    /// </summary>
    public class GetRegistryChartRequest : BasePetCareRequest
    {
        /// <summary>
        /// 挂号单编码
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// 获取挂号单
    /// </summary>
    public class GetRegistryChartByPageRequest : PetCarePagedRequest
    {
        /// <summary>
        /// 挂号类型
        /// </summary>
        public PetCareRegistryTypeEnum? RegistryType { get; set; }
        /// <summary>
        /// 挂号状态
        /// </summary>
        public PetCareRegistryStatusEnum? RegistryStatus { get; set; }
        /// <summary>
        /// 接诊医生编号
        /// </summary>
        public string ConsultateDoctorCode { get; set; }
        /// <summary>
        /// 查询日期类型 0:全部 1:今天 2:7天 3:1个月 4:3个月 5:1年
        /// </summary>
        public int DateType { get; set; }
    }

    /// <summary>
    /// 获取挂号单
    /// </summary>
    public class GetMemberRegistryChartByPageRequest : PetCarePagedRequest
    {
        /// <summary>
        /// 会员编码
        /// </summary>
        public string MemberCode { get; set; }
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string PetCode { get; set; }
    }

    /// <summary>
    /// 获取挂号单
    /// </summary>
    public class RemoveRegistryChartRequest : BasePetCareRequest
    {
        /// <summary>
        /// 挂号单编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 作废备注
        /// </summary>
        public string Remark { get; set; }
    }

    /// <summary>
    /// 获取挂号单
    /// </summary>
    public class UpdateRegistryChartRemarkRequest : BasePetCareRequest
    {
        /// <summary>
        /// 挂号单编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string RegistryChatRemark { get; set; }
    }
    #endregion
}
