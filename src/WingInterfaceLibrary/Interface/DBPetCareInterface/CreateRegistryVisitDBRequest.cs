/*
 * Carries one PetCareRegistryVisitDTO as Data into CreateRegistryVisitDBAsync.
 */
using WingInterfaceLibrary.PetCare;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface;

public class CreateRegistryVisitDBRequest : BasePetCareDBRequest {
    public PetCareRegistryVisitDTO Data { get; set; }
}
