/*
 * Order kinds; no member has value 1, and All is 10.
 */
namespace PetCareInterface.Enum;

public enum PetCareOrderTypeEnum {
    SelfOnlinePay = 0,
    ClientOnlinePay = 2,
    AdditionalSelf = 3,
    RefundSelf = 4,
    All = 10
}
