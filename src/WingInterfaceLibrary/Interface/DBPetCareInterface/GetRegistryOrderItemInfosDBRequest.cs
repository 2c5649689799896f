/*
 * Filter for GetRegistryOrderItemInfosDBAsync, which returns an unpaged list of order items
 * selected by chart code and order code.
 */
namespace WingInterfaceLibrary.Interface.DBPetCareInterface;

public class GetRegistryOrderItemInfosDBRequest : BasePetCareDBRequest {
    /// <summary>
    /// 病历编码
    /// </summary>
    public string RegistryChartCode { get; set; }

    /// <summary>
    /// 处方编码
    /// </summary>
    public string RegistryOrderCode { get; set; }
}
