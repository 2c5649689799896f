/*
 * Connects callers to the LiteDB data services and two outside helpers: _payments creates and
 * pages pay orders, and _users resolves tokens, pages users and looks up names. Most DB requests
 * are built as request.CopyTo(new X { ... }). The initializer runs first, so a same-named,
 * compatible request property replaces what it set. Values assigned after CopyTo win over the
 * request. Creating or removing prescriptions and items ends in RefreshTotals, so stored
 * prescription and chart totals follow the items.
 */
using PetCareInterface.Enum;
using PetCareStubs;
using WingInterfaceLibrary.DTO.Management;
using WingInterfaceLibrary.Interface.DBPetCareInterface;
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingPetCareService;

/// <summary>
/// Business-layer entry points over the data services. Each method resolves the request's token
/// to a user through the sign-in stand-in, maps the request to the matching DB request and calls
/// the data service; user names are filled on the records that a get or page call returns.
/// </summary>
public class PetCareService : IPetCareService {
    /// <summary>
    /// Each pair is (name property, code property), and Named reads them by reflection. Where a
    /// record has the code property, the user name for its value is written into the name property.
    /// OperatorName reads Operator, and OrganizationResponsiblePersonName reads
    /// OrganizationResponsiblePerson; neither source has a Code suffix. A new display-name field is
    /// filled only once a pair is added here.
    /// </summary>
    private static readonly (string Name, string Code)[] UserNameFields = {
        ("BelongPersonName", "BelongPersonCode"), ("ApplicantName", "ApplicantCode"), ("AuditName", "AuditCode"),
        ("ConsultateDoctorName", "ConsultateDoctorCode"), ("DoctorName", "DoctorCode"), ("VisitDoctorName", "VisitDoctorCode"),
        ("OperatorName", "Operator"), ("ClaimantName", "ClaimantCode"), ("AuditorName", "AuditorCode"),
        ("AssociatedName", "AssociatedCode"), ("OrganizationResponsiblePersonName", "OrganizationResponsiblePerson")
    };

    /// <summary>
    /// Each data service handles one kind of record. The methods below reach them only through
    /// these fields, which the constructor sets once.
    /// </summary>
    private readonly IPetCareOrganizationDBService _organizations;
    private readonly IPetCareProbationaryPoolDBService _pools;
    private readonly IPetCareOrderDBService _orders;
    private readonly IPetCareMemberDBService _members;
    private readonly IPetCareRegistryChatDBService _charts;
    private readonly IPetCareRegistryOrderDBService _prescriptions;
    private readonly IPetCareRegistryOrderItemDBService _items;
    private readonly IPetCareRegistryVisitDBService _visits;
    private readonly UserDirectoryStub _users;
    private readonly PaymentGatewayStub _payments;

    public PetCareService(IPetCareOrganizationDBService organizations, IPetCareProbationaryPoolDBService pools, IPetCareOrderDBService orders,
        IPetCareMemberDBService members, IPetCareRegistryChatDBService charts, IPetCareRegistryOrderDBService prescriptions,
        IPetCareRegistryOrderItemDBService items, IPetCareRegistryVisitDBService visits, UserDirectoryStub users, PaymentGatewayStub payments) {
        _organizations = organizations;
        _pools = pools;
        _orders = orders;
        _members = members;
        _charts = charts;
        _prescriptions = prescriptions;
        _items = items;
        _visits = visits;
        _users = users;
        _payments = payments;
    }

    #region Organizations and trial pools

    /// <summary>
    /// AdminCode comes from the signed-in user. CopyTo runs after the initializer, so an AdminCode
    /// property on the request, if the type has one, would replace it.
    /// </summary>
    public async Task<string> AddPetCareOrganizationAsync(AddPetCareOrganizationRequest request) =>
        await _organizations.AddPetCareOrganizationDBAsync(request.CopyTo(new AddPetCareOrganizationDBRequest { AdminCode = SignIn(request.Token).Code }));

    public async Task<PageResult<PetCareOrganizationResult>> GetPetCareOrganizationPagesAsync(GetGetPetCareOrganizationPagesRequest request) =>
        NamedPage(await _organizations.GetPetCareOrganizationPagesDBAsync(request.CopyTo(new GetGetPetCareOrganizationPagesDBRequest { AdminCode = SignIn(request.Token).Code })));

    public async Task<PetCareOrganizationResult> GetPetCareOrganizationDetailAsync(GetPetCareOrganizationRequest request) {
        SignIn(request.Token);
        return Named(await _organizations.GetPetCareOrganizationDetailDBAsync(request.CopyTo(new GetPetCareOrganizationDBRequest())));
    }

    public async Task<bool> UpdatePetCareOrganizationAsync(UpdatePetCareOrganizationRequest request) =>
        await _organizations.UpdatePetCareOrganizationDBAsync(request.CopyTo(new UpdatePetCareOrganizationDBRequest { AdminCode = SignIn(request.Token).Code }));

    public async Task<bool> SetPetCareOrganizationSuperUserAsync(SetPetCareOrganizationSuperUserRequest request) =>
        await _organizations.SetPetCareOrganizationSuperUserDBAsync(request.CopyTo(new SetPetCareOrganizationSuperUserDBRequest { AdminCode = SignIn(request.Token).Code }));

