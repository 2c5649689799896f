/*
 * Visit progress flag: Pending is 0 and Completed is 1, nothing else.
 */
namespace PetCareInterface.Enum;

public enum PetCareVisitTypeEnum {
    Pending = 0,
    Completed = 1
}
