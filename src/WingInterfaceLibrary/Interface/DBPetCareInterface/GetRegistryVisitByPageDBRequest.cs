using PetCareInterface.Enum;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface;

/// <summary>
/// Paged filter for follow-up visits, optionally narrowed by visiting doctor and visit type.
/// </summary>
public class GetRegistryVisitByPageDBRequest : PetCarePagedDBRequest {
    public string VisitDoctorCode { get; set; }

    /// <summary>
    /// 回访类型
    /// </summary>
    public PetCareVisitTypeEnum? VisitType { get; set; }

    /// <summary>
    /// 查询区域 0：全部， 1：今日，2：明日，3：未处置，4：已逾期
    /// </summary>
    public int DateType { get; set; }
}
