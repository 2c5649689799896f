/*
 * Registry order categories with fixed integer values 0 through 3 inclusive.
 */
namespace PetCareInterface.Enum;

public enum PetCareRegistryOrderTypeEnum {
    Registry = 0,
    Laboratory = 1,
    Image = 2,
    Prescription = 3
}
