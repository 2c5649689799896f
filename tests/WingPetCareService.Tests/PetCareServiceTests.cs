/*
 * Drives IPetCareService through the same host, with every request carrying one token for user
 * U001 of organization ORG001. Helpers place an order and find it again by customer name, open a
 * chart over a fresh member and pet, and write a prescription with one item per amount. Each fact
 * then reads back what its calls stored. Names of users such as U002, U003 and U004 are looked up
 * from the user directory. Records pile up in one shared database, so facts keep apart through
 * distinct names, keywords and codes.
 */
using System.Net.Http.Json;
using System.Reflection;
using System.Text.Json;
using PetCareInterface.Enum;
using WingInterfaceLibrary.PetCare;

namespace WingPetCareService.Tests;

/// <summary>
/// The business service IPetCareService as the started program composes it, with the stand-in
/// tokens of stubs/users.json.
/// </summary>
public class PetCareServiceTests : IClassFixture<PetCareFactory> {
    private const string Token = "director-token"; // U001 Li Wei, organization ORG001
    private readonly PetCareFactory _factory;
    private readonly IPetCareService _service;

    public PetCareServiceTests(PetCareFactory factory) {
        _factory = factory;
        _service = factory.Get<IPetCareService>();
    }

    /// <summary>
    /// Adding only reports success, so the new order is found again by a keyword search over all
    /// types and statuses. Single requires the customer name to match no earlier order in this
    /// database, which is why a name contained in another must be placed first.
    /// </summary>
    private async Task<PetCareOrderDTO> PlaceOrder(string customer, bool apply = false, double price = 0) {
        Assert.True(await _service.AddPetCareOrderAsync(new AddPetCareOrderRequest { Token = Token, CustomerName = customer, Region = "R1", Price = price, IsApplay = apply }));
        var page = await _service.GetPetCareOrderPagesAsync(new GetPetCareOrderPagesRequest {
            Token = Token, Keyword = customer, OrderType = PetCareOrderTypeEnum.All, OrderStatus = PetCareOrderStatusEnum.All
        });
        return Assert.Single(page.PageData);
    }

    private Task<PetCareOrderDTO> GetOrder(string orderNumber) =>
        _service.GetPetCareOrderAsync(new PetCareOrderByOrderNumberRequest { Token = Token, OrderNumber = orderNumber });

    /// <summary>
    /// Creates a new member and pet each time, then a chart for them priced 50 with U002 as
    /// consulting doctor, and returns the chart as read back.
    /// </summary>
    private async Task<PetCareRegistryChartDTO> OpenChart() {
        var member = await _service.CreatePetCareMemberAsync(new CreatePetCareMemberRequest { Token = Token, Name = "Owner" });
        var pet = await _service.CreatePetCarePetInfoAsync(new CreatePetCarePetRequest { Token = Token, MemberCode = member, Name = "Rex" });
        var code = await _service.CreateRegistryChartAsync(new CreateRegistryChartRequest {
            Token = Token, MemberCode = member, PetCode = pet, RegistryPrice = 50, RegistryTime = DateTime.Now, ConsultateDoctorCode = "U002"
        });
        return await GetChart(code);
    }

    private Task<PetCareRegistryChartDTO> GetChart(string code) => _service.GetRegistryChartAsync(new GetRegistryChartRequest { Token = Token, Code = code });

    /// <summary>
    /// Creates one prescription whose items cost the given amounts, each named Drug plus its
    /// amount, and returns it read back with its computed total.
    /// </summary>
    private async Task<PetCareRegistryOrderDTO> Prescribe(PetCareRegistryChartDTO chart, params double[] amounts) {
        var code = await _service.CreateRegistryOrderAsync(new CreateRegistryOrderRequest {
            Token = Token, RegistryChartCode = chart.Code, RegistryOrderType = PetCareRegistryOrderTypeEnum.Prescription,
            OrderItemInfos = amounts.Select(x => new CreatePetCareRegistryOrderItemDTO { Name = "Drug" + x, TotalAmount = x, TypeInfos = new List<string>() }).ToList()
        });
        return await _service.GetRegistryOrderAsync(new GetRegistryOrderRequest { Token = Token, Code = code });
    }

