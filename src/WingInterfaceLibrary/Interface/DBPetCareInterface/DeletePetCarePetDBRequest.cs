namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// 删除宠物请求类
    /// </summary>
    public class DeletePetCarePetDBRequest : BasePetCareDBRequest
    {
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string Code { get; set; }
    }
}