    /// <summary>
    /// Each returned organization passes through Named, and ToList materializes the named records
    /// into the returned IList.
    /// </summary>
    public async Task<IList<PetCareOrganizationResult>> GetPetCareOrganizationPagesByCodesAsync(GetGetPetCareOrganizationPagesByCodesRequest request) {
        SignIn(request.Token);
        return (await _organizations.GetPetCareOrganizationPagesByCodesDBAsync(request.CopyTo(new GetGetPetCareOrganizationPagesByCodesDBRequest()))).Select(Named).ToList();
    }

    public async Task<string> AddPetCareProbationaryPoolRecordAsync(AddPetCareProbationaryPoolRecordRequest request) =>
        await _pools.AddPetCareProbationaryPoolRecordDBAsync(request.CopyTo(new AddPetCareProbationaryPoolRecordDBRequest { AdminCode = SignIn(request.Token).Code }));

    public async Task<PageResult<PetCareProbationaryPoolRecordResult>> GetPetCareProbationaryPoolRecordListAsync(GetPetCareProbationaryPoolRecordListRequest request) {
        SignIn(request.Token);
        return NamedPage(await _pools.GetPetCareProbationaryPoolRecordListDBAsync(request.CopyTo(new GetPetCareProbationaryPoolRecordListDBRequest())));
    }

    public async Task<string> UpdatePetCareProbationaryPoolAsync(UpdatePetCareProbationaryPoolRequest request) =>
        await _pools.UpdatePetCareProbationaryPoolDBAsync(request.CopyTo(new UpdatePetCareProbationaryPoolDBRequest { AdminCode = SignIn(request.Token).Code }));

    public async Task<PageResult<PetCareProbationaryPoolResult>> GetPetCareProbationaryPoolListAsync(GetPetCareProbationaryPoolListRequest request) {
        SignIn(request.Token);
        return NamedPage(await _pools.GetPetCareProbationaryPoolListDBAsync(request.CopyTo(new GetPetCareProbationaryPoolListDBRequest())));
    }

    public async Task<IList<PetCareProbationaryPoolResult>> GetPetCareProbationaryPoolByOrganizationAsync(GetPetCareProbationaryPoolListByOrganizationRequest request) {
        SignIn(request.Token);
        return (await _pools.GetPetCareProbationaryPoolByOrganizationDBAsync(request.CopyTo(new GetPetCareProbationaryPoolListByOrganizationDBRequest()))).Select(Named).ToList();
    }

    #endregion

    #region Users

    public Task<PageResult<ManageOrganizationUserDTO>> GetPetCareUsersPagesAsync(GetPetCareGetDirectorPagesRequest request) =>
        Task.FromResult(UsersPage<ManageOrganizationUserDTO>(request.Token, "Director", request.Keyword, request.PageIndex, request.PageSize));

    public Task<PageResult<ManageOrganizationUserDTO>> GetPareCareSuperUserPages(GetPetCareUserPagesRequest request) =>
        Task.FromResult(UsersPage<ManageOrganizationUserDTO>(request.Token, "SuperUser", request.Keyword, request.PageIndex, request.PageSize));

    public Task<PageResult<DistributorDTO>> GetDistributorsPagesAsync(GetPetCareUserPagesRequest request) =>
        Task.FromResult(UsersPage<DistributorDTO>(request.Token, "Distributor", request.Keyword, request.PageIndex, request.PageSize));

    /// <summary>
    /// Shared by the three user-page methods, which differ only in the role string passed to
    /// _users.GetUsersPage. Each user is copied onto a new T by property name, so T fields the user
    /// lacks keep their defaults. PageIndex and PageSize echo the request, and TotalCount comes
    /// from the directory.
    /// </summary>
    private PageResult<T> UsersPage<T>(string token, string role, string? keyword, int pageIndex, int pageSize) where T : new() {
        SignIn(token);
        var (users, totalCount) = _users.GetUsersPage(role, keyword, pageIndex, pageSize);
        return new PageResult<T> { PageIndex = pageIndex, PageSize = pageSize, TotalCount = totalCount, PageData = users.Select(x => x.CopyTo(new T())).ToList() };
    }

    #endregion

    #region Package orders and payment

    public async Task<string> AddPetCareImplementationRecordAsync(AddPetCareImplementationRecordRequest request) =>
        await _orders.AddPetCareImplementationRecordAsync(request.CopyTo(new AddPetCareImplementationRecordDBRequest { Operator = SignIn(request.Token).Code }));

    public async Task<bool> UpdatePetCareImplementationRecordAsync(AddPetCareImplementationRecordRequest request) =>
        await _orders.UpdatePetCareImplementationRecordAsync(request.CopyTo(new AddPetCareImplementationRecordDBRequest { Operator = SignIn(request.Token).Code }));

    public async Task<PageResult<PetCareImplementationRecordResult>> GetPetCareImplementationRecordPagesAsync(GetPetCareImplementationRecordPagesRequest request) {
        SignIn(request.Token);
        return NamedPage(await _orders.GetPetCareImplementationRecordPagesAsync(request.CopyTo(new GetPetCareImplementationRecordPagesDBRequest())));
    }

    public async Task<bool> AddPetCareOrderAsync(AddPetCareOrderRequest request) {
        // OrderNumber comes from NewNumber and ApplicantCode from the signed-in user. Both are set
        // before the request is copied over them.
        var order = request.CopyTo(new AddPetCareOrderDBRequest { OrderNumber = NewNumber(), ApplicantCode = SignIn(request.Token).Code });
        // The status is set after CopyTo, so with IsApplay, PendingAudit wins over any OrderStatus
        // on the request. Without IsApplay, the status is whatever CopyTo and the DTO's defaults
        // leave.
        if (request.IsApplay) {
            order.OrderStatus = PetCareOrderStatusEnum.PendingAudit;
        }
        // Success means the data service returned a non-empty code.
        return !string.IsNullOrEmpty(await _orders.AddPetCareOrderDBAsync(order));
    }

