namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 查询宠物请求类
    /// </summary>
    public class GetPetCarePetDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string Code { get; set; }
    }
}
