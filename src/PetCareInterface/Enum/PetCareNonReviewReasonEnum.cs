/*
 * Reasons numbered 0 to 4; FarAway is the enum's default zero value.
 */
namespace PetCareInterface.Enum;

public enum PetCareNonReviewReasonEnum {
    FarAway = 0,
    Expensive = 1,
    BadEffect = 2,
    BadService = 3,
    Recovery = 4
}
