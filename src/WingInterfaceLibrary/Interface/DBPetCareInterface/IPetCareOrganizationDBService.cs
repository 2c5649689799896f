/*
 * Storage contract for pet care organizations: add, update, detail and paged lookup, two unpaged
 * list lookups, and a call that sets an organization's super user.
 */
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface;

public interface IPetCareOrganizationDBService
{
    Task<string> AddPetCareOrganizationDBAsync(AddPetCareOrganizationDBRequest request);
    Task<PageResult<PetCareOrganizationResult>> GetPetCareOrganizationPagesDBAsync(GetGetPetCareOrganizationPagesDBRequest request);
    /// <summary>
    /// Both list calls return an unpaged IList; the first filters by base codes, the second by
    /// codes.
    /// </summary>
    Task<IList<PetCareOrganizationResult>> GetOrganizationByBaseCodesDBAsync(GetOrganizationByBaseCodesDBRequest request);
    Task<IList<PetCareOrganizationResult>> GetPetCareOrganizationPagesByCodesDBAsync(GetGetPetCareOrganizationPagesByCodesDBRequest request);
    Task<PetCareOrganizationResult> GetPetCareOrganizationDetailDBAsync(GetPetCareOrganizationDBRequest request);
    Task<bool> UpdatePetCareOrganizationDBAsync(UpdatePetCareOrganizationDBRequest request);
    Task<bool> SetPetCareOrganizationSuperUserDBAsync(SetPetCareOrganizationSuperUserDBRequest request);
}
