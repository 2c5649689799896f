/*
 * Storage contract for registry visits, whose create and update both carry a whole
 * PetCareRegistryVisitDTO as Data.
 */
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface;
public interface IPetCareRegistryVisitDBService {
    Task<string> CreateRegistryVisitDBAsync(CreateRegistryVisitDBRequest request);
    Task<bool> UpdateRegistryVisitDBAsync(UpdateRegistryVisitDBRequest request);
    Task<PetCareRegistryVisitDTO> GetRegistryVisitDBAsync(GetRegistryVisitDBRequest request);
    /// <summary>
    /// Paging filters by doctor code, an optional VisitType and an integer DateType window.
    /// </summary>
    Task<PageResult<PetCareRegistryVisitDTO>> GetRegistryVisitByPageDBAsync(GetRegistryVisitByPageDBRequest request);
    Task<bool> RemoveRegistryVisitDBAsync(RemoveRegistryVisitDBRequest request);
    Task<List<PetCareRegistryVisitDTO>> GetRegistryVisitInfosDBAsync(GetRegistryVisitInfosDBRequest request);
}
