/*
 * Order states 0 to 7, with All set apart at 10, outside that range.
 */
namespace PetCareInterface.Enum;

public enum PetCareOrderStatusEnum {
    Pending = 0,
    PendingAudit = 1,
    RejectedAudit = 2,
    PendingPayment = 3,
    Paid = 4,
    Finish = 5,
    Cancelled = 6,
    Closed = 7,
    All = 10
}
