using PetCareInterface.Enum;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface;

/// <summary>
/// Paged filter for prescription items. Each nullable or string filter here is meant to narrow the
/// page only when it is set; ProcessStatus 0 means not yet processed.
/// </summary>
public class GetRegistryOrderItemByPageDBRequest : PetCarePagedDBRequest {
    /// <summary>
    /// 医嘱类型
    /// </summary>
    public PetCareRegistryOrderTypeEnum? RegistryOrderType { get; set; }

    /// <summary>
    /// 医嘱医生
    /// </summary>
    public string OrderDoctorCode { get; set; }

    /// <summary>
    /// 类目Code
    /// </summary>
    public string TypeCode { get; set; }

    /// <summary>
    /// 处理状态 0：未处理
    /// </summary>
    public int? ProcessStatus { get; set; }
}
