/*
 * Storage contract for registry orders: create, update, fetch one, page, remove, list by a filter
 * request, and refresh an order's amount.
 */
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface;
public interface IPetCareRegistryOrderDBService {
    Task<string> CreateRegistryOrderDBAsync(CreateRegistryOrderDBRequest request);
    Task<bool> UpdateRegistryOrderDBAsync(UpdateRegistryOrderDBRequest request);
    Task<PetCareRegistryOrderDTO> GetRegistryOrderDBAsync(GetRegistryOrderDBRequest request);
    Task<PageResult<PetCareRegistryOrderDTO>> GetRegistryOrderByPageDBAsync(GetRegistryOrderByPageDBRequest request);
    Task<bool> RemoveRegistryOrderDBAsync(RemoveRegistryOrderDBRequest request);
    /// <summary>
    /// Returns an unpaged List, unlike the PageResult of GetRegistryOrderByPageDBAsync.
    /// </summary>
    Task<List<PetCareRegistryOrderDTO>> GetRegistryOrderInfosDBAsync(GetRegistryOrderInfosDBRequest request);
    Task<bool> RefreshRegistryOrderAmountDBAsync(RefreshRegistryOrderAmountDBRequest request);
}
