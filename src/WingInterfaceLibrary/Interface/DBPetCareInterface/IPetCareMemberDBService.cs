/*
 * Declares asynchronous storage operations for members and for their pets. Creates return a
 * string, updates and deletes a bool, single lookups a DTO and page queries a PageResult. Member
 * numbers and medical numbers each come as a pair of calls, one reading the last value and one
 * generating a new one, both taking only a BasePetCareDBRequest.
 */
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface;

public interface IPetCareMemberDBService {
    Task<string> CreatePetCareMemberDBAsync(CreatePetCareMemberDBRequest request);
    Task<string> GetLastMemberDBAsync(BasePetCareDBRequest request);
    Task<string> GenerateMemberDBAsync(BasePetCareDBRequest request);
    Task<PetCareMemberDTO> GetPetCareMemberInfoDBAsync(GetPetCareMemberDBRequest request);
    /// <summary>
    /// Base info and amount info share UpdatePetCareMemberDBRequest but go through separate calls.
    /// </summary>
    Task<bool> UpdatePetCareMemberBaseInfoDBAsync(UpdatePetCareMemberDBRequest request);
    Task<bool> UpdatePetCareMemberAmountInfoDBAsync(UpdatePetCareMemberDBRequest request);
    Task<bool> DeletePetCareMemberInfoDBAsync(DeletePetCareMemberDBRequest request);

    Task<PageResult<PetCareMemberDTO>> GetPetCareMemberInfoPageDBAsync(GetPetCareMemberPageDBRequest request);

    Task<PageResult<PetCarePetInfoDTO>> GetPetCarePetInfoPageDBAsync(GetPetCarePetPageDBRequest request);
    Task<string> CreatePetCarePetInfoDBAsync(CreatePetCarePetDBRequest request);
    /// <summary>
    /// Medical numbers come back as a MedicalNumberResult, not a plain string.
    /// </summary>
    Task<MedicalNumberResult> GetLastMedicalNumberDBAsync(BasePetCareDBRequest request);
    Task<MedicalNumberResult> GenerateMedicalNumberDBAsync(BasePetCareDBRequest request);
    Task<bool> UpdatePetCarePetInfoDBAsync(UpdatePetCarePetDBRequest request);
    Task<PetCarePetInfoDTO> GetPetCarePetInfoDBAsync(GetPetCarePetDBRequest request);
    Task<bool> DeletePetCarePetInfoDBAsync(DeletePetCarePetDBRequest request);
}
