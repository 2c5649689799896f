namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 宠物医院组织试用池总数汇总
    /// </summary>
    public class PetCareProbationaryPoolResult
    {
        /// <summary>
        /// 试用池记录编码
        /// </summary>
        public string Code { get; set; } = null!;

        /// <summary>
        /// 关联人员的名称
        /// </summary>
        public string AssociatedName { get; set; } = null!;

        /// <summary>
        /// 关联人员的编码
        /// </summary>
        public string AssociatedCode { get; set; } = null!;

        /// <summary>
        /// 分配数量
        /// </summary>
        public int AllocationQuotas { get; set; }

        /// <summary>
        /// 剩余数量
        /// </summary>
        public int RemainingQuotas { get; set; }
    }
   
}
