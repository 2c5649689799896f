/*
 * Storage contract for pet care orders and their implementation records. An order is changed
 * through separate calls for full update, pay info, apply, audit, status, push status and payment
 * completion, each returning a bool. Single lookup and deletion take order numbers directly
 * instead of a request object.
 */
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingInterfaceLibrary.Interface.DBPetCareInterface;

public interface IPetCareOrderDBService
{
    Task<string> AddPetCareImplementationRecordAsync(AddPetCareImplementationRecordDBRequest request);
    /// <summary>
    /// The update reuses the add request type.
    /// </summary>
    Task<bool> UpdatePetCareImplementationRecordAsync(AddPetCareImplementationRecordDBRequest request);
    Task<PageResult<PetCareImplementationRecordResult>> GetPetCareImplementationRecordPagesAsync(GetPetCareImplementationRecordPagesDBRequest request);

    Task<string> AddPetCareOrderDBAsync(AddPetCareOrderDBRequest request);
    Task<bool> UpdatePetCareOrderDBAsync(UpdatePetCareOrderDBRequest request);
    Task<bool> UpdatePetCareOrderPayInfoDBAsync(UpdatePetCareOrderPayInfoDBRequest request);
    Task<PageResult<PetCareOrderDTO>> GetPetCareOrderPagesDBAsync(GetPetCareOrderPagesDBRequest request);
    Task<bool> ApplyPetCareOrderDBAsync(ApplyPetCareOrderDBRequest request);
    Task<bool> AuditPetCareOrderDBAsync(AuditPetCareOrderDBRequest request);
    Task<bool> UpdatePetCareOrderStatusDBAsync(UpdatePetCareOrderStatusDBRequest request);
    /// <summary>
    /// Deletes any number of orders in one call.
    /// </summary>
    Task<bool> DeletedPetCareOrderDBAsync(List<string> orderNumbers);
    Task<PetCareOrderDTO> GetPetCareOrderDBAsync(string orderNumber);

    /// <summary>
    /// Returns a plain List, not a PageResult, despite the Pages name.
    /// </summary>
    Task<List<PetCareOrderDTO>> GetPetCareOrderPagesByOrderNumberDBAsync(GetPetCareOrderPagesByOrderNumberDBRequest request);
    Task<bool> PetCareOrderPaymentCompletedDBAsync(PetCareOrderPaymentCompletedDBRequest request);

    Task<bool> UpdatePetCareOrderPushStatusDBAsync(UpdatePetCareOrderPushStatusDBRequest request);
}
