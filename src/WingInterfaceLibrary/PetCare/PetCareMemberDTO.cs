using System;

namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 宠物店会员
    /// </summary>
    public class PetCareMemberDTO
    {
        /// <summary>
        /// 会员编号
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 会员类型
        /// </summary>
        public int Source { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 会员余额
        /// </summary>
        public double Balance { get; set; }
        /// <summary>
        /// 充值金额
        /// </summary>
        public double Deposit { get; set; }
        /// <summary>
        /// 累计消费
        /// </summary>
        public double AccumulatedConsumption { get; set; }
        /// <summary>
        /// 上次消费时间
        /// </summary>
        public DateTime LastConsumptionTime { get; set; }
    }
}
