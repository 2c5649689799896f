/*
 * Storage contract for probationary pools and their records: records are added and paged, while
 * pools are updated, paged, or listed for one organization.
 */
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface;

public interface IPetCareProbationaryPoolDBService
{
    Task<string> AddPetCareProbationaryPoolRecordDBAsync(AddPetCareProbationaryPoolRecordDBRequest request);
    Task<PageResult<PetCareProbationaryPoolRecordResult>> GetPetCareProbationaryPoolRecordListDBAsync(GetPetCareProbationaryPoolRecordListDBRequest request);

    /// <summary>
    /// The pool update returns a string, not a bool.
    /// </summary>
    Task<string> UpdatePetCareProbationaryPoolDBAsync(UpdatePetCareProbationaryPoolDBRequest request);

    Task<PageResult<PetCareProbationaryPoolResult>> GetPetCareProbationaryPoolListDBAsync(GetPetCareProbationaryPoolListDBRequest request);
    Task<IList<PetCareProbationaryPoolResult>> GetPetCareProbationaryPoolByOrganizationDBAsync(GetPetCareProbationaryPoolListByOrganizationDBRequest request);
}
