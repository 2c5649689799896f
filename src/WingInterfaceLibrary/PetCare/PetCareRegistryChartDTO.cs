using PetCareInterface.Enum;
using System;
using System.Collections.Generic;

namespace WingInterfaceLibrary.PetCare
{
    #region 挂号单模块
    /// <summary>
    /// Full registration record, holding the booking, payment totals, diagnosis and linked orders
    /// and visits. The collection properties start as empty instances, so a freshly built object
    /// never yields null for them. A serializer can still set them to null when the incoming data
    /// holds an explicit null. TotalAmount and PaiedAmount are both doubles, so a compare such as
    /// PaiedAmount &gt;= TotalAmount can fail by a tiny rounding difference. Time fields are
    /// non-nullable DateTime and read as DateTime.MinValue when never set.
    /// </summary>
    public class PetCareRegistryChartDTO
    {
        /// <summary>
        /// 挂号编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 组织编码
        /// </summary>
        public string OrganizationCode { get; set; }
        /// <summary>
        /// 挂号单号
        /// </summary>
        public string RegistryNumber { get; set; }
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
        /// 挂号医生
        /// </summary>
        public string RegistryDoctorCode { get; set; }
        /// <summary>
        /// 挂号备注
        /// </summary>
        public string RegistryRemark { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string RegistryChatRemark { get; set; }
        /// <summary>
        /// 接诊医生编号
        /// </summary>
        public string ConsultateDoctorCode { get; set; }
        /// <summary>
        /// 挂号状态
        /// </summary>
        public PetCareRegistryStatusEnum RegistryStatus { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        public PetCarePayStatusEnum RegistryPayStatus { get; set; }
        /// <summary>
        /// 总支付金额
        /// </summary>
        public double TotalAmount { get; set; }
        /// <summary>
        /// 已经支付金额
        /// </summary>
        public double PaiedAmount { get; set; }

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
        /// <summary>
        /// 会员名称
        /// </summary>
        public string MemberName { get; set; }
        /// <summary>
        /// 宠物名称
        /// </summary>
        public string PetName { get; set; }
        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrganizationName { get; set; }
        /// <summary>
        /// 接诊医师名称
        /// </summary>
        public string ConsultateDoctorName { get; set; }
        /// <summary>
        /// 订单信息列表
        /// </summary>
        public List<PetCareRegistryOrderDTO> OrderInfos { get; set; } = new();

        /// <summary>
        /// 初诊信息列表
        /// </summary>
        public List<PetCareRegistryVisitDTO> VisitInfos { get; set; } = new();
    }

    /// <summary>
    /// One diagnosed disease attached to a registration. UniquedCode tells apart entries in the
    /// list even when the same DiagnoseDiseaseCode appears twice.
    /// </summary>
    public class DiagnoseDiseaseDTO
    {
        /// <summary>
        /// Per-entry identifier within the diagnosis list, separate from the disease catalogue
        /// code.
        /// </summary>
        public string UniquedCode { get; set; }

        /// <summary>
        /// Disease catalogue code. Two entries may share it, so it does not identify an entry on
        /// its own.
        /// </summary>
        public string DiagnoseDiseaseCode { get; set; }

        /// <summary>
        /// Disease name shown with the entry.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// One file attached to a diagnosis. UniquedCode identifies the entry within the list.
    /// </summary>
    public class DiagnoseAttachmentDTO
    {
        /// <summary>
        /// Per-entry identifier within the attachment list.
        /// </summary>
        public string UniquedCode { get; set; }

        /// <summary>
        /// File name as shown to users.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// File size as a long, so it can hold sizes above 2 GiB. The unit is not fixed by this
        /// type.
        /// </summary>
        public long FileSize { get; set; }

        /// <summary>
        /// Location the attachment is fetched from.
        /// </summary>
        public string FileUrl { get; set; }
    }
    #endregion
}
