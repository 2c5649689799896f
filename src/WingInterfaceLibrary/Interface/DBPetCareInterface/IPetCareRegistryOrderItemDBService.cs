/*
 * Storage contract for registry order items. Page queries filter with
 * GetRegistryOrderItemByPageDBRequest, while unpaged lists use the chart and order codes of
 * GetRegistryOrderItemInfosDBRequest.
 */
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface;
public interface IPetCareRegistryOrderItemDBService {
    Task<string> CreateRegistryOrderItemDBAsync(CreateRegistryOrderItemDBRequest request);
    Task<bool> UpdateRegistryOrderItemDBAsync(UpdateRegistryOrderItemDBRequest request);
    Task<PetCareRegistryOrderItemDTO> GetRegistryOrderItemDBAsync(GetRegistryOrderItemDBRequest request);
    Task<PageResult<PetCareRegistryOrderItemDTO>> GetRegistryOrderItemByPageDBAsync(GetRegistryOrderItemByPageDBRequest request);
    /// <summary>
    /// Removal takes a Code together with a Remark giving the reason.
    /// </summary>
    Task<bool> RemoveRegistryOrderItemDBAsync(RemoveRegistryOrderItemDBRequest request);
    Task<List<PetCareRegistryOrderItemDTO>> GetRegistryOrderItemInfosDBAsync(GetRegistryOrderItemInfosDBRequest request);
}
