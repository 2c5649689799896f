/*
 * Visit contact channels, fixed explicitly: Phone 0, Chat 1, Sms 2.
 */
namespace PetCareInterface.Enum;

public enum PetCareVisitModeEnum {
    Phone = 0,
    Chat = 1,
    Sms = 2
}