    /// <summary>
    /// The request's fields over the stored order; with IsApplay the order is then applied for.
    /// </summary>
    public async Task<bool> UpdatePetCareOrderAsync(UpdatePetCareOrderRequest request) {
        SignIn(request.Token);
        // Throws KeyNotFoundException for an unknown order number before anything is written.
        var order = await Order(request.OrderNumber);
        // The stored order is copied first and the request over it. Every request property with a
        // matching, writable, compatible update property replaces the stored value, nulls
        // included; all others keep their stored values. For example, stored Region "north" with
        // request Region null gives null.
        var update = request.CopyTo(order.CopyTo(new UpdatePetCareOrderDBRequest()));
        // Code is reset from the stored order after the copy, so a Code on the request cannot
        // point the update at another record.
        update.Code = order.Code;
        // The && short-circuits: Apply runs only when the update succeeded and IsApplay is set,
        // and the result is false if either step fails. Apply takes the stored AuditCode but the
        // updated Region.
        return await _orders.UpdatePetCareOrderDBAsync(update) && (!request.IsApplay || await Apply(update.OrderNumber, order.AuditCode, update.Region));
    }

    public async Task<PageResult<PetCareOrderDTO>> GetPetCareOrderPagesAsync(GetPetCareOrderPagesRequest request) {
        var user = SignIn(request.Token);
        var query = request.CopyTo(new GetPetCareOrderPagesDBRequest());
        // IsAudit narrows the page to orders whose AuditCode is the signed-in user. Because it is
        // set after CopyTo, it overrides any AuditCode the request carried.
        if (request.IsAudit) {
            query.AuditCode = user.Code;
        }
        return NamedPage(await _orders.GetPetCareOrderPagesDBAsync(query));
    }

    public async Task<bool> ApplyPetCareOrderAsync(ApplyPetCareOrderRequest request) {
        SignIn(request.Token);
        var order = await Order(request.OrderNumber);
        // Here Region comes from the stored order and AuditCode from the request, unlike the apply
        // path in UpdatePetCareOrderAsync.
        return await Apply(order.OrderNumber, request.AuditCode, order.Region);
    }

    /// <summary>
    /// Both apply paths end here, and the status written is always PendingAudit.
    /// </summary>
    private Task<bool> Apply(string orderNumber, string auditCode, string region) =>
        _orders.ApplyPetCareOrderDBAsync(new ApplyPetCareOrderDBRequest {
            OrderNumber = orderNumber, AuditCode = auditCode, Region = region, OrderStatus = PetCareOrderStatusEnum.PendingAudit
        });

    public async Task<bool> AuditPetCareOrderAsync(AuditPetCareOrderRequest request) {
        SignIn(request.Token);
        return await _orders.AuditPetCareOrderDBAsync(request.CopyTo(new AuditPetCareOrderDBRequest()));
    }

    /// <summary>
    /// Writes Cancelled directly by order number, without loading the order first.
    /// </summary>
    public async Task<bool> CanceledPetCareOrderAsync(PetCareOrderByOrderNumberRequest request) {
        SignIn(request.Token);
        return await _orders.UpdatePetCareOrderStatusDBAsync(new UpdatePetCareOrderStatusDBRequest {
            OrderNumber = request.OrderNumber, OrderStatus = PetCareOrderStatusEnum.Cancelled
        });
    }

    /// <summary>
    /// Deletion goes through the list-taking data call, with a single number in the list.
    /// </summary>
    public async Task<bool> DeletedPetCareOrderAsync(PetCareOrderByOrderNumberRequest request) {
        SignIn(request.Token);
        return await _orders.DeletedPetCareOrderDBAsync(new List<string> { request.OrderNumber });
    }

    public async Task<PetCareOrderDTO> GetPetCareOrderAsync(PetCareOrderByOrderNumberRequest request) {
        SignIn(request.Token);
        return Named(await _orders.GetPetCareOrderDBAsync(request.OrderNumber));
    }

    /// <summary>
    /// The order's pay code URL; a new pay order from the payment gateway where the order has none
    /// or ReCreatePay is set.
    /// </summary>
    public async Task<string> GetPetCareOrderPayCodeUrl(PetCareOrderPayRequest request) {
        // The user is needed only when a new pay order has to be created.
        var user = SignIn(request.Token);
        var order = await Order(request.OrderNumber);
        // An existing URL is reused unless ReCreatePay is set. An empty or null PayCodeUrl always
        // leads to a new pay order.
        if (!string.IsNullOrEmpty(order.PayCodeUrl) && !request.ReCreatePay) {
            return order.PayCodeUrl;
        }
        // The amount charged is the stored order's Price, never a value from the request.
        var payOrder = _payments.CreatePayOrder(order.OrderNumber, order.Price, request.Source, request.PayType, user.Code);
        // The new URL and pay order number are stored on the order, so the next call without
        // ReCreatePay returns this same URL.
        await _orders.UpdatePetCareOrderPayInfoDBAsync(new UpdatePetCareOrderPayInfoDBRequest {
            Code = order.Code, OrderNumber = order.OrderNumber, PayCodeUrl = payOrder.CodeUrl, PayOrderNo = payOrder.PayOrderNo
        });
        return payOrder.CodeUrl;
    }

