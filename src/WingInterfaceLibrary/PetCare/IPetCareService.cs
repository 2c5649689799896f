/*
 * Service-level contract for the pet care domain, paralleling the DB interfaces with request types
 * that drop the DB suffix. It covers organizations, probationary pools, users and distributors,
 * orders and payment, registry charts with their orders, items and visits, and members with their
 * pets. Several calls, such as recharge, refund, the pay-code URL and the chart's process, cancel
 * and complete steps, are state changes with their own request types.
 */
using WingInterfaceLibrary.DTO.Management;
using WingInterfaceLibrary.Result;

namespace WingInterfaceLibrary.PetCare;

public interface IPetCareService {
    Task<string> AddPetCareOrganizationAsync(AddPetCareOrganizationRequest request);

    Task<PageResult<PetCareOrganizationResult>> GetPetCareOrganizationPagesAsync(GetGetPetCareOrganizationPagesRequest request);

    Task<PetCareOrganizationResult> GetPetCareOrganizationDetailAsync(GetPetCareOrganizationRequest request);

    Task<bool> UpdatePetCareOrganizationAsync(UpdatePetCareOrganizationRequest request);

    Task<string> AddPetCareProbationaryPoolRecordAsync(AddPetCareProbationaryPoolRecordRequest request);

    Task<PageResult<PetCareProbationaryPoolRecordResult>> GetPetCareProbationaryPoolRecordListAsync(GetPetCareProbationaryPoolRecordListRequest request);

    Task<string> UpdatePetCareProbationaryPoolAsync(UpdatePetCareProbationaryPoolRequest request);

    Task<PageResult<PetCareProbationaryPoolResult>> GetPetCareProbationaryPoolListAsync(GetPetCareProbationaryPoolListRequest request);

    Task<IList<PetCareProbationaryPoolResult>> GetPetCareProbationaryPoolByOrganizationAsync(GetPetCareProbationaryPoolListByOrganizationRequest request);

    /// <summary>
    /// Pages organization users as ManageOrganizationUserDTO from the imported Management DTO
    /// namespace.
    /// </summary>
    Task<PageResult<ManageOrganizationUserDTO>> GetPetCareUsersPagesAsync(GetPetCareGetDirectorPagesRequest request);
    Task<bool> SetPetCareOrganizationSuperUserAsync(SetPetCareOrganizationSuperUserRequest request);
    Task<IList<PetCareOrganizationResult>> GetPetCareOrganizationPagesByCodesAsync(GetGetPetCareOrganizationPagesByCodesRequest request);

    /// <summary>
    /// Returns a Task although the name has no Async suffix, so callers must still await it.
    /// </summary>
    Task<PageResult<ManageOrganizationUserDTO>> GetPareCareSuperUserPages(GetPetCareUserPagesRequest request);

    Task<string> AddPetCareImplementationRecordAsync(AddPetCareImplementationRecordRequest request);
    /// <summary>
    /// The update reuses AddPetCareImplementationRecordRequest, matching the DB interface's update.
    /// </summary>
    Task<bool> UpdatePetCareImplementationRecordAsync(AddPetCareImplementationRecordRequest request);
    Task<PageResult<PetCareImplementationRecordResult>> GetPetCareImplementationRecordPagesAsync(GetPetCareImplementationRecordPagesRequest request);
    Task<PageResult<PetCarePetCarePaymentOrderPagesResult>> GetPetCarePetCarePaymentOrderPagesAsync(GetPetCarePaymentOrderPagesRequest request);
    /// <summary>
    /// Returns a bool, whereas the DB-level order add returns a string.
    /// </summary>
    Task<bool> AddPetCareOrderAsync(AddPetCareOrderRequest request);
    Task<bool> UpdatePetCareOrderAsync(UpdatePetCareOrderRequest request);
    Task<PageResult<PetCareOrderDTO>> GetPetCareOrderPagesAsync(GetPetCareOrderPagesRequest request);
    /// <summary>
    /// Apply and audit are separate calls; PetCareOrderStatusEnum lists PendingAudit and
    /// RejectedAudit among its states.
    /// </summary>
    Task<bool> ApplyPetCareOrderAsync(ApplyPetCareOrderRequest request);
    Task<bool> AuditPetCareOrderAsync(AuditPetCareOrderRequest request);
    /// <summary>
    /// Cancel and delete both identify the order with PetCareOrderByOrderNumberRequest, the same
    /// type GetPetCareOrderAsync takes.
    /// </summary>
    Task<bool> CanceledPetCareOrderAsync(PetCareOrderByOrderNumberRequest request);
    Task<bool> DeletedPetCareOrderAsync(PetCareOrderByOrderNumberRequest request);
    /// <summary>
    /// Distributors are paged with the same request type as GetPareCareSuperUserPages.
    /// </summary>
    Task<PageResult<DistributorDTO>> GetDistributorsPagesAsync(GetPetCareUserPagesRequest request);

    /// <summary>
    /// 获取二维码支付地址
    /// </summary>
    /// <param name="request">入参</param>
    Task<string> GetPetCareOrderPayCodeUrl(PetCareOrderPayRequest request);

    Task<PetCareOrderDTO> GetPetCareOrderAsync(PetCareOrderByOrderNumberRequest request);