    [Fact]
    public async Task EveryCallRefusesAnEmptyOrUnknownToken() {
        // Every method is called by reflection with a new instance of its single request type that
        // holds only the token; an empty and an unknown token must both fail with invalid token.
        // Other fields stay at their defaults, so the token check has to come before anything that
        // would fail on them.
        foreach (var method in typeof(IPetCareService).GetMethods()) {
            foreach (var token in new[] { "", "nobody" }) {
                var request = Activator.CreateInstance(method.GetParameters()[0].ParameterType)!;
                request.GetType().GetProperty("Token")!.SetValue(request, token);
                var error = await Record.ExceptionAsync(async () => await (Task)method.Invoke(_service, [request])!);
                // A throw before the returned task exists comes wrapped in
                // TargetInvocationException, so the inner exception carries the message.
                Assert.Equal("invalid token", (error is TargetInvocationException ? error.InnerException : error)?.Message);
            }
        }
    }

    [Fact]
    public async Task CallsThatNeedAMissingRecordNameIt() {
        // Calls that depend on a record name the missing one in the message, as chart, member or
        // order followed by its code.
        Assert.Contains("chart none", (await Assert.ThrowsAnyAsync<Exception>(() => _service.CreateRegistryOrderAsync(
            new CreateRegistryOrderRequest { Token = Token, RegistryChartCode = "none" }))).Message);
        Assert.Contains("member none", (await Assert.ThrowsAnyAsync<Exception>(() => _service.PetCareMemberRechargeAsync(
            new PetCareMemberRechargeRequest { Token = Token, Code = "none", RechargeAmount = 1 }))).Message);
        Assert.Contains("order none", (await Assert.ThrowsAnyAsync<Exception>(() => _service.GetPetCareOrderPayCodeUrl(
            new PetCareOrderPayRequest { Token = Token, OrderNumber = "none" }))).Message);
    }

    [Fact]
    public async Task RegisterAnOrganizationAndReadItBackOverHttp() {
        var client = _factory.CreateClient();
        // The body uses the request's property names, and the reply is the new organization's code
        // as a JSON string.
        var add = await client.PostAsJsonAsync("/IPetCareService/AddPetCareOrganizationAsync",
            new { Token, Name = "Happy Paws", Director = "Dr Li", BelongPersonCode = "U004" });
        var code = await add.Content.ReadFromJsonAsync<string>();
        var detail = await client.PostAsJsonAsync("/IPetCareService/GetPetCareOrganizationDetailAsync", new { Token, Code = code });
        var organization = JsonDocument.Parse(await detail.Content.ReadAsStringAsync()).RootElement;
        Assert.Equal("Happy Paws", organization.GetProperty("Name").GetString());
        // BelongPersonName is resolved from the user directory for BelongPersonCode U004.
        Assert.Equal("Chen Jie", organization.GetProperty("BelongPersonName").GetString());
    }

    [Fact]
    public async Task FindOrganizations() {
        var alpha = await _service.AddPetCareOrganizationAsync(new AddPetCareOrganizationRequest { Token = Token, Name = "Find Alpha" });
        await _service.AddPetCareOrganizationAsync(new AddPetCareOrganizationRequest { Token = Token, Name = "Find Beta" });
        // The keyword find matches both Find names regardless of case, while State 1 matches
        // neither new organization.
        Assert.Equal(2, (await _service.GetPetCareOrganizationPagesAsync(new GetGetPetCareOrganizationPagesRequest { Token = Token, Keyword = "find" })).TotalCount);
        Assert.Equal(0, (await _service.GetPetCareOrganizationPagesAsync(new GetGetPetCareOrganizationPagesRequest { Token = Token, Keyword = "find", State = 1 })).TotalCount);
        // Looking up by codes returns exactly the organizations named.
        var byCodes = await _service.GetPetCareOrganizationPagesByCodesAsync(new GetGetPetCareOrganizationPagesByCodesRequest { Token = Token, Codes = new List<string> { alpha } });
        Assert.Equal("Find Alpha", Assert.Single(byCodes).Name);
    }

    [Fact]
    public async Task ChangeAnOrganization() {
        var code = await _service.AddPetCareOrganizationAsync(new AddPetCareOrganizationRequest { Token = Token, Name = "Old Name" });
        Assert.True(await _service.UpdatePetCareOrganizationAsync(new UpdatePetCareOrganizationRequest { Token = Token, Code = code, Name = "New Name", Phone = "555" }));
        Assert.True(await _service.SetPetCareOrganizationSuperUserAsync(new SetPetCareOrganizationSuperUserRequest { Token = Token, Code = code, SuperUserCode = "U003" }));
        var organization = await _service.GetPetCareOrganizationDetailAsync(new GetPetCareOrganizationRequest { Token = Token, Code = code });
        Assert.Equal(("New Name", "555", "U003"), (organization.Name, organization.Phone, organization.SuperUserCode));
    }

