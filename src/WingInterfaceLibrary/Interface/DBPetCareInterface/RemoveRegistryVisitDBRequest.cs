namespace WingInterfaceLibrary.Interface.DBPetCareInterface;

/// <summary>
/// Voids one follow-up visit by Code; Remark holds the reason it was voided.
/// </summary>
public class RemoveRegistryVisitDBRequest : BasePetCareDBRequest {
    /// <summary>
    /// 回访编号
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 作废原因
    /// </summary>
    public string Remark { get; set; }
}
