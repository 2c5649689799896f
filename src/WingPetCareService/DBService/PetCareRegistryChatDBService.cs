/*
 * Stores registry charts and keeps each chart's status, remark and total in step with requests.
 * Reads by Code fill the member, pet and organization names through Named, as the page query does
 * for each returned row. Removal goes through Remove, which copies the chart with its reason and
 * operator into the removed-records collection before deleting it.
 */
using LiteDB;
using WingInterfaceLibrary.Interface.DBPetCareInterface;
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingPetCareService.DBService;

/// <summary>
/// Data access for registry charts (medical records), their status, remark and totals.
/// </summary>
public class PetCareRegistryChatDBService : PetCareDBServiceBase, IPetCareRegistryChatDBService {
    public PetCareRegistryChatDBService(LiteDatabase db) : base(db) { }

    private ILiteCollection<PetCareRegistryChartDTO> Charts => Db.GetCollection<PetCareRegistryChartDTO>();

    /// <summary>
    /// Keeps a caller-set Code, otherwise assigns one, and returns it.
    /// </summary>
    public Task<string> CreateRegistryChartDBAsync(CreateRegistryChartDBRequest request) =>
        Task.FromResult(Create(request.Data));

    /// <summary>
    /// Replaces the whole chart with request.Data when its Code exists; unlike Update, this stamps
    /// no UpdateTime.
    /// </summary>
    public Task<bool> UpdateRegistryChartDBAsync(UpdateRegistryChartDBRequest request) =>
        Task.FromResult(Find<PetCareRegistryChartDTO>(request.Data.Code) != null && Charts.Update(request.Data));

    public Task<PetCareRegistryChartDTO> GetRegistryChartDBAsync(GetRegistryChartDBRequest request) =>
        Task.FromResult(Named(Find<PetCareRegistryChartDTO>(request.Code)));

    /// <summary>
    /// DateType on RegistryTime: 0 all, 1 today, 2 the last 7 days, 3 the last month, 4 the last
    /// 3 months, 5 the last year.
    /// </summary>
    public Task<PageResult<PetCareRegistryChartDTO>> GetRegistryChartByPageDBAsync(GetRegistryChartByPageDBRequest request) {
        var today = DateTime.Today;
        // The window starts at midnight and ends before the next midnight, so DateType 2 covers
        // today and the 7 days before it.
        DateTime? from = request.DateType switch {
            1 => today,
            2 => today.AddDays(-7),
            3 => today.AddMonths(-1),
            4 => today.AddMonths(-3),
            5 => today.AddYears(-1),
            _ => null
        };
        // Every given filter must hold. A null RegistryType or RegistryStatus, or an empty code,
        // means any, and the DateType window and StartDate/EndDate apply together.
        return Task.FromResult(Page(Charts.FindAll()
            .Where(x => (request.RegistryType == null || x.RegistryType == request.RegistryType)
                && (request.RegistryStatus == null || x.RegistryStatus == request.RegistryStatus)
                && (string.IsNullOrEmpty(request.ConsultateDoctorCode) || x.ConsultateDoctorCode == request.ConsultateDoctorCode)
                && (string.IsNullOrEmpty(request.MemberCode) || x.MemberCode == request.MemberCode)
                && (string.IsNullOrEmpty(request.PetCode) || x.PetCode == request.PetCode)
                && (from == null || x.RegistryTime >= from && x.RegistryTime < today.AddDays(1))
                && InRange(x.RegistryTime, request.StartDate, request.EndDate)
                && HasKeyword(request.Keyword, x.RegistryNumber))
            .OrderByDescending(x => x.CreateTime), request.PageIndex, request.PageSize));
    }

    /// <summary>
    /// False when Code is empty or no chart has it; otherwise the chart is kept in the
    /// removed-records collection and then deleted.
    /// </summary>
    public Task<bool> RemoveRegistryChartDBAsync(RemoveRegistryChartDBRequest request) =>
        Task.FromResult(Remove<PetCareRegistryChartDTO>(request.Code, request.Remark, request.OperatorCode));

    public Task<bool> UpdateRegistryChartRemarkDBAsync(UpdateRegistryChartRemarkDBRequest request) =>
        Task.FromResult(Update(Find<PetCareRegistryChartDTO>(request.Code), x => x.RegistryChatRemark = request.RegistryChatRemark));

    /// <summary>
    /// Only RegistryStatus changes; UpdateTime is stamped, and false is returned for an unknown
    /// Code.
    /// </summary>
    public Task<bool> UpdateRegistryChartStatusDBAsync(UpdateRegistryChartStatusDBRequest request) =>
        Task.FromResult(Update(Find<PetCareRegistryChartDTO>(request.Code), x => x.RegistryStatus = request.RegistryStatus));

    /// <summary>
    /// TotalAmount = RegistryPrice + the TotalAmount of each of the chart's prescriptions.
    /// </summary>
    public Task<bool> RefreshRegistryChatAmountDBAsync(RefreshRegistryChatAmountDBRequest request) =>
        Task.FromResult(Update(Find<PetCareRegistryChartDTO>(request.Code), x => x.TotalAmount = x.RegistryPrice
            + Db.GetCollection<PetCareRegistryOrderDTO>().Find(o => o.RegistryChartCode == x.Code).Sum(o => o.TotalAmount)));
}