    [Fact]
    public async Task RecordATrialWithdrawalAndListTheRecords() {
        var organization = await _service.AddPetCareOrganizationAsync(new AddPetCareOrganizationRequest { Token = Token, Name = "Trial Clinic" });
        await _service.AddPetCareProbationaryPoolRecordAsync(new AddPetCareProbationaryPoolRecordRequest {
            Token = Token, OrderNumber = "TRIAL-1", WithdrawNumber = 2, OrganizationCode = organization, ClaimantCode = "U001", AuditorCode = "U003"
        });
        var record = Assert.Single((await _service.GetPetCareProbationaryPoolRecordListAsync(new GetPetCareProbationaryPoolRecordListRequest { Token = Token, Keyword = "TRIAL-1" })).PageData);
        // The listing fills the organization's name from its code, and the claimant's and
        // auditor's names from the user directory.
        Assert.Equal((2, "Trial Clinic", "Li Wei", "Zhao Min"), (record.WithdrawNumber, record.OrganizationName, record.ClaimantName, record.AuditorName));
        // A record given its own Code keeps it and returns it instead of a generated one.
        Assert.Equal("TRIAL-OWN", await _service.AddPetCareProbationaryPoolRecordAsync(new AddPetCareProbationaryPoolRecordRequest { Token = Token, Code = "TRIAL-OWN", OrderNumber = "TRIAL-2" }));
    }

    [Fact]
    public async Task SetTrialQuotasAndListThePools() {
        // Without a Code a new pool is created and its code returned; passing that code back
        // updates the same pool, so the listing still holds one, with 7 of 10 quotas remaining.
        var code = await _service.UpdatePetCareProbationaryPoolAsync(new UpdatePetCareProbationaryPoolRequest { Token = Token, AssociatedCode = "POOL-ORG", AllocationQuotas = 10, RemainingQuotas = 10 });
        Assert.Equal(code, await _service.UpdatePetCareProbationaryPoolAsync(new UpdatePetCareProbationaryPoolRequest { Token = Token, Code = code, AssociatedCode = "POOL-ORG", AllocationQuotas = 10, RemainingQuotas = 7 }));
        var pool = Assert.Single((await _service.GetPetCareProbationaryPoolListAsync(new GetPetCareProbationaryPoolListRequest { Token = Token, Keyword = "POOL-ORG" })).PageData);
        Assert.Equal((10, 7), (pool.AllocationQuotas, pool.RemainingQuotas));
        // Organizations without a pool, such as OTHER, add nothing to the result.
        Assert.Equal(code, Assert.Single(await _service.GetPetCareProbationaryPoolByOrganizationAsync(
            new GetPetCareProbationaryPoolListByOrganizationRequest { Token = Token, OrganizationCodes = new List<string> { "POOL-ORG", "OTHER" } })).Code);
    }

    [Fact]
    public async Task RecordADeliveryChangeItAndListThem() {
        var code = await _service.AddPetCareImplementationRecordAsync(new AddPetCareImplementationRecordRequest { Token = Token, ImplementationNumber = "IMP-6", Remark = "first" });
        // Updating by code keeps the code and replaces the remark; the operator name comes from
        // the token's user.
        Assert.True(await _service.UpdatePetCareImplementationRecordAsync(new AddPetCareImplementationRecordRequest { Token = Token, Code = code, ImplementationNumber = "IMP-6", Remark = "changed" }));
        var record = Assert.Single((await _service.GetPetCareImplementationRecordPagesAsync(new GetPetCareImplementationRecordPagesRequest { Token = Token, Keyword = "IMP-6" })).PageData);
        Assert.Equal((code, "changed", "Li Wei"), (record.Code, record.Remark, record.OperatorName));
        // As with trial records, a supplied Code is kept and returned.
        Assert.Equal("DELIVERY-OWN", await _service.AddPetCareImplementationRecordAsync(new AddPetCareImplementationRecordRequest { Token = Token, Code = "DELIVERY-OWN" }));
    }

