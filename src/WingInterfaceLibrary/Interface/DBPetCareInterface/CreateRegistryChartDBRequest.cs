using WingInterfaceLibrary.PetCare;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 新增挂号病历单据请求类
    /// </summary>
    public class CreateRegistryChartDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 挂号病历单据数据
        /// </summary>
        public PetCareRegistryChartDTO Data { get; set; }
    }
}
