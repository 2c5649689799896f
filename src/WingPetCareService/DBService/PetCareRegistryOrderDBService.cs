/*
 * Stores and reads prescription records in a LiteDB collection, and each method returns its
 * synchronous result as an already completed Task. Create, get, remove and the refresh use helpers
 * the class inherits along with Db. Update, paging and the per-chart list use the typed Orders
 * collection directly. The refresh recomputes TotalAmount from the item collection. For example,
 * items whose RegisterOrderCode equals the prescription's Code and hold 12.5 and 7.5 give 20, and
 * a prescription with no items gets 0.
 */
using LiteDB;
using WingInterfaceLibrary.Interface.DBPetCareInterface;
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingPetCareService.DBService;

/// <summary>
/// Data access for prescriptions on a registry chart.
/// </summary>
public class PetCareRegistryOrderDBService : PetCareDBServiceBase, IPetCareRegistryOrderDBService {
    public PetCareRegistryOrderDBService(LiteDatabase db) : base(db) { }

    /// <summary>
    /// With no name given, GetCollection uses the collection named after the record type, so every
    /// call reaches the same stored prescriptions.
    /// </summary>
    private ILiteCollection<PetCareRegistryOrderDTO> Orders => Db.GetCollection<PetCareRegistryOrderDTO>();

    public Task<string> CreateRegistryOrderDBAsync(CreateRegistryOrderDBRequest request) =>
        Task.FromResult(Create(request.Data));

    /// <summary>
    /// The &amp;&amp; short-circuits: when no record has this Code, the result is false and the
    /// collection is not touched. Otherwise the result is LiteDB's Update, which replaces the whole
    /// stored document with request.Data.
    /// </summary>
    public Task<bool> UpdateRegistryOrderDBAsync(UpdateRegistryOrderDBRequest request) =>
        Task.FromResult(Find<PetCareRegistryOrderDTO>(request.Data.Code) != null && Orders.Update(request.Data));

    public Task<PetCareRegistryOrderDTO> GetRegistryOrderDBAsync(GetRegistryOrderDBRequest request) =>
        Task.FromResult(Named(Find<PetCareRegistryOrderDTO>(request.Code)));

    /// <summary>
    /// FindAll loads every prescription, and the filters then run in memory. A null PayStatus
    /// matches all records, and the results are sorted newest CreateTime first before the page is
    /// cut.
    /// </summary>
    public Task<PageResult<PetCareRegistryOrderDTO>> GetRegistryOrderByPageDBAsync(GetRegistryOrderByPageDBRequest request) =>
        Task.FromResult(Page(Orders.FindAll()
            .Where(x => (request.PayStatus == null || x.PayStatus == request.PayStatus)
                && InRange(x.OrderTime, request.StartDate, request.EndDate)
                && HasKeyword(request.Keyword, x.RegistryNumber))
            .OrderByDescending(x => x.CreateTime), request.PageIndex, request.PageSize));

    public Task<bool> RemoveRegistryOrderDBAsync(RemoveRegistryOrderDBRequest request) =>
        Task.FromResult(Remove<PetCareRegistryOrderDTO>(request.Code, request.Remark, request.OperatorCode));

    /// <summary>
    /// The chart filter runs as a LiteDB query, and each match then passes through Named.
    /// </summary>
    public Task<List<PetCareRegistryOrderDTO>> GetRegistryOrderInfosDBAsync(GetRegistryOrderInfosDBRequest request) =>
        Task.FromResult(Orders.Find(x => x.RegistryChartCode == request.RegistryChartCode).Select(Named).ToList());

    /// <summary>
    /// The prescription's TotalAmount = the sum of its items' TotalAmount.
    /// </summary>
    public Task<bool> RefreshRegistryOrderAmountDBAsync(RefreshRegistryOrderAmountDBRequest request) =>
        Task.FromResult(Update(Find<PetCareRegistryOrderDTO>(request.RegistryOrderCode), x => x.TotalAmount =
            Db.GetCollection<PetCareRegistryOrderItemDTO>().Find(i => i.RegisterOrderCode == x.Code).Sum(i => i.TotalAmount)));
}
