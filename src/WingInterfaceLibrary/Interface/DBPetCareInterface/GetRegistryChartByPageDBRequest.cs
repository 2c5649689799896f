using PetCareInterface.Enum;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 获取挂号病历单据分页列表请求类
    /// </summary>
    public class GetRegistryChartByPageDBRequest : PetCarePagedDBRequest
    {
        /// <summary>
        /// 挂号类型
        /// </summary>
        public PetCareRegistryTypeEnum? RegistryType { get; set; }
        /// <summary>
        /// 挂号状态
        /// </summary>
        public PetCareRegistryStatusEnum? RegistryStatus { get; set; }
        /// <summary>
        /// 接诊医生
        /// </summary>
        public string? ConsultateDoctorCode { get; set; }
        /// <summary>
        /// 日期类型
        /// </summary>
        public int DateType { get; set; }
        /// <summary>
        /// 会员编码
        /// </summary>
        public string? MemberCode { get; set; }

        /// <summary>
        /// 宠物编码
        /// </summary>
        public string? PetCode { get; set; }
    }
}
