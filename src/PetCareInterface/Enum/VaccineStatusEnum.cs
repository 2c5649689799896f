/*
 * Vaccination state; 0 is UnKnown, so a default-initialised value reads UnKnown.
 */
namespace PetCareInterface.Enum;

public enum VaccineStatusEnum {
    UnKnown = 0,
    NotVaccinated = 1,
    Vaccinated = 2,
    IncompleteVaccination = 3
}