    [Fact]
    public async Task ListDirectorsSuperUsersAndDistributors() {
        // The directory holds two directors, and keyword wang matches only U002.
        Assert.Equal(2, (await _service.GetPetCareUsersPagesAsync(new GetPetCareGetDirectorPagesRequest { Token = Token })).TotalCount);
        Assert.Equal("U002", Assert.Single((await _service.GetPetCareUsersPagesAsync(new GetPetCareGetDirectorPagesRequest { Token = Token, Keyword = "wang" })).PageData).Code);
        Assert.Equal("Zhao Min", Assert.Single((await _service.GetPareCareSuperUserPages(new GetPetCareUserPagesRequest { Token = Token })).PageData).Name);
        // PageSize 1 with two distributors shows TotalCount counting both while the page holds
        // one, U004.
        var distributors = await _service.GetDistributorsPagesAsync(new GetPetCareUserPagesRequest { Token = Token, PageSize = 1 });
        Assert.Equal((2, "U004"), (distributors.TotalCount, Assert.Single(distributors.PageData).Code));
    }

    [Fact]
    public async Task PlaceAPackageOrderAndFindIt() {
        var kept = await PlaceOrder("Customer Eight");
        // The order without IsApplay starts Pending and the applied one PendingAudit; the shorter
        // name goes first because its keyword also matches the longer one.
        var applied = await PlaceOrder("Customer Eight Applied", apply: true);
        Assert.Equal((PetCareOrderStatusEnum.Pending, PetCareOrderStatusEnum.PendingAudit), (kept.OrderStatus, applied.OrderStatus));
        Assert.Equal("Li Wei", (await GetOrder(kept.OrderNumber)).ApplicantName);
        // The default type and status filters keep the Pending order and leave out the
        // PendingAudit one, though the keyword matches both.
        var pending = await _service.GetPetCareOrderPagesAsync(new GetPetCareOrderPagesRequest { Token = Token, Keyword = "Customer Eight" });
        Assert.Equal(kept.OrderNumber, Assert.Single(pending.PageData).OrderNumber);
    }

    [Fact]
    public async Task ChangeAnOrder() {
        var order = await PlaceOrder("Customer Nine");
        // The pay code is made before the change, to show that updating the order keeps its
        // PayCodeUrl and applicant.
        var payCodeUrl = await _service.GetPetCareOrderPayCodeUrl(new PetCareOrderPayRequest { Token = Token, OrderNumber = order.OrderNumber });
        Assert.True(await _service.UpdatePetCareOrderAsync(new UpdatePetCareOrderRequest {
            Token = Token, OrderNumber = order.OrderNumber, CustomerName = "Customer Nine", Region = "R9", Price = 99, IsApplay = true
        }));
        var changed = await GetOrder(order.OrderNumber);
        // The update takes the new price and region, and IsApplay moves the order to PendingAudit.
        Assert.Equal((99d, "R9", payCodeUrl, "U001", PetCareOrderStatusEnum.PendingAudit),
            (changed.Price, changed.Region, changed.PayCodeUrl, changed.ApplicantCode, changed.OrderStatus));
    }

    [Fact]
    public async Task TakeAnOrderThroughApproval() {
        var order = await PlaceOrder("Customer Ten");
        // Applying moves the order to PendingAudit, records U001 as auditor and leaves Region as
        // placed.
        Assert.True(await _service.ApplyPetCareOrderAsync(new ApplyPetCareOrderRequest { Token = Token, OrderNumber = order.OrderNumber, AuditCode = "U001" }));
        var applied = await GetOrder(order.OrderNumber);
        Assert.Equal((PetCareOrderStatusEnum.PendingAudit, "Li Wei", "R1"), (applied.OrderStatus, applied.AuditName, applied.Region));
        // IsAudit lists orders awaiting audit; type and status are set to All so their defaults
        // don't hide it.
        var toAudit = await _service.GetPetCareOrderPagesAsync(new GetPetCareOrderPagesRequest {
            Token = Token, IsAudit = true, OrderType = PetCareOrderTypeEnum.All, OrderStatus = PetCareOrderStatusEnum.All
        });
        Assert.Contains(toAudit.PageData, x => x.OrderNumber == order.OrderNumber);

        // The audit by U003 sets the status it is given, here PendingPayment, replaces the auditor
        // name and stores the package records on the order.
        Assert.True(await _service.AuditPetCareOrderAsync(new AuditPetCareOrderRequest {
            Token = Token, OrderNumber = order.OrderNumber, AuditCode = "U003", OrderStatus = PetCareOrderStatusEnum.PendingPayment,
            PackageRecord = new List<PetCareOrganizationPackageRecordResult> { new() { PackageCode = "K1", Num = 1 } }
        }));
        var audited = await GetOrder(order.OrderNumber);
        Assert.Equal((PetCareOrderStatusEnum.PendingPayment, "Zhao Min", "K1"), (audited.OrderStatus, audited.AuditName, Assert.Single(audited.PackageRecord).PackageCode));
    }

