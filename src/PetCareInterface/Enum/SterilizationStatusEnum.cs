/*
 * Sterilization state; 0 is UnKnown, so a default-initialised value reads UnKnown.
 */
namespace PetCareInterface.Enum;

public enum SterilizationStatusEnum {
    UnKnown = 0,
    Sterilized = 1,
    Unsterilized = 2
}
