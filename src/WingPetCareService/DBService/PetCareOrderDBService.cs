/*
 * Stores package orders and their implementation records. Orders are never removed: deleting sets
 * IsDelete, and FindOrder and both order queries skip such orders, so a deleted order can no
 * longer be read or changed. Most writes address an order by OrderNumber; the general and pay-info
 * updates try Code first and fall back to OrderNumber. Implementation records carry no delete flag
 * and are found by Code.
 */
using LiteDB;
using PetCareInterface.Enum;
using WingInterfaceLibrary.Interface.DBPetCareInterface;
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingPetCareService.DBService;

/// <summary>
/// Data access for package orders and their implementation records. An order with IsDelete is
/// left out of every read.
/// </summary>
public class PetCareOrderDBService : PetCareDBServiceBase, IPetCareOrderDBService {
    public PetCareOrderDBService(LiteDatabase db) : base(db) { }

    private ILiteCollection<PetCareImplementationRecordResult> Records => Db.GetCollection<PetCareImplementationRecordResult>();
    private ILiteCollection<PetCareOrderDTO> Orders => Db.GetCollection<PetCareOrderDTO>();

    /// <summary>
    /// Create gives the new record a Code and its times, and that Code is returned.
    /// </summary>
    public Task<string> AddPetCareImplementationRecordAsync(AddPetCareImplementationRecordDBRequest request) =>
        Task.FromResult(Create(request.CopyTo(new PetCareImplementationRecordResult())));

    /// <summary>
    /// Copies the request onto the stored record found by request.Code; false when there is none.
    /// </summary>
    public Task<bool> UpdatePetCareImplementationRecordAsync(AddPetCareImplementationRecordDBRequest request) =>
        Task.FromResult(Update(Find<PetCareImplementationRecordResult>(request.Code), x => request.CopyTo(x)));

    public Task<PageResult<PetCareImplementationRecordResult>> GetPetCareImplementationRecordPagesAsync(GetPetCareImplementationRecordPagesDBRequest request) =>
        Task.FromResult(Page(Records.FindAll()
            .Where(x => HasKeyword(request.Keyword, x.ImplementationNumber, x.OrderNumber, x.ContractNumber))
            .OrderByDescending(x => x.CreateTime), request.PageIndex, request.PageSize));

    /// <summary>
    /// Returns the order's OrderNumber, not the Code that Create assigns.
    /// </summary>
    public Task<string> AddPetCareOrderDBAsync(AddPetCareOrderDBRequest request) {
        var order = request.CopyTo(new PetCareOrderDTO());
        Create(order);
        return Task.FromResult(order.OrderNumber);
    }

    /// <summary>
    /// FindOrder by Code returns null both for an unknown Code and for a deleted order, and either
    /// way the OrderNumber is tried next.
    /// </summary>
    public Task<bool> UpdatePetCareOrderDBAsync(UpdatePetCareOrderDBRequest request) =>
        Task.FromResult(Update(FindOrder(request.Code) ?? FindOrder(null, request.OrderNumber), x => {
            // CopyTo may change Code; restoring it keeps the write aimed at the record that was
            // found.
            var code = x.Code;
            request.CopyTo(x);
            x.Code = code;
        }));

    public Task<bool> UpdatePetCareOrderPayInfoDBAsync(UpdatePetCareOrderPayInfoDBRequest request) =>
        Task.FromResult(Update(FindOrder(request.Code) ?? FindOrder(null, request.OrderNumber), x => {
            x.PayCodeUrl = request.PayCodeUrl;
            x.PayOrderNo = request.PayOrderNo;
        }));

    /// <summary>
    /// OrderType and OrderStatus narrow unless they are All; an unset value is the enum's first
    /// member and narrows to it.
    /// </summary>
    public Task<PageResult<PetCareOrderDTO>> GetPetCareOrderPagesDBAsync(GetPetCareOrderPagesDBRequest request) =>
        Task.FromResult(Page(Orders.Find(x => x.IsDelete == false)
            .Where(x => (request.OrderType == PetCareOrderTypeEnum.All || x.OrderType == request.OrderType)
                && (request.OrderStatus == PetCareOrderStatusEnum.All || x.OrderStatus == request.OrderStatus)
                && (string.IsNullOrEmpty(request.BelongPersonCode) || x.BelongPersonCode == request.BelongPersonCode)
                && (string.IsNullOrEmpty(request.AuditCode) || x.AuditCode == request.AuditCode)
                && (string.IsNullOrEmpty(request.BelongRegion) || request.BelongRegion == x.Region || request.BelongRegion == x.RootRegion || request.BelongRegion == x.City)
                && HasKeyword(request.Keyword, x.OrderNumber, x.CustomerName, x.Phone, x.ContractNumber))
            .OrderByDescending(x => x.CreateTime), request.PageIndex, request.PageSize));