    [Fact]
    public async Task CancelOrDeleteAnOrder() {
        var cancelled = await PlaceOrder("Customer Eleven A");
        var deleted = await PlaceOrder("Customer Eleven B");
        // Cancelling keeps the order with status Cancelled, while deleting makes it read back as
        // null.
        Assert.True(await _service.CanceledPetCareOrderAsync(new PetCareOrderByOrderNumberRequest { Token = Token, OrderNumber = cancelled.OrderNumber }));
        Assert.True(await _service.DeletedPetCareOrderAsync(new PetCareOrderByOrderNumberRequest { Token = Token, OrderNumber = deleted.OrderNumber }));
        Assert.Equal(PetCareOrderStatusEnum.Cancelled, (await GetOrder(cancelled.OrderNumber)).OrderStatus);
        Assert.Null(await GetOrder(deleted.OrderNumber));
    }

    [Fact]
    public async Task GetAPaymentCodeAndListPaymentOrders() {
        var order = await PlaceOrder("Customer Twelve", price: 120);
        var pay = new PetCareOrderPayRequest { Token = Token, OrderNumber = order.OrderNumber };
        // The first call creates a pay order, and the URL is the configured base followed by the
        // pay order number.
        var first = await _service.GetPetCareOrderPayCodeUrl(pay);
        Assert.StartsWith("http://127.0.0.1:5000/pay/", first);
        // Without ReCreatePay the stored URL is returned again and no pay order is made, as the
        // count of two below shows.
        Assert.Equal(first, await _service.GetPetCareOrderPayCodeUrl(pay));
        pay.ReCreatePay = true;
        // ReCreatePay makes a second pay order with a new URL and stores that URL on the order.
        var second = await _service.GetPetCareOrderPayCodeUrl(pay);
        Assert.NotEqual(first, second);
        Assert.Equal(second, (await GetOrder(order.OrderNumber)).PayCodeUrl);

        // The keyword matches the related order number, so both pay orders are listed. Each has
        // price 120, an empty completion time, the placer's name, and the order's customer name in
        // OrganizationName.
        var payments = await _service.GetPetCarePetCarePaymentOrderPagesAsync(new GetPetCarePaymentOrderPagesRequest { Token = Token, Keyword = order.OrderNumber });
        Assert.Equal(2, payments.TotalCount);
        Assert.All(payments.PageData, x => Assert.Equal((order.OrderNumber, 120d, "", "Li Wei", "Customer Twelve"),
            (x.RelatedOrderNumber, x.TotalPrice, x.CompletionTime, x.PlacingOrderPersonName, x.OrganizationName)));
    }

    [Fact]
    public async Task RegisterAMemberUnderAGeneratedMemberNumber() {
        // Generating only previews the next member code; the following create without MemberCode
        // is given that same code.
        var generated = await _service.GenerateMemberAsync(new BasePetCareRequest { Token = Token });
        var code = await _service.CreatePetCareMemberAsync(new CreatePetCareMemberRequest { Token = Token, Name = "Mia", Phone = "13000000013" });
        Assert.Equal(generated, code);
        Assert.Equal(code, await _service.GetLastMemberAsync(new BasePetCareRequest { Token = Token }));
        var member = await _service.GetPetCareMemberInfoAsync(new GetPetCareMemberRequest { Token = Token, Code = code });
        Assert.Equal(("Mia", 0d), (member.Name, member.Balance));
        // After a member code ending in wide digits, the next generated code must still begin with
        // that whole code.
        await _service.CreatePetCareMemberAsync(new CreatePetCareMemberRequest { Token = Token, MemberCode = "VIP\uFF11\uFF12", Name = "Wide digits" });
        Assert.StartsWith("VIP\uFF11\uFF12", await _service.CreatePetCareMemberAsync(new CreatePetCareMemberRequest { Token = Token, Name = "After" }));
    }

    [Fact]
    public async Task KeepMembersUpToDateAndFindThem() {
        // An explicit MemberCode is kept as the member's code.
        var code = await _service.CreatePetCareMemberAsync(new CreatePetCareMemberRequest { Token = Token, MemberCode = "M14", Name = "Old", Phone = "13000000014" });
        Assert.True(await _service.UpdatePetCareMemberInfoAsync(new UpdatePetCareMemberRequest { Token = Token, Code = code, Name = "New", Phone = "13000000014" }));
        // The phone number works as a keyword.
        var page = await _service.GetPetCareMemberInfoPageAsync(new GetPetCareMemberPageRequest { Token = Token, Keyword = "13000000014" });
        Assert.Equal(("M14", "New"), (Assert.Single(page.PageData).Code, page.PageData[0].Name));
        Assert.True(await _service.DeletePetCareMemberInfoAsync(new DeletePetCareMemberRequest { Token = Token, Code = code }));
        Assert.Null(await _service.GetPetCareMemberInfoAsync(new GetPetCareMemberRequest { Token = Token, Code = code }));
    }

