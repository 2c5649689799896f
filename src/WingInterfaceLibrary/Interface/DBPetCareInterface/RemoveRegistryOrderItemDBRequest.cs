namespace WingInterfaceLibrary.Interface.DBPetCareInterface;

/// <summary>
/// Removes one prescription item by its Code. Remark carries the reason for deletion so it can be
/// kept with the removed record.
/// </summary>
public class RemoveRegistryOrderItemDBRequest : BasePetCareDBRequest {
    /// <summary>
    /// 处方编码
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 删除原因
    /// </summary>
    public string Remark { get; set; }
}
