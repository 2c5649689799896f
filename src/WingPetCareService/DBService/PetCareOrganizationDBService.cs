/*
 * Stores clinic organizations and reads them by request.Code through FindById. A new organization
 * is inserted directly rather than through Create: it gets two fresh GUID codes, CreateTime and
 * empty package lists, and nothing here sets its UpdateTime. Later changes go through Update with
 * CopyTo onto the stored record.
 */
using LiteDB;
using WingInterfaceLibrary.Interface.DBPetCareInterface;
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingPetCareService.DBService;

/// <summary>
/// Data access for clinic organizations, stored by PetCareOrganizationCode.
/// </summary>
public class PetCareOrganizationDBService : PetCareDBServiceBase, IPetCareOrganizationDBService {
    public PetCareOrganizationDBService(LiteDatabase db) : base(db) { }

    private ILiteCollection<PetCareOrganizationResult> Organizations => Db.GetCollection<PetCareOrganizationResult>();

    public Task<string> AddPetCareOrganizationDBAsync(AddPetCareOrganizationDBRequest request) {
        var organization = request.CopyTo(new PetCareOrganizationResult {
            PetCareOrganizationCode = NewCode(),
            BaseOrganizationCode = NewCode(),
            CreateTime = DateTime.Now,
            PackageRecordList = new List<PetCareOrganizationPackageRecordResult>(),
            PackageList = new List<PetCareOrganizationPackage>()
        });
        Organizations.Insert(organization);
        return Task.FromResult(organization.PetCareOrganizationCode);
    }

    /// <summary>
    /// State -1 keeps every organization; any other value keeps only those whose
    /// PetCareOrganizationStatus equals it, so State 1 keeps status 1. Keyword matches Name,
    /// Director or Phone.
    /// </summary>
    public Task<PageResult<PetCareOrganizationResult>> GetPetCareOrganizationPagesDBAsync(GetGetPetCareOrganizationPagesDBRequest request) =>
        Task.FromResult(Page(Organizations.FindAll()
            .Where(x => HasKeyword(request.Keyword, x.Name, x.Director, x.Phone)
                && (request.State == -1 || x.PetCareOrganizationStatus == request.State))
            .OrderByDescending(x => x.CreateTime), request.PageIndex, request.PageSize));

    /// <summary>
    /// Unpaged full scan matching on BaseOrganizationCode, while the next method matches on
    /// PetCareOrganizationCode. An empty code list gives an empty result.
    /// </summary>
    public Task<IList<PetCareOrganizationResult>> GetOrganizationByBaseCodesDBAsync(GetOrganizationByBaseCodesDBRequest request) =>
        Task.FromResult<IList<PetCareOrganizationResult>>(Organizations.FindAll().Where(x => request.BaseCodes.Contains(x.BaseOrganizationCode)).ToList());

    public Task<IList<PetCareOrganizationResult>> GetPetCareOrganizationPagesByCodesDBAsync(GetGetPetCareOrganizationPagesByCodesDBRequest request) =>
        Task.FromResult<IList<PetCareOrganizationResult>>(Organizations.FindAll().Where(x => request.Codes.Contains(x.PetCareOrganizationCode)).ToList());

    /// <summary>
    /// Null when Code is empty or unknown; names are not filled here.
    /// </summary>
    public Task<PetCareOrganizationResult> GetPetCareOrganizationDetailDBAsync(GetPetCareOrganizationDBRequest request) =>
        Task.FromResult(Find<PetCareOrganizationResult>(request.Code));

    public Task<bool> UpdatePetCareOrganizationDBAsync(UpdatePetCareOrganizationDBRequest request) =>
        Task.FromResult(Update(Find<PetCareOrganizationResult>(request.Code), x => request.CopyTo(x)));

    /// <summary>
    /// Changes only SuperUserCode; false when the organization is not found.
    /// </summary>
    public Task<bool> SetPetCareOrganizationSuperUserDBAsync(SetPetCareOrganizationSuperUserDBRequest request) =>
        Task.FromResult(Update(Find<PetCareOrganizationResult>(request.Code), x => x.SuperUserCode = request.SuperUserCode));
}