    [Fact]
    public async Task RechargeAndRefundAMembersMoney() {
        var code = await _service.CreatePetCareMemberAsync(new CreatePetCareMemberRequest { Token = Token, Name = "Payer" });
        async Task<(double, double)> Amounts() {
            var member = await _service.GetPetCareMemberInfoAsync(new GetPetCareMemberRequest { Token = Token, Code = code });
            return (member.Deposit, member.Balance);
        }
        // Recharging 100 with a gift of 20 adds 100 to Deposit and 120 to Balance.
        Assert.True(await _service.PetCareMemberRechargeAsync(new PetCareMemberRechargeRequest { Token = Token, Code = code, RechargeAmount = 100, GiftAmount = 20 }));
        Assert.Equal((100d, 120d), await Amounts());
        // Refund type 1 takes 30 from both, giving 70 and 90.
        Assert.True(await _service.PetCareMemberRefundAsync(new PetCareMemberRefundRequest { Token = Token, Code = code, RefundAmount = 30, Type = 1 }));
        Assert.Equal((70d, 90d), await Amounts());
        // Refund type 2 takes 10 from Balance only, giving 70 and 80.
        Assert.True(await _service.PetCareMemberRefundAsync(new PetCareMemberRefundRequest { Token = Token, Code = code, RefundAmount = 10, Type = 2 }));
        Assert.Equal((70d, 80d), await Amounts());
    }

    [Fact]
    public async Task RegisterAPetUnderAGeneratedMedicalNumber() {
        // A pet numbered BL000041 makes the next generated number BL000042, with the prefix kept
        // and the six-digit suffix incremented.
        await _service.CreatePetCarePetInfoAsync(new CreatePetCarePetRequest {
            Token = Token, Name = "First", MedicalNumber = "BL000041", MedicalRecordNumberPrefix = "BL", MedicalRecordNumberSurfix = "000041"
        });
        var generated = await _service.GenerateMedicalNumberAsync(new BasePetCareRequest { Token = Token });
        Assert.Equal("BL000042", generated.MedicalNumber);
        // Created without a medical number, the pet takes the generated one, which then becomes
        // the last.
        var code = await _service.CreatePetCarePetInfoAsync(new CreatePetCarePetRequest { Token = Token, Name = "Second" });
        var pet = await _service.GetPetCarePetInfoAsync(new GetPetCarePetRequest { Token = Token, Code = code });
        Assert.Equal(("Second", "BL000042", "BL", "000042"), (pet.Name, pet.MedicalNumber, pet.MedicalRecordNumberPrefix, pet.MedicalRecordNumberSurfix));
        Assert.Equal("BL000042", (await _service.GetLastMedicalNumberAsync(new BasePetCareRequest { Token = Token })).MedicalNumber);
    }

    [Fact]
    public async Task KeepPetsUpToDateAndFindAMembersPets() {
        var member = await _service.CreatePetCareMemberAsync(new CreatePetCareMemberRequest { Token = Token, Name = "Pet Owner" });
        var code = await _service.CreatePetCarePetInfoAsync(new CreatePetCarePetRequest { Token = Token, MemberCode = member, Name = "Tom", MedicalNumber = "P17" });
        // Updating sets Weight while code, member and medical number are passed as they were.
        Assert.True(await _service.UpdatePetCarePetInfoAsync(new UpdatePetCarePetRequest { Token = Token, Code = code, MemberCode = member, Name = "Tom", MedicalNumber = "P17", Weight = "4kg" }));
        // The member's pet page holds only this pet, since the member is new.
        var page = await _service.GetPetCarePetInfoPageAsync(new GetPetCarePetPageRequest { Token = Token, MemberCode = member });
        Assert.Equal("4kg", Assert.Single(page.PageData).Weight);
        Assert.True(await _service.DeletePetCarePetInfoAsync(new DeletePetCarePetRequest { Token = Token, Code = code }));
        Assert.Null(await _service.GetPetCarePetInfoAsync(new GetPetCarePetRequest { Token = Token, Code = code }));
    }

