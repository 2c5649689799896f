/*
 * Payment states fixed at explicit integers 0 through 5, Unpaid being default.
 */
namespace PetCareInterface.Enum;

public enum PetCarePayStatusEnum {
    Unpaid = 0,
    Paiding = 1,
    Paied = 2,
    Refunded = 3,
    Hanging = 4,
    Canceled = 5
}
