/*
 * Holds the operator code shared by derived pet-care database requests.
 */
namespace WingInterfaceLibrary.Interface.DBPetCareInterface
{
    /// <summary>
    /// Subclasses add only their own code or data fields.
    /// </summary>
    public class BasePetCareDBRequest
    {
        /// <summary>
        /// 操作人编码
        /// </summary>
        public string OperatorCode { get; set; }
    }
}
