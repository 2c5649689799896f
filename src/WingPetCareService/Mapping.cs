namespace WingPetCareService;

/// <summary>
/// Field-for-field copy between requests, DB requests and records.
/// </summary>
public static class Mapping {
    /// <summary>
    /// Copies every readable property of source onto the target's writable property of the same
    /// name and a compatible type, and returns the target.
    /// </summary>
    public static T CopyTo<T>(this object source, T target) {
        foreach (var from in source.GetType().GetProperties()) {
            var to = target!.GetType().GetProperty(from.Name);
            if (to != null && to.CanWrite && to.PropertyType.IsAssignableFrom(from.PropertyType)) {
                to.SetValue(target, from.GetValue(source));
            }
        }
        return target;
    }
}