    /// <summary>
    /// Sets AuditCode, Region and OrderStatus from the request; only OrderNumber is used to find
    /// the order.
    /// </summary>
    public Task<bool> ApplyPetCareOrderDBAsync(ApplyPetCareOrderDBRequest request) =>
        Task.FromResult(Update(FindOrder(null, request.OrderNumber), x => {
            x.AuditCode = request.AuditCode;
            x.Region = request.Region;
            x.OrderStatus = request.OrderStatus;
        }));

    /// <summary>
    /// Same lookup as apply, but writes PackageRecord instead of Region.
    /// </summary>
    public Task<bool> AuditPetCareOrderDBAsync(AuditPetCareOrderDBRequest request) =>
        Task.FromResult(Update(FindOrder(null, request.OrderNumber), x => {
            x.AuditCode = request.AuditCode;
            x.OrderStatus = request.OrderStatus;
            x.PackageRecord = request.PackageRecord;
        }));

    public Task<bool> UpdatePetCareOrderStatusDBAsync(UpdatePetCareOrderStatusDBRequest request) =>
        Task.FromResult(Update(FindOrder(null, request.OrderNumber), x => x.OrderStatus = request.OrderStatus));

    /// <summary>
    /// Count visits every number, so each live order is marked even after the first success; the
    /// result is true when at least one was. For ["A", "B"] with only A live, one order is marked
    /// and the result is true; an empty list gives false.
    /// </summary>
    public Task<bool> DeletedPetCareOrderDBAsync(List<string> orderNumbers) =>
        Task.FromResult(orderNumbers.Count(x => Update(FindOrder(null, x), order => order.IsDelete = true)) > 0);

    public Task<PetCareOrderDTO> GetPetCareOrderDBAsync(string orderNumber) => Task.FromResult(FindOrder(null, orderNumber));

    /// <summary>
    /// Not paged, and names are not filled; orders whose numbers are not listed, or that are
    /// deleted, are left out.
    /// </summary>
    public Task<List<PetCareOrderDTO>> GetPetCareOrderPagesByOrderNumberDBAsync(GetPetCareOrderPagesByOrderNumberDBRequest request) =>
        Task.FromResult(Orders.Find(x => x.IsDelete == false).Where(x => request.OrderNumbers.Contains(x.OrderNumber)).ToList());

    /// <summary>
    /// Sets the order Paid and replaces the package records of the organization named by Code.
    /// </summary>
    public Task<bool> PetCareOrderPaymentCompletedDBAsync(PetCareOrderPaymentCompletedDBRequest request) {
        // The order is found by OrderNumber, but the organization is found through FindById with
        // request.Code.
        var order = FindOrder(null, request.OrderNumber);
        var organization = Find<PetCareOrganizationResult>(request.Code);
        if (order == null || organization == null) {
            return Task.FromResult(false);
        }
        // The organization is written first and its result is not checked; the returned value is
        // that of the order write.
        Update(organization, x => x.PackageRecordList = request.PackageRecordList);
        return Task.FromResult(Update(order, x => x.OrderStatus = PetCareOrderStatusEnum.Paid));
    }

    public Task<bool> UpdatePetCareOrderPushStatusDBAsync(UpdatePetCareOrderPushStatusDBRequest request) =>
        Task.FromResult(Update(FindOrder(null, request.OrderNumber), x => {
            x.ContractNumber = request.ContractNumber;
            x.PushOtherSystemStatus = request.PushOtherSystemStatus;
        }));

    /// <summary>
    /// The order that is not deleted, by Code, else by OrderNumber.
    /// </summary>
    private PetCareOrderDTO? FindOrder(string? code, string? orderNumber = null) {
        // A non-empty Code wins, and OrderNumber is then not consulted. FindById does not check
        // IsDelete, so the line below does.
        var order = !string.IsNullOrEmpty(code) ? Find<PetCareOrderDTO>(code)
            : !string.IsNullOrEmpty(orderNumber) ? Orders.FindOne(x => x.OrderNumber == orderNumber && x.IsDelete == false) : null;
        return order is { IsDelete: false } ? order : null;
    }
}
