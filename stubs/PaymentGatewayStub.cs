// Stand-in for the outside payment gateway, which cannot be had here. It creates pay orders and
// pages them; a pay order stays unpaid, since nothing here marks one paid.
namespace PetCareStubs;

/// <summary>
/// One pay order for an order number and amount.
/// </summary>
public class StubPayOrder {
    public string PayOrderNo { get; set; }
    public string OrderNumber { get; set; }
    public double Amount { get; set; }
    public int Source { get; set; }
    public int PayType { get; set; }
    public string CodeUrl { get; set; }
    public string UserCode { get; set; }
    public DateTime CreateTime { get; set; }
    public DateTime? CompletionTime { get; set; }
}

/// <summary>
/// Payment gateway stand-in, keeping its pay orders in memory.
/// </summary>
public class PaymentGatewayStub {
    private readonly string _codeBaseUrl;
    private readonly List<StubPayOrder> _payOrders = new();

    /// <param name="codeBaseUrl">Where the pay code URLs point, on this machine.</param>
    public PaymentGatewayStub(string codeBaseUrl) {
        _codeBaseUrl = codeBaseUrl;
    }

    public StubPayOrder CreatePayOrder(string orderNumber, double amount, int source, int payType, string userCode) {
        var payOrderNo = "PAY" + Guid.NewGuid().ToString("N");
        var payOrder = new StubPayOrder {
            PayOrderNo = payOrderNo,
            OrderNumber = orderNumber,
            Amount = amount,
            Source = source,
            PayType = payType,
            CodeUrl = _codeBaseUrl.TrimEnd('/') + "/" + payOrderNo,
            UserCode = userCode,
            CreateTime = DateTime.Now
        };
        lock (_payOrders) {
            _payOrders.Add(payOrder);
        }
        return payOrder;
    }

    /// <summary>
    /// One page (PageIndex from 1) of the pay orders, newest first, Keyword on PayOrderNo and the
    /// related order number.
    /// </summary>
    public (List<StubPayOrder> PayOrders, int TotalCount) GetPayOrdersPage(string? keyword, int pageIndex, int pageSize) {
        lock (_payOrders) {
            var payOrders = _payOrders.Where(x => string.IsNullOrEmpty(keyword)
                || x.PayOrderNo.Contains(keyword, StringComparison.OrdinalIgnoreCase) || x.OrderNumber.Contains(keyword, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(x => x.CreateTime).ToList();
            return (payOrders.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList(), payOrders.Count);
        }
    }
}
