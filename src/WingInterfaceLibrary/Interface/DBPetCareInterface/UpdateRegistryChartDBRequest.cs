using WingInterfaceLibrary.PetCare;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 更新挂号病历单据请求类
    /// </summary>
    public class UpdateRegistryChartDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号病历单据数据
        /// </summary>
        public PetCareRegistryChartDTO Data { get; set; }
    }
}
