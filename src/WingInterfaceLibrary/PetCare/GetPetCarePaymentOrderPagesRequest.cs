namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 获取支付订单列表请求
    /// </summary>
    public class GetPetCarePaymentOrderPagesRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; } = null!;

        /// <summary>
        /// 关键字
        /// </summary>
        public string? Keyword { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get; set; } = 1;

        /// <summary>
        /// 每页大小
        /// </summary>
        public int PageSize { get; set; } = 10;
    }
}
