/*
 * Pet condition values 0 to 4, running from Health to Death.
 */
namespace PetCareInterface.Enum;

public enum PetCarePetStatusEnum {
    Health = 0,
    Recovery = 1,
    Stable = 2,
    Deteriorate = 3,
    Death = 4
}
