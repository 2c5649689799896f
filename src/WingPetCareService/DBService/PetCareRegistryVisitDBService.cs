/*
 * Stores and reads follow-up visits in a LiteDB collection, and each method returns its
 * synchronous result as an already completed Task. The paged query combines a day-based DateType
 * choice with a plan-time range, a visit doctor, a visit type and a keyword. The per-chart list
 * feeds the chart detail that the business service builds.
 */
using LiteDB;
using PetCareInterface.Enum;
using WingInterfaceLibrary.Interface.DBPetCareInterface;
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingPetCareService.DBService;

/// <summary>
/// Data access for follow-up visits on registry charts.
/// </summary>
public class PetCareRegistryVisitDBService : PetCareDBServiceBase, IPetCareRegistryVisitDBService {
    public PetCareRegistryVisitDBService(LiteDatabase db) : base(db) { }

    private ILiteCollection<PetCareRegistryVisitDTO> Visits => Db.GetCollection<PetCareRegistryVisitDTO>();

    public Task<string> CreateRegistryVisitDBAsync(CreateRegistryVisitDBRequest request) =>
        Task.FromResult(Create(request.Data));

    /// <summary>
    /// The &amp;&amp; short-circuits: when no visit has this Code, the result is false and nothing
    /// is written. Otherwise the stored document is replaced by request.Data.
    /// </summary>
    public Task<bool> UpdateRegistryVisitDBAsync(UpdateRegistryVisitDBRequest request) =>
        Task.FromResult(Find<PetCareRegistryVisitDTO>(request.Data.Code) != null && Visits.Update(request.Data));

    public Task<PetCareRegistryVisitDTO> GetRegistryVisitDBAsync(GetRegistryVisitDBRequest request) =>
        Task.FromResult(Named(Find<PetCareRegistryVisitDTO>(request.Code)));

    /// <summary>
    /// DateType on VisitPlanTime: 0 all, 1 today, 2 tomorrow, 3 not yet handled (Pending),
    /// 4 overdue (Pending, planned before today).
    /// </summary>
    public Task<PageResult<PetCareRegistryVisitDTO>> GetRegistryVisitByPageDBAsync(GetRegistryVisitByPageDBRequest request) {
        // Today is read once, so every record is compared against the same midnight, even if the
        // scan runs past the end of the day.
        var today = DateTime.Today;
        // The DateType choice is combined by AND with the StartDate/EndDate range and the other
        // filters. Values outside 1–4 match all records, and 3 ignores dates. For 4, a Pending
        // visit planned yesterday at 23:00 is before today's midnight and matches, while one
        // planned today at 08:00 does not. With DateType 3 or 4, a request VisitType other than
        // Pending returns nothing.
        return Task.FromResult(Page(Visits.FindAll()
            .Where(x => (string.IsNullOrEmpty(request.VisitDoctorCode) || x.VisitDoctorCode == request.VisitDoctorCode)
                && (request.VisitType == null || x.VisitType == request.VisitType)
                && request.DateType switch {
                    1 => x.VisitPlanTime.Date == today,
                    2 => x.VisitPlanTime.Date == today.AddDays(1),
                    3 => x.VisitType == PetCareVisitTypeEnum.Pending,
                    4 => x.VisitType == PetCareVisitTypeEnum.Pending && x.VisitPlanTime < today,
                    _ => true
                }
                && InRange(x.VisitPlanTime, request.StartDate, request.EndDate)
                && HasKeyword(request.Keyword, x.RegistryNumber, x.PlanRemark))
            .OrderByDescending(x => x.CreateTime), request.PageIndex, request.PageSize));
    }

    public Task<bool> RemoveRegistryVisitDBAsync(RemoveRegistryVisitDBRequest request) =>
        Task.FromResult(Remove<PetCareRegistryVisitDTO>(request.Code, request.Remark, request.OperatorCode));

    /// <summary>
    /// The chart code is matched in the LiteDB query, and each visit then passes through Named.
    /// </summary>
    public Task<List<PetCareRegistryVisitDTO>> GetRegistryVisitInfosDBAsync(GetRegistryVisitInfosDBRequest request) =>
        Task.FromResult(Visits.Find(x => x.RegistryChartCode == request.RegistryChartCode).Select(Named).ToList());
}
