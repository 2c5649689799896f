/*
 * Storage contract for registry charts: create returns a string, and beside the full update,
 * remark and status each have their own narrower update, while the chart's amount is refreshed
 * through a separate request.
 */
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface;
public interface IPetCareRegistryChatDBService {
    Task<string> CreateRegistryChartDBAsync(CreateRegistryChartDBRequest request);
    Task<bool> UpdateRegistryChartDBAsync(UpdateRegistryChartDBRequest request);
    Task<PetCareRegistryChartDTO> GetRegistryChartDBAsync(GetRegistryChartDBRequest request);
    Task<PageResult<PetCareRegistryChartDTO>> GetRegistryChartByPageDBAsync(GetRegistryChartByPageDBRequest request);
    Task<bool> RemoveRegistryChartDBAsync(RemoveRegistryChartDBRequest request);
    Task<bool> UpdateRegistryChartRemarkDBAsync(UpdateRegistryChartRemarkDBRequest request);
    /// <summary>
    /// Status is set through its own request type, apart from the full chart update.
    /// </summary>
    Task<bool> UpdateRegistryChartStatusDBAsync(UpdateRegistryChartStatusDBRequest request);
    Task<bool> RefreshRegistryChatAmountDBAsync(RefreshRegistryChatAmountDBRequest request);
}
