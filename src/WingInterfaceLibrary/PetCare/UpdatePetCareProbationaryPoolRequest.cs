namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// Request that updates one trial pool record; it carries the associated person together with
    /// both the allocated and the remaining quota counts, which the caller sets in the same
    /// request.
    /// </summary>
    public class UpdatePetCareProbationaryPoolRequest
    {
        /// <summary>
        /// 用户Token
        /// </summary>
        public string Token { get; set; } = null!;

        /// <summary>
        /// 试用池记录编码
        /// </summary>
        public string Code { get; set; } = null!;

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
