/*
 * Stores and reads prescription items in a LiteDB collection, and each method returns its
 * synchronous result as an already completed Task. The per-chart list is how the business service
 * gathers a prescription's items. The prescription data service sums this same collection, matched
 * on RegisterOrderCode, when it refreshes a prescription's TotalAmount.
 */
using LiteDB;
using WingInterfaceLibrary.Interface.DBPetCareInterface;
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingPetCareService.DBService;

public class PetCareRegistryOrderItemDBService : PetCareDBServiceBase, IPetCareRegistryOrderItemDBService {
    public PetCareRegistryOrderItemDBService(LiteDatabase db) : base(db) { }

    private ILiteCollection<PetCareRegistryOrderItemDTO> Items => Db.GetCollection<PetCareRegistryOrderItemDTO>();

    public Task<string> CreateRegistryOrderItemDBAsync(CreateRegistryOrderItemDBRequest request) =>
        Task.FromResult(Create(request.Data));

    /// <summary>
    /// The &amp;&amp; short-circuits: when no item has this Code, the result is false and nothing
    /// is written. Otherwise LiteDB replaces the whole stored item with request.Data.
    /// </summary>
    public Task<bool> UpdateRegistryOrderItemDBAsync(UpdateRegistryOrderItemDBRequest request) =>
        Task.FromResult(Find<PetCareRegistryOrderItemDTO>(request.Data.Code) != null && Items.Update(request.Data));

    public Task<PetCareRegistryOrderItemDTO> GetRegistryOrderItemDBAsync(GetRegistryOrderItemDBRequest request) =>
        Task.FromResult(Named(Find<PetCareRegistryOrderItemDTO>(request.Code)));

    /// <summary>
    /// Every item is loaded and filtered in memory, and an empty or null criterion matches
    /// everything. With TypeCode set, an item passes when any TypeInfos entry's Contains accepts
    /// it. A null TypeInfos makes the ?. chain null, which == true rejects. Results are sorted
    /// newest CreateTime first before paging.
    /// </summary>
    public Task<PageResult<PetCareRegistryOrderItemDTO>> GetRegistryOrderItemByPageDBAsync(GetRegistryOrderItemByPageDBRequest request) =>
        Task.FromResult(Page(Items.FindAll()
            .Where(x => (request.RegistryOrderType == null || x.RegistryOrderType == request.RegistryOrderType)
                && (string.IsNullOrEmpty(request.OrderDoctorCode) || x.OrderDoctorCode == request.OrderDoctorCode)
                && (request.ProcessStatus == null || x.ProcessStatus == request.ProcessStatus)
                && (string.IsNullOrEmpty(request.TypeCode) || x.TypeInfos?.Any(t => t.Contains(request.TypeCode)) == true)
                && InRange(x.OrderTime, request.StartDate, request.EndDate)
                && HasKeyword(request.Keyword, x.Name, x.OrderItemNumber))
            .OrderByDescending(x => x.CreateTime), request.PageIndex, request.PageSize));

    public Task<bool> RemoveRegistryOrderItemDBAsync(RemoveRegistryOrderItemDBRequest request) =>
        Task.FromResult(Remove<PetCareRegistryOrderItemDTO>(request.Code, request.Remark, request.OperatorCode));

    /// <summary>
    /// The chart is matched in the LiteDB query and the prescription in memory, comparing against
    /// the item's RegisterOrderCode. An empty RegistryOrderCode returns every item on the chart.
    /// </summary>
    public Task<List<PetCareRegistryOrderItemDTO>> GetRegistryOrderItemInfosDBAsync(GetRegistryOrderItemInfosDBRequest request) =>
        Task.FromResult(Items.Find(x => x.RegistryChartCode == request.RegistryChartCode)
            .Where(x => string.IsNullOrEmpty(request.RegistryOrderCode) || x.RegisterOrderCode == request.RegistryOrderCode)
            .Select(Named).ToList());
}
