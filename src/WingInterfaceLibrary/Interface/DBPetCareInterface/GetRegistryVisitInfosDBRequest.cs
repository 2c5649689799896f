/*
 * Passes a chart code to GetRegistryVisitInfosDBAsync, which returns a list.
 */
namespace WingInterfaceLibrary.Interface.DBPetCareInterface;

public class GetRegistryVisitInfosDBRequest : BasePetCareDBRequest {
    public string RegistryChartCode { get; set; }
}
