namespace WingInterfaceLibrary.Enum;

/// <summary>
/// Gender of a pet. UnKnown is 0, so an unset field reads as unknown.
/// </summary>
public enum AnimalGenderEnum {
    UnKnown = 0,
    Male = 1,
    Female = 2
}