    [Fact]
    public async Task OpenARegistryChartAndReadItWhole() {
        var chart = await OpenChart();
        await Prescribe(chart, 10, 5);
        await _service.CreateRegistryVisitAsync(new CreateRegistryVisitRequest { Token = Token, RegistryChartCode = chart.Code, VisitDoctorCode = "U002" });
        chart = await GetChart(chart.Code);
        // The total is registry price 50 plus the prescription's 10 + 5. Names come from the
        // member, pet and directory, and the organization from the token's user.
        Assert.Equal(("Owner", "Rex", "Wang Fang", "ORG001", PetCareRegistryStatusEnum.Pending, 65d),
            (chart.MemberName, chart.PetName, chart.ConsultateDoctorName, chart.OrganizationCode, chart.RegistryStatus, chart.TotalAmount));
        // Reading a chart brings its prescriptions with their items, and its visits.
        Assert.Equal(2, Assert.Single(chart.OrderInfos).OrderItemInfos.Count);
        Assert.Equal("Wang Fang", Assert.Single(chart.VisitInfos).VisitDoctorName);
    }

    [Fact]
    public async Task WriteUpAChartAndRemoveIt() {
        var chart = await OpenChart();
        Assert.True(await _service.UpdateRegistryChartAsync(new UpdateRegistryChartRequest {
            Token = Token, Code = chart.Code, MemberCode = chart.MemberCode, PetCode = chart.PetCode, ConditionDesc = "cough"
        }));
        Assert.True(await _service.UpdateRegistryChartRemarkAsync(new UpdateRegistryChartRemarkRequest { Token = Token, Code = chart.Code, RegistryChatRemark = "seen" }));
        var written = await GetChart(chart.Code);
        // Registry price and number survive an update that leaves them unset.
        Assert.Equal(("cough", "seen", 50d, chart.RegistryNumber), (written.ConditionDesc, written.RegistryChatRemark, written.RegistryPrice, written.RegistryNumber));
        Assert.True(await _service.RemoveRegistryChartAsync(new RemoveRegistryChartRequest { Token = Token, Code = chart.Code, Remark = "duplicate" }));
        Assert.Null(await GetChart(chart.Code));
    }

    [Fact]
    public async Task FindCharts() {
        var chart = await OpenChart();
        // Keyword, doctor, DateType 1 and status combine, and a chart opened now and still Pending
        // passes all four.
        var page = await _service.GetRegistryChartByPageAsync(new GetRegistryChartByPageRequest {
            Token = Token, Keyword = chart.RegistryNumber, ConsultateDoctorCode = "U002", DateType = 1, RegistryStatus = PetCareRegistryStatusEnum.Pending
        });
        Assert.Equal("Wang Fang", Assert.Single(page.PageData).ConsultateDoctorName);
        var memberPage = await _service.GetMemberRegistryChartByPageAsync(new GetMemberRegistryChartByPageRequest { Token = Token, MemberCode = chart.MemberCode, PetCode = chart.PetCode });
        Assert.Equal(chart.Code, Assert.Single(memberPage.PageData).Code);
    }

    [Fact]
    public async Task MoveAChartThroughItsStates() {
        var chart = await OpenChart();
        Assert.True(await _service.ProcessRegistryChartAsync(new ProcessRegistryChartRequest { Token = Token, Code = chart.Code }));
        Assert.Equal(PetCareRegistryStatusEnum.InProcess, (await GetChart(chart.Code)).RegistryStatus);
        Assert.True(await _service.CancelRegistryChartAsync(new CancelRegistryChartRequest { Token = Token, Code = chart.Code }));
        Assert.Equal(PetCareRegistryStatusEnum.Canceled, (await GetChart(chart.Code)).RegistryStatus);
        // Completing is accepted right after cancelling, so the chart goes Pending, InProcess,
        // Canceled, Completed in turn.
        Assert.True(await _service.CompletedRegistryChartAsync(new CompletedRegistryChartRequest { Token = Token, Code = chart.Code }));
        Assert.Equal(PetCareRegistryStatusEnum.Completed, (await GetChart(chart.Code)).RegistryStatus);
    }

