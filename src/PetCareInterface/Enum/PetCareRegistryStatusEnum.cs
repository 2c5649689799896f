/*
 * Registry states Pending, InProcess, Completed and Canceled, numbered 0 to 3.
 */
namespace PetCareInterface.Enum;

public enum PetCareRegistryStatusEnum {
    Pending = 0,
    InProcess = 1,
    Completed = 2,
    Canceled = 3
}