    public async Task<PageResult<PetCarePetCarePaymentOrderPagesResult>> GetPetCarePetCarePaymentOrderPagesAsync(GetPetCarePaymentOrderPagesRequest request) {
        SignIn(request.Token);
        // Paging is done by the payment gateway: TotalCount and the rows come from it, and stored
        // orders are looked up only for the numbers on this page.
        var (payOrders, totalCount) = _payments.GetPayOrdersPage(request.Keyword, request.PageIndex, request.PageSize);
        // A single data call fetches the orders for all of the page's numbers, rather than one
        // call per pay order.
        var orders = await _orders.GetPetCareOrderPagesByOrderNumberDBAsync(new GetPetCareOrderPagesByOrderNumberDBRequest {
            OrderNumbers = payOrders.Select(x => x.OrderNumber).ToList()
        });
        return new PageResult<PetCarePetCarePaymentOrderPagesResult> {
            PageIndex = request.PageIndex,
            PageSize = request.PageSize,
            TotalCount = totalCount,
            PageData = payOrders.Select(x => {
                // Matched in memory by OrderNumber. A pay order with no stored order still
                // appears, with null ContractNumber, OrganizationCode and OrganizationName. Both
                // times use the yyyy-MM-dd HH:mm:ss pattern, and a null CompletionTime becomes
                // empty text.
                var order = orders.FirstOrDefault(o => o.OrderNumber == x.OrderNumber);
                return new PetCarePetCarePaymentOrderPagesResult {
                    PaymentOrderNumber = x.PayOrderNo,
                    PlacingOrderPersonCode = x.UserCode,
                    PlacingOrderPersonName = _users.GetUserName(x.UserCode),
                    RelatedOrderNumber = x.OrderNumber,
                    TotalPrice = x.Amount,
                    OrderTime = x.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    CompletionTime = x.CompletionTime?.ToString("yyyy-MM-dd HH:mm:ss") ?? "",
                    ContractNumber = order?.ContractNumber,
                    OrganizationCode = order?.CustomerCode,
                    OrganizationName = order?.CustomerName
                };
            }).ToList()
        };
    }

    /// <summary>
    /// Shared lookup for the order methods: a missing order raises KeyNotFoundException instead of
    /// returning null.
    /// </summary>
    private async Task<PetCareOrderDTO> Order(string orderNumber) =>
        await _orders.GetPetCareOrderDBAsync(orderNumber) ?? throw new KeyNotFoundException($"order {orderNumber} not found");

    #endregion

    #region Members and pets

    public async Task<string> CreatePetCareMemberAsync(CreatePetCareMemberRequest request) {
        var operatorCode = SignIn(request.Token).Code;
        // A member code from the request is used as given, and an empty or null one is replaced by
        // a generated code.
        var code = string.IsNullOrEmpty(request.MemberCode)
            ? await _members.GenerateMemberDBAsync(new BasePetCareDBRequest { OperatorCode = operatorCode })
            : request.MemberCode;
        // Code is set in the initializer and the request is then copied over the new member, so a
        // same-named Code property on the request would replace it.
        return await _members.CreatePetCareMemberDBAsync(new CreatePetCareMemberDBRequest {
            OperatorCode = operatorCode, Data = request.CopyTo(new PetCareMemberDTO { Code = code })
        });
    }

    public async Task<string> GetLastMemberAsync(BasePetCareRequest request) =>
        await _members.GetLastMemberDBAsync(new BasePetCareDBRequest { OperatorCode = SignIn(request.Token).Code });

    public async Task<string> GenerateMemberAsync(BasePetCareRequest request) =>
        await _members.GenerateMemberDBAsync(new BasePetCareDBRequest { OperatorCode = SignIn(request.Token).Code });

    public async Task<PetCareMemberDTO> GetPetCareMemberInfoAsync(GetPetCareMemberRequest request) =>
        await _members.GetPetCareMemberInfoDBAsync(request.CopyTo(new GetPetCareMemberDBRequest { OperatorCode = SignIn(request.Token).Code }));

    public async Task<bool> UpdatePetCareMemberInfoAsync(UpdatePetCareMemberRequest request) =>
        await _members.UpdatePetCareMemberBaseInfoDBAsync(new UpdatePetCareMemberDBRequest {
            OperatorCode = SignIn(request.Token).Code, Data = request.CopyTo(new PetCareMemberDTO())
        });

    public async Task<bool> DeletePetCareMemberInfoAsync(DeletePetCareMemberRequest request) =>
        await _members.DeletePetCareMemberInfoDBAsync(request.CopyTo(new DeletePetCareMemberDBRequest { OperatorCode = SignIn(request.Token).Code }));

    public async Task<PageResult<PetCareMemberDTO>> GetPetCareMemberInfoPageAsync(GetPetCareMemberPageRequest request) =>
        await _members.GetPetCareMemberInfoPageDBAsync(request.CopyTo(new GetPetCareMemberPageDBRequest { OperatorCode = SignIn(request.Token).Code }));