    [Fact]
    public async Task PrescribeReadListAndRemoveAPrescription() {
        var chart = await OpenChart();
        var prescription = await Prescribe(chart, 30, 20);
        // Prescription total 30 + 20 = 50, the doctor named from the token's user, and pet and
        // registry number copied from the chart.
        Assert.Equal((50d, 2, "Li Wei", "Rex", chart.RegistryNumber), (prescription.TotalAmount, prescription.OrderItemInfos.Count, prescription.DoctorName, prescription.PetName, prescription.RegistryNumber));
        // The chart total becomes registry price 50 plus 50.
        Assert.Equal(100d, (await GetChart(chart.Code)).TotalAmount);
        // A new prescription counts as Unpaid.
        var page = await _service.GetRegistryOrderByPageAsync(new GetRegistryOrderByPageRequest { Token = Token, Keyword = chart.RegistryNumber, PayStatus = PetCarePayStatusEnum.Unpaid });
        Assert.Equal(prescription.Code, Assert.Single(page.PageData).Code);
        Assert.True(await _service.RemoveRegistryOrderAsync(new RemoveRegistryOrderRequest { Token = Token, Code = prescription.Code, Remark = "wrong" }));
        Assert.Null(await _service.GetRegistryOrderAsync(new GetRegistryOrderRequest { Token = Token, Code = prescription.Code }));
        // Removing the prescription returns the chart total to 50.
        Assert.Equal(50d, (await GetChart(chart.Code)).TotalAmount);
    }

    [Fact]
    public async Task ReadFindAndRemovePrescriptionItems() {
        var chart = await OpenChart();
        var prescription = await Prescribe(chart, 30, 20);
        var code = prescription.OrderItemInfos.Single(x => x.TotalAmount == 20).Code;
        var item = await _service.GetRegistryOrderItemAsync(new GetRegistryOrderItemRequest { Token = Token, Code = code });
        // The item's doctor is the token's user U001, its process status starts at 0, and it
        // points back to its prescription.
        Assert.Equal(("Li Wei", "U001", 0, prescription.Code), (item.DoctorName, item.OrderDoctorCode, item.ProcessStatus, item.RegisterOrderCode));
        var page = await _service.GetRegistryOrderItemByPageAsync(new GetRegistryOrderItemByPageRequest { Token = Token, Keyword = item.OrderItemNumber, OrderDoctorCode = "U001" });
        Assert.Equal(code, Assert.Single(page.PageData).Code);
        Assert.True(await _service.RemoveRegistryOrderItemAsync(new RemoveRegistryOrderItemRequest { Token = Token, Code = code }));
        Assert.Null(await _service.GetRegistryOrderItemAsync(new GetRegistryOrderItemRequest { Token = Token, Code = code }));
        // Removing the item of 20 leaves the prescription at 30 and the chart at 50 + 30 = 80.
        Assert.Equal(30d, (await _service.GetRegistryOrderAsync(new GetRegistryOrderRequest { Token = Token, Code = prescription.Code })).TotalAmount);
        Assert.Equal(80d, (await GetChart(chart.Code)).TotalAmount);
    }

    [Fact]
    public async Task PlanAndRecordFollowUpVisits() {
        var chart = await OpenChart();
        var code = await _service.CreateRegistryVisitAsync(new CreateRegistryVisitRequest {
            Token = Token, RegistryChartCode = chart.Code, MemberCode = chart.MemberCode, VisitPlanTime = DateTime.Now, VisitDoctorCode = "U002"
        });
        // A visit planned now is found by its chart's number under DateType 1.
        Assert.Equal(chart.Code, Assert.Single((await _service.GetRegistryVisitByPageAsync(new GetRegistryVisitByPageRequest {
            Token = Token, Keyword = chart.RegistryNumber, DateType = 1 })).PageData).RegistryChartCode);
        Assert.True(await _service.UpdateRegistryVisitAsync(new UpdateRegistryVisitRequest {
            Token = Token, Code = code, RegistryChartCode = chart.Code, MemberCode = chart.MemberCode, VisitType = PetCareVisitTypeEnum.Completed, VisitContent = "recovered", VisitDoctorCode = "U002"
        }));
        var visit = await _service.GetRegistryVisitAsync(new GetRegistryVisitRequest { Token = Token, Code = code });
        // The read-back fills the chart number, doctor name and member name from their codes.
        Assert.Equal((PetCareVisitTypeEnum.Completed, "recovered", chart.RegistryNumber, "Wang Fang", "Owner"),
            (visit.VisitType, visit.VisitContent, visit.RegistryNumber, visit.VisitDoctorName, visit.MemberName));
        Assert.True(await _service.RemoveRegistryVisitAsync(new RemoveRegistryVisitRequest { Token = Token, Code = code, Remark = "void" }));
        Assert.Null(await _service.GetRegistryVisitAsync(new GetRegistryVisitRequest { Token = Token, Code = code }));
    }
}
