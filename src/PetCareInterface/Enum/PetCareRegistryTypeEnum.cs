/*
 * Two registry kinds: FirstConsulte is 0 and ConsulteAgain is 1.
 */
namespace PetCareInterface.Enum;

public enum PetCareRegistryTypeEnum {
    FirstConsulte = 0,
    ConsulteAgain = 1
}