    /// <summary>
    /// Deposit += RechargeAmount, Balance += RechargeAmount + GiftAmount.
    /// </summary>
    public Task<bool> PetCareMemberRechargeAsync(PetCareMemberRechargeRequest request) =>
        ChangeAmount(request.Token, request.Code, x => {
            // Example: Deposit 100 and Balance 120, with RechargeAmount 50 and GiftAmount 10, give
            // Deposit 150 and Balance 180. The gift raises only Balance.
            x.Deposit += request.RechargeAmount;
            x.Balance += request.RechargeAmount + request.GiftAmount;
        });

    /// <summary>
    /// Type 1 (recharged money) takes RefundAmount from Deposit and from Balance, Type 2 (balance)
    /// from Balance only.
    /// </summary>
    public Task<bool> PetCareMemberRefundAsync(PetCareMemberRefundRequest request) =>
        ChangeAmount(request.Token, request.Code, x => {
            // Any Type other than 1 takes the Type 2 path. Example, starting from Deposit 150,
            // Balance 180 and RefundAmount 30: Type 1 gives Deposit 120 and Balance 150, while
            // Type 2 keeps Deposit 150 and gives Balance 150.
            if (request.Type == 1) {
                x.Deposit -= request.RefundAmount;
            }
            x.Balance -= request.RefundAmount;
        });

    /// <summary>
    /// Read–modify–write shared by recharge and refund. The member is loaded, the change runs on
    /// the loaded object, and the whole member goes back through the amount update.
    /// </summary>
    private async Task<bool> ChangeAmount(string token, string code, Action<PetCareMemberDTO> change) {
        var operatorCode = SignIn(token).Code;
        // A missing member stops the change with KeyNotFoundException before anything is written.
        var member = await _members.GetPetCareMemberInfoDBAsync(new GetPetCareMemberDBRequest { OperatorCode = operatorCode, Code = code })
            ?? throw new KeyNotFoundException($"member {code} not found");
        change(member);
        // The same operator code is used for both the read and the write.
        return await _members.UpdatePetCareMemberAmountInfoDBAsync(new UpdatePetCareMemberDBRequest { OperatorCode = operatorCode, Data = member });
    }

    public async Task<PageResult<PetCarePetInfoDTO>> GetPetCarePetInfoPageAsync(GetPetCarePetPageRequest request) =>
        await _members.GetPetCarePetInfoPageDBAsync(request.CopyTo(new GetPetCarePetPageDBRequest { OperatorCode = SignIn(request.Token).Code }));

    public async Task<string> CreatePetCarePetInfoAsync(CreatePetCarePetRequest request) {
        var operatorCode = SignIn(request.Token).Code;
        var pet = request.CopyTo(new PetCarePetInfoDTO());
        // Only an empty or null MedicalNumber triggers generation. The generated result's
        // same-named properties are then copied over the pet, so any pet field the result also
        // carries is replaced.
        if (string.IsNullOrEmpty(pet.MedicalNumber)) {
            (await _members.GenerateMedicalNumberDBAsync(new BasePetCareDBRequest { OperatorCode = operatorCode })).CopyTo(pet);
        }
        return await _members.CreatePetCarePetInfoDBAsync(new CreatePetCarePetDBRequest { OperatorCode = operatorCode, Data = pet });
    }

    public async Task<MedicalNumberResult> GetLastMedicalNumberAsync(BasePetCareRequest request) =>
        await _members.GetLastMedicalNumberDBAsync(new BasePetCareDBRequest { OperatorCode = SignIn(request.Token).Code });

    public async Task<MedicalNumberResult> GenerateMedicalNumberAsync(BasePetCareRequest request) =>
        await _members.GenerateMedicalNumberDBAsync(new BasePetCareDBRequest { OperatorCode = SignIn(request.Token).Code });

    public async Task<bool> UpdatePetCarePetInfoAsync(UpdatePetCarePetRequest request) =>
        await _members.UpdatePetCarePetInfoDBAsync(new UpdatePetCarePetDBRequest {
            OperatorCode = SignIn(request.Token).Code, Data = request.CopyTo(new PetCarePetInfoDTO())
        });

    public async Task<PetCarePetInfoDTO> GetPetCarePetInfoAsync(GetPetCarePetRequest request) =>
        await _members.GetPetCarePetInfoDBAsync(request.CopyTo(new GetPetCarePetDBRequest { OperatorCode = SignIn(request.Token).Code }));

    public async Task<bool> DeletePetCarePetInfoAsync(DeletePetCarePetRequest request) =>
        await _members.DeletePetCarePetInfoDBAsync(request.CopyTo(new DeletePetCarePetDBRequest { OperatorCode = SignIn(request.Token).Code }));

    #endregion

    #region Registry charts, prescriptions, items and visits

    public async Task<string> CreateRegistryChartAsync(CreateRegistryChartRequest request) {
        var user = SignIn(request.Token);
        // The initializer sets the new chart's starting state: a fresh registry number, the user's
        // organization, the user's code as registry doctor, Pending, Unpaid, and TotalAmount equal
        // to RegistryPrice. CopyTo runs after it, so a request property of the same name and a
        // compatible type overrides any of these.
        return await _charts.CreateRegistryChartDBAsync(new CreateRegistryChartDBRequest {
            OperatorCode = user.Code,
            Data = request.CopyTo(new PetCareRegistryChartDTO {
                RegistryNumber = NewNumber(),
                OrganizationCode = user.OrganizationCode,
                RegistryDoctorCode = user.Code,
                RegistryStatus = PetCareRegistryStatusEnum.Pending,
                RegistryPayStatus = PetCarePayStatusEnum.Unpaid,
                TotalAmount = request.RegistryPrice
            })
        });
    }

