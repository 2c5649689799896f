/*
 * Stores pet owners and their pets in two LiteDB collections through the base helpers. Creates go
 * through Create, which keeps a caller-set Code or assigns a new one and stamps the times. Updates
 * go through Update, which returns false when the Code matches nothing. Member numbers and medical
 * record numbers are derived from the newest stored record by NextNumber; generating one stores
 * nothing, so two calls before a create return the same value. Page queries filter and sort in
 * memory and let Page fill the names on each returned row.
 */
using LiteDB;
using WingInterfaceLibrary.Interface.DBPetCareInterface;
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingPetCareService.DBService;

/// <summary>
/// Data access for pet owners and their pets. A member's Code is its member number.
/// </summary>
public class PetCareMemberDBService : PetCareDBServiceBase, IPetCareMemberDBService {
    public PetCareMemberDBService(LiteDatabase db) : base(db) { }

    private ILiteCollection<PetCareMemberDTO> Members => Db.GetCollection<PetCareMemberDTO>();
    private ILiteCollection<PetCarePetInfoDTO> Pets => Db.GetCollection<PetCarePetInfoDTO>();

    public Task<string> CreatePetCareMemberDBAsync(CreatePetCareMemberDBRequest request) =>
        Task.FromResult(Create(request.Data));

    /// <summary>
    /// The newest member by CreateTime, with ties broken by the larger Code; an empty string when
    /// there are none, which NextNumber turns into "000001".
    /// </summary>
    public Task<string> GetLastMemberDBAsync(BasePetCareDBRequest request) =>
        Task.FromResult(Members.FindAll().OrderByDescending(x => x.CreateTime).ThenByDescending(x => x.Code).FirstOrDefault()?.Code ?? "");

    /// <summary>
    /// Increments the trailing digits at the same width: "M000123" gives "M000124", and "999" gives
    /// "1000" because padding never shortens the number.
    /// </summary>
    public async Task<string> GenerateMemberDBAsync(BasePetCareDBRequest request) => NextNumber(await GetLastMemberDBAsync(request));

    public Task<PetCareMemberDTO> GetPetCareMemberInfoDBAsync(GetPetCareMemberDBRequest request) =>
        Task.FromResult(Find<PetCareMemberDTO>(request.Code));

    /// <summary>
    /// Copies only Name, Phone, Source and Remark, so the balance fields written by the amount
    /// update below are kept as stored.
    /// </summary>
    public Task<bool> UpdatePetCareMemberBaseInfoDBAsync(UpdatePetCareMemberDBRequest request) =>
        Task.FromResult(Update(Find<PetCareMemberDTO>(request.Data.Code), x => {
            x.Name = request.Data.Name;
            x.Phone = request.Data.Phone;
            x.Source = request.Data.Source;
            x.Remark = request.Data.Remark;
        }));

    public Task<bool> UpdatePetCareMemberAmountInfoDBAsync(UpdatePetCareMemberDBRequest request) =>
        Task.FromResult(Update(Find<PetCareMemberDTO>(request.Data.Code), x => {
            x.Balance = request.Data.Balance;
            x.Deposit = request.Data.Deposit;
            x.AccumulatedConsumption = request.Data.AccumulatedConsumption;
            x.LastConsumptionTime = request.Data.LastConsumptionTime;
        }));

    /// <summary>
    /// Deletes outright rather than through Remove, so no copy goes to the removed-records
    /// collection and the member's pets are left in place.
    /// </summary>
    public Task<bool> DeletePetCareMemberInfoDBAsync(DeletePetCareMemberDBRequest request) =>
        Task.FromResult(!string.IsNullOrEmpty(request.Code) && Members.Delete(request.Code));

    public Task<PageResult<PetCareMemberDTO>> GetPetCareMemberInfoPageDBAsync(GetPetCareMemberPageDBRequest request) =>
        Task.FromResult(Page(Members.FindAll()
            .Where(x => HasKeyword(request.Keyword, x.Code, x.Name, x.Phone) && InRange(x.CreateTime, request.StartDate, request.EndDate))
            .OrderByDescending(x => x.CreateTime), request.PageIndex, request.PageSize));

    public Task<PageResult<PetCarePetInfoDTO>> GetPetCarePetInfoPageDBAsync(GetPetCarePetPageDBRequest request) =>
        Task.FromResult(Page(Pets.FindAll()
            .Where(x => (string.IsNullOrEmpty(request.MemberCode) || x.MemberCode == request.MemberCode)
                && HasKeyword(request.Keyword, x.Name, x.MedicalNumber) && InRange(x.CreateTime, request.StartDate, request.EndDate))
            .OrderByDescending(x => x.CreateTime), request.PageIndex, request.PageSize));

    public Task<string> CreatePetCarePetInfoDBAsync(CreatePetCarePetDBRequest request) =>
        Task.FromResult(Create(request.Data));

    public Task<MedicalNumberResult> GetLastMedicalNumberDBAsync(BasePetCareDBRequest request) {
        var last = Pets.FindAll().OrderByDescending(x => x.CreateTime).ThenByDescending(x => x.MedicalNumber).FirstOrDefault();
        return Task.FromResult(new MedicalNumberResult {
            MedicalNumber = last?.MedicalNumber ?? "",
            MedicalRecordNumberPrefix = last?.MedicalRecordNumberPrefix ?? "",
            MedicalRecordNumberSurfix = last?.MedicalRecordNumberSurfix ?? ""
        });
    }

    /// <summary>
    /// Keeps the prefix and increments the suffix: prefix "BL" with suffix "0041" gives "BL0042".
    /// With no pets both are empty, so the result is "000001".
    /// </summary>
    public async Task<MedicalNumberResult> GenerateMedicalNumberDBAsync(BasePetCareDBRequest request) {
        var last = await GetLastMedicalNumberDBAsync(request);
        var suffix = NextNumber(last.MedicalRecordNumberSurfix);
        return new MedicalNumberResult {
            MedicalNumber = last.MedicalRecordNumberPrefix + suffix,
            MedicalRecordNumberPrefix = last.MedicalRecordNumberPrefix,
            MedicalRecordNumberSurfix = suffix
        };
    }

    /// <summary>
    /// Stores request.Data as the whole pet, carrying over only the stored CreateTime; false when
    /// the Code matches no pet.
    /// </summary>
    public Task<bool> UpdatePetCarePetInfoDBAsync(UpdatePetCarePetDBRequest request) {
        var pet = Find<PetCarePetInfoDTO>(request.Data.Code);
        return Task.FromResult(pet != null && Update(request.Data, x => x.CreateTime = pet.CreateTime));
    }

    public Task<PetCarePetInfoDTO> GetPetCarePetInfoDBAsync(GetPetCarePetDBRequest request) =>
        Task.FromResult(Find<PetCarePetInfoDTO>(request.Code));

    public Task<bool> DeletePetCarePetInfoDBAsync(DeletePetCarePetDBRequest request) =>
        Task.FromResult(!string.IsNullOrEmpty(request.Code) && Pets.Delete(request.Code));
}
