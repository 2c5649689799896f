/*
 * Stores trial pools keyed by Code and the records taken from them. Records go through Create,
 * which stamps their times. Pools are written by an upsert that sets no times.
 */
using LiteDB;
using WingInterfaceLibrary.Interface.DBPetCareInterface;
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingPetCareService.DBService;

/// <summary>
/// Data access for trial pools and their withdrawal records.
/// </summary>
public class PetCareProbationaryPoolDBService : PetCareDBServiceBase, IPetCareProbationaryPoolDBService {
    public PetCareProbationaryPoolDBService(LiteDatabase db) : base(db) { }

    private ILiteCollection<PetCareProbationaryPoolRecordResult> Records => Db.GetCollection<PetCareProbationaryPoolRecordResult>();
    private ILiteCollection<PetCareProbationaryPoolResult> Pools => Db.GetCollection<PetCareProbationaryPoolResult>();

    /// <summary>
    /// Returns the Code that Create gives the new record.
    /// </summary>
    public Task<string> AddPetCareProbationaryPoolRecordDBAsync(AddPetCareProbationaryPoolRecordDBRequest request) =>
        Task.FromResult(Create(request.CopyTo(new PetCareProbationaryPoolRecordResult())));

    /// <summary>
    /// Keyword matches OrderNumber or OrganizationCode; rows are sorted newest first.
    /// </summary>
    public Task<PageResult<PetCareProbationaryPoolRecordResult>> GetPetCareProbationaryPoolRecordListDBAsync(GetPetCareProbationaryPoolRecordListDBRequest request) =>
        Task.FromResult(Page(Records.FindAll()
            .Where(x => HasKeyword(request.Keyword, x.OrderNumber, x.OrganizationCode))
            .OrderByDescending(x => x.CreateTime), request.PageIndex, request.PageSize));

    /// <summary>
    /// Updates the pool with this Code or creates one: under request.Code when it is given but
    /// unknown, and under a new GUID when it is empty. Only AssociatedCode and the two quota counts
    /// are set, and the pool's Code is returned.
    /// </summary>
    public Task<string> UpdatePetCareProbationaryPoolDBAsync(UpdatePetCareProbationaryPoolDBRequest request) {
        var pool = Find<PetCareProbationaryPoolResult>(request.Code)
            ?? new PetCareProbationaryPoolResult { Code = string.IsNullOrEmpty(request.Code) ? NewCode() : request.Code };
        pool.AssociatedCode = request.AssociatedCode;
        pool.AllocationQuotas = request.AllocationQuotas;
        pool.RemainingQuotas = request.RemainingQuotas;
        Pools.Upsert(pool);
        return Task.FromResult(pool.Code);
    }

    /// <summary>
    /// Not sorted, so rows come in the order the collection returns them.
    /// </summary>
    public Task<PageResult<PetCareProbationaryPoolResult>> GetPetCareProbationaryPoolListDBAsync(GetPetCareProbationaryPoolListDBRequest request) =>
        Task.FromResult(Page(Pools.FindAll().Where(x => HasKeyword(request.Keyword, x.AssociatedCode)), request.PageIndex, request.PageSize));

    /// <summary>
    /// Keeps pools whose AssociatedCode is in OrganizationCodes, and a keyword narrows them
    /// further. An empty code list gives no pools.
    /// </summary>
    public Task<IList<PetCareProbationaryPoolResult>> GetPetCareProbationaryPoolByOrganizationDBAsync(GetPetCareProbationaryPoolListByOrganizationDBRequest request) =>
        Task.FromResult<IList<PetCareProbationaryPoolResult>>(Pools.FindAll()
            .Where(x => request.OrganizationCodes.Contains(x.AssociatedCode) && HasKeyword(request.Keyword, x.AssociatedCode)).ToList());
}