    public async Task<bool> UpdateRegistryChartAsync(UpdateRegistryChartRequest request) {
        var operatorCode = SignIn(request.Token).Code;
        // Chart throws KeyNotFoundException for an unknown code, so nothing is written.
        var chart = await Chart(request.Code);
        // Request properties are copied onto the stored chart, nulls included, and the whole chart
        // is written back.
        return await _charts.UpdateRegistryChartDBAsync(new UpdateRegistryChartDBRequest { OperatorCode = operatorCode, Data = request.CopyTo(chart) });
    }

    /// <summary>
    /// The chart with its prescriptions (each with its items) and its visits.
    /// </summary>
    public async Task<PetCareRegistryChartDTO> GetRegistryChartAsync(GetRegistryChartRequest request) {
        var operatorCode = SignIn(request.Token).Code;
        // Named runs before the null check because it returns null unchanged.
        var chart = Named(await _charts.GetRegistryChartDBAsync(new GetRegistryChartDBRequest { OperatorCode = operatorCode, Code = request.Code }));
        // A missing chart is returned as null, without the prescription and visit queries.
        if (chart != null) {
            // WithItems makes one item query per prescription. Add needs OrderInfos to be non-null
            // on the loaded chart, since PetCareBsonMapper leaves that list out of storage.
            foreach (var prescription in await _prescriptions.GetRegistryOrderInfosDBAsync(new GetRegistryOrderInfosDBRequest { OperatorCode = operatorCode, RegistryChartCode = chart.Code })) {
                chart.OrderInfos.Add(await WithItems(Named(prescription)));
            }
            // VisitInfos is replaced outright rather than appended to.
            chart.VisitInfos = (await _visits.GetRegistryVisitInfosDBAsync(new GetRegistryVisitInfosDBRequest { OperatorCode = operatorCode, RegistryChartCode = chart.Code }))
                .Select(Named).ToList();
        }
        return chart;
    }

    public async Task<PageResult<PetCareRegistryChartDTO>> GetRegistryChartByPageAsync(GetRegistryChartByPageRequest request) =>
        NamedPage(await _charts.GetRegistryChartByPageDBAsync(request.CopyTo(new GetRegistryChartByPageDBRequest { OperatorCode = SignIn(request.Token).Code })));

    /// <summary>
    /// Both chart page methods build the same DB request type and call the same data method. They
    /// differ only in what CopyTo carries over from each request type.
    /// </summary>
    public async Task<PageResult<PetCareRegistryChartDTO>> GetMemberRegistryChartByPageAsync(GetMemberRegistryChartByPageRequest request) =>
        NamedPage(await _charts.GetRegistryChartByPageDBAsync(request.CopyTo(new GetRegistryChartByPageDBRequest { OperatorCode = SignIn(request.Token).Code })));

    public async Task<bool> RemoveRegistryChartAsync(RemoveRegistryChartRequest request) =>
        await _charts.RemoveRegistryChartDBAsync(request.CopyTo(new RemoveRegistryChartDBRequest { OperatorCode = SignIn(request.Token).Code }));

    public async Task<bool> UpdateRegistryChartRemarkAsync(UpdateRegistryChartRemarkRequest request) =>
        await _charts.UpdateRegistryChartRemarkDBAsync(request.CopyTo(new UpdateRegistryChartRemarkDBRequest { OperatorCode = SignIn(request.Token).Code }));

    public Task<bool> ProcessRegistryChartAsync(ProcessRegistryChartRequest request) =>
        SetChartStatus(request.Token, request.Code, PetCareRegistryStatusEnum.InProcess);

    public Task<bool> CancelRegistryChartAsync(CancelRegistryChartRequest request) =>
        SetChartStatus(request.Token, request.Code, PetCareRegistryStatusEnum.Canceled);

    public Task<bool> CompletedRegistryChartAsync(CompletedRegistryChartRequest request) =>
        SetChartStatus(request.Token, request.Code, PetCareRegistryStatusEnum.Completed);

    /// <summary>
    /// Shared by process, cancel and complete. This layer writes the status as given, without
    /// reading the chart's current status.
    /// </summary>
    private async Task<bool> SetChartStatus(string token, string code, PetCareRegistryStatusEnum status) =>
        await _charts.UpdateRegistryChartStatusDBAsync(new UpdateRegistryChartStatusDBRequest { OperatorCode = SignIn(token).Code, Code = code, RegistryStatus = status });

