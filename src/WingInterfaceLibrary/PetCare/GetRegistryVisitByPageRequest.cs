using PetCareInterface.Enum;
namespace WingInterfaceLibrary.PetCare
{
    /// <summary>
    /// 分页获取挂号回访的请求类
    /// </summary>
    public class GetRegistryVisitByPageRequest : PetCarePagedRequest
    {
        /// <summary>
        /// 随访医生
        /// </summary>
        public string? VisitDoctorCode { get; set; }
        /// <summary>
        /// 随访类型
        /// </summary>
        public PetCareVisitTypeEnum? VisitType { get; set; }
        /// <summary>
        /// 日期类型
        /// 随访日期/预约回访日期
        /// </summary>
        public int DateType { get; set; }
    }
}