    Task<string> CreateRegistryChartAsync(CreateRegistryChartRequest request);
    Task<bool> UpdateRegistryChartAsync(UpdateRegistryChartRequest request);
    Task<PetCareRegistryChartDTO> GetRegistryChartAsync(GetRegistryChartRequest request);
    Task<PageResult<PetCareRegistryChartDTO>> GetRegistryChartByPageAsync(GetRegistryChartByPageRequest request);
    /// <summary>
    /// A second chart pager, with its own GetMemberRegistryChartByPageRequest.
    /// </summary>
    Task<PageResult<PetCareRegistryChartDTO>> GetMemberRegistryChartByPageAsync(GetMemberRegistryChartByPageRequest request);
    Task<bool> RemoveRegistryChartAsync(RemoveRegistryChartRequest request);
    Task<bool> UpdateRegistryChartRemarkAsync(UpdateRegistryChartRemarkRequest request);
    /// <summary>
    /// Process, cancel and complete are separate calls; PetCareRegistryStatusEnum defines
    /// InProcess, Canceled and Completed among its four states.
    /// </summary>
    Task<bool> ProcessRegistryChartAsync(ProcessRegistryChartRequest request); 
    Task<bool> CancelRegistryChartAsync(CancelRegistryChartRequest request);    
    Task<bool> CompletedRegistryChartAsync(CompletedRegistryChartRequest request);

    /// <summary>
    /// Registry orders are created, read, paged and removed here, with no update call.
    /// </summary>
    Task<string> CreateRegistryOrderAsync(CreateRegistryOrderRequest request);
    Task<PetCareRegistryOrderDTO> GetRegistryOrderAsync(GetRegistryOrderRequest request);
    Task<PageResult<PetCareRegistryOrderDTO>> GetRegistryOrderByPageAsync(GetRegistryOrderByPageRequest request);
    Task<bool> RemoveRegistryOrderAsync(RemoveRegistryOrderRequest request);

    /// <summary>
    /// Order items are only read, paged and removed; this interface declares no create or update
    /// for them.
    /// </summary>
    Task<PetCareRegistryOrderItemDTO> GetRegistryOrderItemAsync(GetRegistryOrderItemRequest request);
    Task<PageResult<PetCareRegistryOrderItemDTO>> GetRegistryOrderItemByPageAsync(GetRegistryOrderItemByPageRequest request);
    Task<bool> RemoveRegistryOrderItemAsync(RemoveRegistryOrderItemRequest request);

    /// <summary>
    /// Visits get the full set: create, update, get, page and remove.
    /// </summary>
    Task<string> CreateRegistryVisitAsync(CreateRegistryVisitRequest request);
    Task<bool> UpdateRegistryVisitAsync(UpdateRegistryVisitRequest request);
    Task<PetCareRegistryVisitDTO> GetRegistryVisitAsync(GetRegistryVisitRequest request);
    Task<PageResult<PetCareRegistryVisitDTO>> GetRegistryVisitByPageAsync(GetRegistryVisitByPageRequest request);
    Task<bool> RemoveRegistryVisitAsync(RemoveRegistryVisitRequest request);

    Task<string> CreatePetCareMemberAsync(CreatePetCareMemberRequest request);

    /// <summary>
    /// Member numbers come as a pair, reading the last one or generating a new one, both taking
    /// only a BasePetCareRequest.
    /// </summary>
    Task<string> GetLastMemberAsync(BasePetCareRequest request);
    Task<string> GenerateMemberAsync(BasePetCareRequest request);
    Task<PetCareMemberDTO> GetPetCareMemberInfoAsync(GetPetCareMemberRequest request);
    /// <summary>
    /// A single update call here, where the DB layer splits base info and amount info.
    /// </summary>
    Task<bool> UpdatePetCareMemberInfoAsync(UpdatePetCareMemberRequest request);
    Task<bool> DeletePetCareMemberInfoAsync(DeletePetCareMemberRequest request);

    Task<PageResult<PetCareMemberDTO>> GetPetCareMemberInfoPageAsync(GetPetCareMemberPageRequest request);
    /// <summary>
    /// Recharge and refund each return a bool and take their own request type.
    /// </summary>
    Task<bool> PetCareMemberRechargeAsync(PetCareMemberRechargeRequest request);
    Task<bool> PetCareMemberRefundAsync(PetCareMemberRefundRequest request);

    Task<PageResult<PetCarePetInfoDTO>> GetPetCarePetInfoPageAsync(GetPetCarePetPageRequest request);
    Task<string> CreatePetCarePetInfoAsync(CreatePetCarePetRequest request);

    /// <summary>
    /// Medical numbers follow the member-number pair but return a MedicalNumberResult rather than a
    /// string.
    /// </summary>
    Task<MedicalNumberResult> GetLastMedicalNumberAsync(BasePetCareRequest request);
    Task<MedicalNumberResult> GenerateMedicalNumberAsync(BasePetCareRequest request);
    Task<bool> UpdatePetCarePetInfoAsync(UpdatePetCarePetRequest request);
    Task<PetCarePetInfoDTO> GetPetCarePetInfoAsync(GetPetCarePetRequest request);
    Task<bool> DeletePetCarePetInfoAsync(DeletePetCarePetRequest request);
}
