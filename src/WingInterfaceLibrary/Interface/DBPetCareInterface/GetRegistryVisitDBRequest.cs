/*
 * Identifies a single visit by Code for GetRegistryVisitDBAsync.
 */
namespace WingInterfaceLibrary.Interface.DBPetCareInterface;
public class GetRegistryVisitDBRequest : BasePetCareDBRequest {
    public string Code { get; set; }
}
