using PetCareInterface.Enum;
namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 更新挂号病历单据接诊状态请求类
    /// </summary>
    public class UpdateRegistryChartStatusDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号病历单据编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 接诊状态
        /// </summary>
        public PetCareRegistryStatusEnum RegistryStatus { get; set; }
    }
}
