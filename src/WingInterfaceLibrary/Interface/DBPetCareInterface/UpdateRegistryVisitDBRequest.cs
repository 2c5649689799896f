using WingInterfaceLibrary.PetCare;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface;
/// <summary>
/// Carries the follow-up visit to overwrite, identified through the data it holds.
/// </summary>
public class UpdateRegistryVisitDBRequest : BasePetCareDBRequest {
    public PetCareRegistryVisitDTO Data { get; set; }
}