    /// <summary>
    /// A prescription on a chart, one item per OrderItemInfos entry; then the prescription's and
    /// the chart's totals are refreshed.
    /// </summary>
    public async Task<string> CreateRegistryOrderAsync(CreateRegistryOrderRequest request) {
        var user = SignIn(request.Token);
        // An unknown chart stops the call with KeyNotFoundException before the prescription is
        // created.
        var chart = await Chart(request.RegistryChartCode);
        // Linkage fields come from the chart, and the signed-in user becomes the doctor. OrderTime
        // is taken once here and reused on every item.
        var prescription = new PetCareRegistryOrderDTO {
            OrganizationCode = chart.OrganizationCode,
            RegistryChartCode = chart.Code,
            RegistryNumber = chart.RegistryNumber,
            MemberCode = chart.MemberCode,
            PetCode = chart.PetCode,
            RegistryOrderType = request.RegistryOrderType,
            OrderTime = DateTime.Now,
            DoctorCode = user.Code,
            Remark = request.Remark,
            PayStatus = PetCarePayStatusEnum.Unpaid
        };
        // The prescription is stored first because each item needs the returned code in its
        // RegisterOrderCode.
        var code = await _prescriptions.CreateRegistryOrderDBAsync(new CreateRegistryOrderDBRequest { OperatorCode = user.Code, Data = prescription });
        foreach (var item in request.OrderItemInfos) {
            // Items are written one at a time, so an exception partway leaves the prescription and
            // the earlier items stored and the totals not refreshed. CopyTo runs after the
            // initializer, so a same-named property on a request item replaces the linkage or
            // status set here. Each item gets its own NewNumber.
            await _items.CreateRegistryOrderItemDBAsync(new CreateRegistryOrderItemDBRequest {
                OperatorCode = user.Code,
                Data = item.CopyTo(new PetCareRegistryOrderItemDTO {
                    OrganizationCode = prescription.OrganizationCode,
                    RegistryChartCode = prescription.RegistryChartCode,
                    RegistryNumber = prescription.RegistryNumber,
                    MemberCode = prescription.MemberCode,
                    PetCode = prescription.PetCode,
                    RegisterOrderCode = code,
                    DoctorCode = user.Code,
                    RegistryOrderType = prescription.RegistryOrderType,
                    OrderItemNumber = NewNumber(),
                    PayStatus = PetCarePayStatusEnum.Unpaid,
                    OrderTime = prescription.OrderTime,
                    OrderDoctorCode = user.Code,
                    ProcessStatus = 0
                })
            });
        }
        // Runs once all items exist, so the prescription total sums them; for example, items of 20
        // and 30 give 50.
        await RefreshTotals(user.Code, chart.Code, code);
        return code;
    }

    public async Task<PetCareRegistryOrderDTO> GetRegistryOrderAsync(GetRegistryOrderRequest request) {
        var prescription = await _prescriptions.GetRegistryOrderDBAsync(request.CopyTo(new GetRegistryOrderDBRequest { OperatorCode = SignIn(request.Token).Code }));
        // A missing prescription returns null. Otherwise names are filled in and its items loaded.
        return prescription == null ? null : await WithItems(Named(prescription));
    }

    public async Task<PageResult<PetCareRegistryOrderDTO>> GetRegistryOrderByPageAsync(GetRegistryOrderByPageRequest request) =>
        NamedPage(await _prescriptions.GetRegistryOrderByPageDBAsync(request.CopyTo(new GetRegistryOrderByPageDBRequest { OperatorCode = SignIn(request.Token).Code })));

    public async Task<bool> RemoveRegistryOrderAsync(RemoveRegistryOrderRequest request) {
        var operatorCode = SignIn(request.Token).Code;
        // Loaded before removal because its chart code is still needed once the record is gone.
        var prescription = await _prescriptions.GetRegistryOrderDBAsync(new GetRegistryOrderDBRequest { OperatorCode = operatorCode, Code = request.Code });
        // A failed removal returns false and leaves the totals untouched.
        if (!await _prescriptions.RemoveRegistryOrderDBAsync(request.CopyTo(new RemoveRegistryOrderDBRequest { OperatorCode = operatorCode }))) {
            return false;
        }
        // No prescription code is passed, since the prescription itself was removed, so only the
        // chart total is refreshed.
        await RefreshTotals(operatorCode, prescription.RegistryChartCode, null);
        return true;
    }

    public async Task<PetCareRegistryOrderItemDTO> GetRegistryOrderItemAsync(GetRegistryOrderItemRequest request) =>
        Named(await _items.GetRegistryOrderItemDBAsync(request.CopyTo(new GetRegistryOrderItemDBRequest { OperatorCode = SignIn(request.Token).Code })));

    public async Task<PageResult<PetCareRegistryOrderItemDTO>> GetRegistryOrderItemByPageAsync(GetRegistryOrderItemByPageRequest request) =>
        NamedPage(await _items.GetRegistryOrderItemByPageDBAsync(request.CopyTo(new GetRegistryOrderItemByPageDBRequest { OperatorCode = SignIn(request.Token).Code })));

    public async Task<bool> RemoveRegistryOrderItemAsync(RemoveRegistryOrderItemRequest request) {
        var operatorCode = SignIn(request.Token).Code;
        // Loaded first so that its chart and prescription codes are still known after the removal.
        var item = await _items.GetRegistryOrderItemDBAsync(new GetRegistryOrderItemDBRequest { OperatorCode = operatorCode, Code = request.Code });
        if (!await _items.RemoveRegistryOrderItemDBAsync(request.CopyTo(new RemoveRegistryOrderItemDBRequest { OperatorCode = operatorCode }))) {
            return false;
        }
        // Both totals are refreshed. For example, a prescription with items of 20 and 30 drops to
        // 20 when the 30 item is removed.
        await RefreshTotals(operatorCode, item.RegistryChartCode, item.RegisterOrderCode);
        return true;
    }

    public async Task<string> CreateRegistryVisitAsync(CreateRegistryVisitRequest request) {
        var user = SignIn(request.Token);
        // The organization starts as the user's and the request is copied over it. The chart
        // lookup below then sets RegistryNumber and OrganizationCode, so chart values win over
        // both the user's and the request's.
        var visit = request.CopyTo(new PetCareRegistryVisitDTO { OrganizationCode = user.OrganizationCode });
        // A visit can be created without a chart. In that case RegistryNumber is whatever CopyTo
        // took from the request.
        if (!string.IsNullOrEmpty(request.RegistryChartCode)) {
            var chart = await Chart(request.RegistryChartCode);
            visit.RegistryNumber = chart.RegistryNumber;
            visit.OrganizationCode = chart.OrganizationCode;
        }
        return await _visits.CreateRegistryVisitDBAsync(new CreateRegistryVisitDBRequest { OperatorCode = user.Code, Data = visit });
    }

