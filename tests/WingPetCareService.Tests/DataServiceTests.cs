/*
 * Exercises the eight data services against the running program, mostly by resolving them from the
 * host's container and once over the HTTP route. All facts in the class share one PetCareFactory
 * and so one database file. Each fact therefore keeps its records apart with its own codes,
 * keywords or order numbers, and the number-generation fact relies on no pet having been created
 * before it. Assertions read back through the same services to show what each write stored.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using PetCareInterface.Enum;
using WingInterfaceLibrary.Interface.DBPetCareInterface;
using WingInterfaceLibrary.PetCare;

namespace WingPetCareService.Tests;

/// <summary>
/// The eight data services, as the started program composes them.
/// </summary>
public class DataServiceTests : IClassFixture<PetCareFactory> {
    private readonly PetCareFactory _factory;

    public DataServiceTests(PetCareFactory factory) {
        _factory = factory;
    }

    [Fact]
    public async Task DataServiceIsServedOverHttp() {
        var client = _factory.CreateClient();
        // The create call answers with the new member's code serialized as a JSON string, hence
        // the quoted text expected below.
        var create = await client.PostAsJsonAsync("/IPetCareMemberDBService/CreatePetCareMemberDBAsync",
            new { OperatorCode = "U001", Data = new { Code = "H000001", Name = "Ann", Phone = "555" } });
        Assert.Equal("\"H000001\"", await create.Content.ReadAsStringAsync());

        var get = await client.PostAsJsonAsync("/IPetCareMemberDBService/GetPetCareMemberInfoDBAsync", new { code = "H000001" });
        var member = JsonDocument.Parse(await get.Content.ReadAsStringAsync()).RootElement;
        Assert.Equal("Ann", member.GetProperty("Name").GetString());

        // JsonContent.Create sends the bare JSON string "none" as the body, for a method whose
        // single parameter is an order number; a missing order comes back as the text null.
        var missing = await client.PostAsync("/IPetCareOrderDBService/GetPetCareOrderDBAsync", JsonContent.Create("none"));
        Assert.Equal("null", await missing.Content.ReadAsStringAsync());

        // Reusing code H000001 makes the create fail, and the route turns the failure into 400
        // with an Error property.
        var duplicate = await client.PostAsJsonAsync("/IPetCareMemberDBService/CreatePetCareMemberDBAsync", new { Data = new { Code = "H000001" } });
        Assert.Equal(HttpStatusCode.BadRequest, duplicate.StatusCode);
        Assert.True(JsonDocument.Parse(await duplicate.Content.ReadAsStringAsync()).RootElement.TryGetProperty("Error", out _));

        // An unknown method on a known interface and an unknown interface both end in 404, before
        // any body is read.
        Assert.Equal(HttpStatusCode.NotFound, (await client.PostAsJsonAsync("/IPetCareMemberDBService/Nothing", new { })).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await client.PostAsJsonAsync("/INothing/GetLastMemberDBAsync", new { })).StatusCode);
    }

    [Fact]
    public async Task NumbersFollowTheLastOne() {
        var members = _factory.Get<IPetCareMemberDBService>();
        var none = new BasePetCareDBRequest();
        // On an empty pet collection the last medical number is empty and the generated suffix
        // starts at 000001, six digits.
        Assert.Equal("", (await members.GetLastMedicalNumberDBAsync(none)).MedicalNumber);
        Assert.Equal("000001", (await members.GenerateMedicalNumberDBAsync(none)).MedicalRecordNumberSurfix);

        // Once M0099 is created it is the last member code, and generation increments its numeric
        // tail at the same width: M0099 gives M0100.
        await members.CreatePetCareMemberDBAsync(new CreatePetCareMemberDBRequest { Data = new PetCareMemberDTO { Code = "M0099" } });
        Assert.Equal("M0099", await members.GetLastMemberDBAsync(none));
        Assert.Equal("M0100", await members.GenerateMemberDBAsync(none));

        // Prefix BL and suffix 0999 give BL1000: the suffix is incremented keeping its four-digit
        // width and the prefix is copied.
        await members.CreatePetCarePetInfoDBAsync(new CreatePetCarePetDBRequest {
            Data = new PetCarePetInfoDTO { MedicalNumber = "BL0999", MedicalRecordNumberPrefix = "BL", MedicalRecordNumberSurfix = "0999" }
        });
        var next = await members.GenerateMedicalNumberDBAsync(none);
        Assert.Equal(("BL1000", "BL", "1000"), (next.MedicalNumber, next.MedicalRecordNumberPrefix, next.MedicalRecordNumberSurfix));
    }

    [Fact]
    public async Task BaseAndAmountUpdatesKeepToTheirOwnFields() {
        var members = _factory.Get<IPetCareMemberDBService>();
        // Created with Balance 50 and no code, so the returned code is the one the service
        // assigned.
        var code = await members.CreatePetCareMemberDBAsync(new CreatePetCareMemberDBRequest { Data = new PetCareMemberDTO { Name = "Bo", Balance = 50 } });

        // The amount update ignores its Name X, so the base update's Bob survives, while Deposit
        // and Balance come from the amount update, giving Bob, 0 and 20.
        Assert.True(await members.UpdatePetCareMemberBaseInfoDBAsync(new UpdatePetCareMemberDBRequest { Data = new PetCareMemberDTO { Code = code, Name = "Bob", Balance = 0 } }));
        Assert.True(await members.UpdatePetCareMemberAmountInfoDBAsync(new UpdatePetCareMemberDBRequest { Data = new PetCareMemberDTO { Code = code, Name = "X", Deposit = 20 } }));
        var member = await members.GetPetCareMemberInfoDBAsync(new GetPetCareMemberDBRequest { Code = code });
        Assert.Equal(("Bob", 0d, 20d), (member.Name, member.Balance, member.Deposit));
        Assert.False(await members.UpdatePetCareMemberBaseInfoDBAsync(new UpdatePetCareMemberDBRequest { Data = new PetCareMemberDTO { Code = "none" } }));
    }

    [Fact]
    public async Task OrderPagesFilterUnlessAllAndLeaveDeletedOrdersOut() {
        var orders = _factory.Get<IPetCareOrderDBService>();
        // Three orders with regions RO1, RO2 and RO3; every number contains O, the helper's
        // keyword, which leaves out orders of other facts such as P1.
        foreach (var (number, type, status) in new[] {
            ("O1", PetCareOrderTypeEnum.SelfOnlinePay, PetCareOrderStatusEnum.Pending),
            ("O2", PetCareOrderTypeEnum.ClientOnlinePay, PetCareOrderStatusEnum.Pending),
            ("O3", PetCareOrderTypeEnum.ClientOnlinePay, PetCareOrderStatusEnum.Paid) }) {
            await orders.AddPetCareOrderDBAsync(new AddPetCareOrderDBRequest { OrderNumber = number, OrderType = type, OrderStatus = status, Region = "R" + number });
        }
        // Sorting the numbers makes the comparison independent of the page's order.
        async Task<string> Numbers(GetPetCareOrderPagesDBRequest request) {
            request.Keyword = "O";
            return string.Join(",", (await orders.GetPetCareOrderPagesDBAsync(request)).PageData.Select(x => x.OrderNumber).OrderBy(x => x));
        }

        // A new request keeps the default type and status, and only O1 matches both defaults.
        Assert.Equal("O1", await Numbers(new GetPetCareOrderPagesDBRequest()));
        // All on both fields turns each of those filters off.
        Assert.Equal("O1,O2,O3", await Numbers(new GetPetCareOrderPagesDBRequest { OrderType = PetCareOrderTypeEnum.All, OrderStatus = PetCareOrderStatusEnum.All }));
        // Type alone still applies the default status, so paid O3 drops out and only pending O2 is
        // left.
        Assert.Equal("O2", await Numbers(new GetPetCareOrderPagesDBRequest { OrderType = PetCareOrderTypeEnum.ClientOnlinePay }));
        // BelongRegion narrows the result to region RO3 even with both other filters off.
        Assert.Equal("O3", await Numbers(new GetPetCareOrderPagesDBRequest { OrderType = PetCareOrderTypeEnum.All, OrderStatus = PetCareOrderStatusEnum.All, BelongRegion = "RO3" }));

        Assert.False(await orders.DeletedPetCareOrderDBAsync(new List<string>()));
        Assert.True(await orders.DeletedPetCareOrderDBAsync(new List<string> { "O3" }));
        // A deleted order no longer reads back and drops out of pages, and a status update on it
        // finds nothing to change.
        Assert.Null(await orders.GetPetCareOrderDBAsync("O3"));
        Assert.Equal("O1,O2", await Numbers(new GetPetCareOrderPagesDBRequest { OrderType = PetCareOrderTypeEnum.All, OrderStatus = PetCareOrderStatusEnum.All }));
        Assert.False(await orders.UpdatePetCareOrderStatusDBAsync(new UpdatePetCareOrderStatusDBRequest { OrderNumber = "O3" }));
    }

    [Fact]
    public async Task PaymentCompletionPushStatusAndBaseCodesReachTheirRecords() {
        var orders = _factory.Get<IPetCareOrderDBService>();
        var organizations = _factory.Get<IPetCareOrganizationDBService>();
        // The new organization gets its own base organization code, which the lookup maps back;
        // the unknown code none adds no entry.
        var code = await organizations.AddPetCareOrganizationDBAsync(new AddPetCareOrganizationDBRequest { Name = "Paws" });
        var organization = await organizations.GetPetCareOrganizationDetailDBAsync(new GetPetCareOrganizationDBRequest { Code = code });
        Assert.Equal(code, Assert.Single(await organizations.GetOrganizationByBaseCodesDBAsync(
            new GetOrganizationByBaseCodesDBRequest { BaseCodes = new List<string> { organization.BaseOrganizationCode, "none" } })).PetCareOrganizationCode);

        await orders.AddPetCareOrderDBAsync(new AddPetCareOrderDBRequest { OrderNumber = "P1", OrderStatus = PetCareOrderStatusEnum.PendingPayment });
        // Completing payment moves P1 from PendingPayment to Paid and stores the package records
        // on the organization given by Code.
        Assert.True(await orders.PetCareOrderPaymentCompletedDBAsync(new PetCareOrderPaymentCompletedDBRequest {
            Code = code, OrderNumber = "P1", PackageRecordList = new List<PetCareOrganizationPackageRecordResult> { new() { PackageCode = "K1", Num = 3 } }
        }));
        Assert.True(await orders.UpdatePetCareOrderPushStatusDBAsync(new UpdatePetCareOrderPushStatusDBRequest { OrderNumber = "P1", ContractNumber = "C9", PushOtherSystemStatus = 1 }));

        var order = await orders.GetPetCareOrderDBAsync("P1");
        Assert.Equal((PetCareOrderStatusEnum.Paid, "C9", 1), (order.OrderStatus, order.ContractNumber, order.PushOtherSystemStatus));
        organization = await organizations.GetPetCareOrganizationDetailDBAsync(new GetPetCareOrganizationDBRequest { Code = code });
        Assert.Equal("K1", Assert.Single(organization.PackageRecordList).PackageCode);
    }

    [Fact]
    public async Task RefreshedTotalsFollowRemovals() {
        var charts = _factory.Get<IPetCareRegistryChatDBService>();
        var prescriptions = _factory.Get<IPetCareRegistryOrderDBService>();
        var items = _factory.Get<IPetCareRegistryOrderItemDBService>();
        // A chart with registry price 10, one prescription and two items of 5 and 7.
        var chart = await charts.CreateRegistryChartDBAsync(new CreateRegistryChartDBRequest { Data = new PetCareRegistryChartDTO { RegistryPrice = 10 } });
        var prescription = await prescriptions.CreateRegistryOrderDBAsync(new CreateRegistryOrderDBRequest { Data = new PetCareRegistryOrderDTO { RegistryChartCode = chart } });
        var item = await items.CreateRegistryOrderItemDBAsync(new CreateRegistryOrderItemDBRequest { Data = new PetCareRegistryOrderItemDTO { RegistryChartCode = chart, RegisterOrderCode = prescription, TotalAmount = 5 } });
        await items.CreateRegistryOrderItemDBAsync(new CreateRegistryOrderItemDBRequest { Data = new PetCareRegistryOrderItemDTO { RegistryChartCode = chart, RegisterOrderCode = prescription, TotalAmount = 7 } });
        // Refreshes the prescription total, then the chart total, and reads both; a prescription
        // that no longer reads back gives -1.
        async Task<(double, double)> Totals() {
            await prescriptions.RefreshRegistryOrderAmountDBAsync(new RefreshRegistryOrderAmountDBRequest { RegistryChartCode = chart, RegistryOrderCode = prescription });
            await charts.RefreshRegistryChatAmountDBAsync(new RefreshRegistryChatAmountDBRequest { Code = chart });
            return ((await prescriptions.GetRegistryOrderDBAsync(new GetRegistryOrderDBRequest { Code = prescription }))?.TotalAmount ?? -1,
                (await charts.GetRegistryChartDBAsync(new GetRegistryChartDBRequest { Code = chart })).TotalAmount);
        }

        // Prescription 5 + 7 = 12; chart 10 + 12 = 22.
        Assert.Equal((12d, 22d), await Totals());
        // Removing the item of 5 hides it from single reads and listings, and the refresh gives 7
        // and 10 + 7 = 17.
        Assert.True(await items.RemoveRegistryOrderItemDBAsync(new RemoveRegistryOrderItemDBRequest { Code = item, Remark = "wrong", OperatorCode = "U001" }));
        Assert.Null(await items.GetRegistryOrderItemDBAsync(new GetRegistryOrderItemDBRequest { Code = item }));
        Assert.Single(await items.GetRegistryOrderItemInfosDBAsync(new GetRegistryOrderItemInfosDBRequest { RegistryChartCode = chart }));
        Assert.Equal((7d, 17d), await Totals());
        // Removing the prescription leaves the chart at its registry price 10, and a second
        // removal of it returns false.
        Assert.True(await prescriptions.RemoveRegistryOrderDBAsync(new RemoveRegistryOrderDBRequest { Code = prescription }));
        Assert.Equal((-1d, 10d), await Totals());
        Assert.Empty(await prescriptions.GetRegistryOrderInfosDBAsync(new GetRegistryOrderInfosDBRequest { RegistryChartCode = chart }));
        Assert.False(await prescriptions.RemoveRegistryOrderDBAsync(new RemoveRegistryOrderDBRequest { Code = prescription }));
    }

    [Fact]
    public async Task ChartAndVisitDateTypesBoundTheirTimes() {
        var charts = _factory.Get<IPetCareRegistryChatDBService>();
        // Six charts dated today and 3, 20, 60, 200 and 400 days back, numbered D0, D-3 and so on,
        // so the keyword d selects them apart from charts of other facts.
        foreach (var days in new[] { 0, -3, -20, -60, -200, -400 }) {
            await charts.CreateRegistryChartDBAsync(new CreateRegistryChartDBRequest { Data = new PetCareRegistryChartDTO { RegistryNumber = "D" + days, RegistryTime = DateTime.Now.AddDays(days) } });
        }
        var chartCounts = new List<int>();
        for (var dateType = 0; dateType <= 5; dateType++) {
            // PageSize 1 shows that TotalCount counts every match, not just the page.
            chartCounts.Add((await charts.GetRegistryChartByPageDBAsync(new GetRegistryChartByPageDBRequest { DateType = dateType, Keyword = "d", PageSize = 1 })).TotalCount);
        }
        // DateType 0 counts all six; each step from 1 to 5 admits one more back-dated chart, from
        // today alone up to 200 days back, and the 400-day chart only counts under 0.
        Assert.Equal(new[] { 6, 1, 2, 3, 4, 5 }, chartCounts);

        var visits = _factory.Get<IPetCareRegistryVisitDBService>();
        foreach (var (days, type) in new[] { (0, PetCareVisitTypeEnum.Pending), (1, PetCareVisitTypeEnum.Pending), (-1, PetCareVisitTypeEnum.Pending), (-1, PetCareVisitTypeEnum.Completed) }) {
            // Visits sit at noon so no plan time lands on a day boundary: two yesterday, one
            // pending and one completed, one today and one tomorrow.
            await visits.CreateRegistryVisitDBAsync(new CreateRegistryVisitDBRequest { Data = new PetCareRegistryVisitDTO { VisitPlanTime = DateTime.Today.AddDays(days).AddHours(12), VisitType = type } });
        }
        var visitCounts = new List<int>();
        for (var dateType = 0; dateType <= 4; dateType++) {
            visitCounts.Add((await visits.GetRegistryVisitByPageDBAsync(new GetRegistryVisitByPageDBRequest { DateType = dateType })).TotalCount);
        }
        // DateType 0 counts all four; the others each select a subset, with 3 the widest at three
        // visits.
        Assert.Equal(new[] { 4, 1, 1, 3, 1 }, visitCounts);
    }

    [Fact]
    public async Task ItemFiltersNarrowOnlyWhenSet() {
        var items = _factory.Get<IPetCareRegistryOrderItemDBService>();
        // Vaccine is a prescription by U001 with ProcessStatus 1 and a type entry whose JSON has
        // Code T7; X-ray is an image item left at defaults. Both names contain a, the helper's
        // keyword.
        await items.CreateRegistryOrderItemDBAsync(new CreateRegistryOrderItemDBRequest { Data = new PetCareRegistryOrderItemDTO {
            Name = "Vaccine", RegistryOrderType = PetCareRegistryOrderTypeEnum.Prescription, OrderDoctorCode = "U001", ProcessStatus = 1, TypeInfos = new List<string> { "{\"Code\":\"T7\"}" } } });
        await items.CreateRegistryOrderItemDBAsync(new CreateRegistryOrderItemDBRequest { Data = new PetCareRegistryOrderItemDTO { Name = "X-ray", RegistryOrderType = PetCareRegistryOrderTypeEnum.Image } });
        async Task<string> Names(GetRegistryOrderItemByPageDBRequest request) {
            request.Keyword = "a";
            return string.Join(",", (await items.GetRegistryOrderItemByPageDBAsync(request)).PageData.Select(x => x.Name).OrderBy(x => x));
        }

        Assert.Equal("Vaccine,X-ray", await Names(new GetRegistryOrderItemByPageDBRequest()));
        Assert.Equal("X-ray", await Names(new GetRegistryOrderItemByPageDBRequest { RegistryOrderType = PetCareRegistryOrderTypeEnum.Image }));
        Assert.Equal("Vaccine", await Names(new GetRegistryOrderItemByPageDBRequest { OrderDoctorCode = "U001" }));
        // ProcessStatus 0 is a real filter and picks X-ray's default status, while leaving it
        // unset, as in the first call, filters nothing.
        Assert.Equal("X-ray", await Names(new GetRegistryOrderItemByPageDBRequest { ProcessStatus = 0 }));
        // TypeCode matches the Code inside an item's TypeInfos entries; T8 matches none.
        Assert.Equal("Vaccine", await Names(new GetRegistryOrderItemByPageDBRequest { TypeCode = "T7" }));
        Assert.Equal("", await Names(new GetRegistryOrderItemByPageDBRequest { TypeCode = "T8" }));
    }
}