    public async Task<bool> UpdateRegistryVisitAsync(UpdateRegistryVisitRequest request) {
        var operatorCode = SignIn(request.Token).Code;
        // An unknown visit code raises KeyNotFoundException before anything is written.
        var visit = await _visits.GetRegistryVisitDBAsync(new GetRegistryVisitDBRequest { OperatorCode = operatorCode, Code = request.Code })
            ?? throw new KeyNotFoundException($"visit {request.Code} not found");
        // Request properties are laid over the stored visit, nulls included, and the whole visit
        // is written back.
        return await _visits.UpdateRegistryVisitDBAsync(new UpdateRegistryVisitDBRequest { OperatorCode = operatorCode, Data = request.CopyTo(visit) });
    }

    public async Task<PetCareRegistryVisitDTO> GetRegistryVisitAsync(GetRegistryVisitRequest request) =>
        Named(await _visits.GetRegistryVisitDBAsync(request.CopyTo(new GetRegistryVisitDBRequest { OperatorCode = SignIn(request.Token).Code })));

    public async Task<PageResult<PetCareRegistryVisitDTO>> GetRegistryVisitByPageAsync(GetRegistryVisitByPageRequest request) =>
        NamedPage(await _visits.GetRegistryVisitByPageDBAsync(request.CopyTo(new GetRegistryVisitByPageDBRequest { OperatorCode = SignIn(request.Token).Code })));

    public async Task<bool> RemoveRegistryVisitAsync(RemoveRegistryVisitRequest request) =>
        await _visits.RemoveRegistryVisitDBAsync(request.CopyTo(new RemoveRegistryVisitDBRequest { OperatorCode = SignIn(request.Token).Code }));

    /// <summary>
    /// This lookup sends no OperatorCode. A missing chart raises KeyNotFoundException, which the
    /// callers rely on to stop before writing.
    /// </summary>
    private async Task<PetCareRegistryChartDTO> Chart(string code) =>
        await _charts.GetRegistryChartDBAsync(new GetRegistryChartDBRequest { Code = code }) ?? throw new KeyNotFoundException($"registry chart {code} not found");

    private async Task<PetCareRegistryOrderDTO> WithItems(PetCareRegistryOrderDTO prescription) {
        // Items are filtered by chart and by this prescription's code, so items of other
        // prescriptions on the same chart are left out. The list replaces OrderItemInfos, and each
        // item has its names filled in.
        prescription.OrderItemInfos = (await _items.GetRegistryOrderItemInfosDBAsync(new GetRegistryOrderItemInfosDBRequest {
            RegistryChartCode = prescription.RegistryChartCode, RegistryOrderCode = prescription.Code
        })).Select(Named).ToList();
        return prescription;
    }

    /// <summary>
    /// Refreshes the prescription's total, where one is named, then the chart's.
    /// </summary>
    private async Task RefreshTotals(string operatorCode, string chartCode, string? prescriptionCode) {
        // A null prescription code skips the prescription refresh. The chart refresh runs either
        // way, and it always comes second.
        if (prescriptionCode != null) {
            await _prescriptions.RefreshRegistryOrderAmountDBAsync(new RefreshRegistryOrderAmountDBRequest {
                OperatorCode = operatorCode, RegistryChartCode = chartCode, RegistryOrderCode = prescriptionCode
            });
        }
        await _charts.RefreshRegistryChatAmountDBAsync(new RefreshRegistryChatAmountDBRequest { OperatorCode = operatorCode, Code = chartCode });
    }

    #endregion

    /// <summary>
    /// Every public method reaches the signed-in user through here. Callers use the result's Code
    /// and, for new charts and visits, its OrganizationCode.
    /// </summary>
    private StubUser SignIn(string token) => _users.GetUserByToken(token);

    /// <summary>
    /// A new order, registry or item number: the current time and a short random tail.
    /// </summary>
    private static string NewNumber() => DateTime.Now.ToString("yyyyMMddHHmmssfff") + Random.Shared.Next(1000, 10000);

    /// <summary>
    /// Fills the user names of a record from the user directory.
    /// </summary>
    private T Named<T>(T record) {
        // A null record is returned unchanged, so callers can pass a lookup result that found
        // nothing.
        if (record != null) {
            foreach (var (name, code) in UserNameFields) {
                // A record without this code property is skipped for the pair, and a missing name
                // property makes ?. skip the write.
                var codeProperty = record.GetType().GetProperty(code);
                if (codeProperty != null) {
                    // A code value that is not a string reaches GetUserName as null. Example:
                    // DoctorCode "d1" sets DoctorName to the name _users returns for "d1".
                    record.GetType().GetProperty(name)?.SetValue(record, _users.GetUserName(codeProperty.GetValue(record) as string));
                }
            }
        }
        return record;
    }

    private PageResult<T> NamedPage<T>(PageResult<T> page) {
        // Records are named in place, and the same page object is returned. PageData must be
        // non-null for ForEach.
        page.PageData.ForEach(x => Named(x));
        return page;
    }
}
