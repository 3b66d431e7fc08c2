/// <summary>
/// Parameterless, void-returning callback type that callers store and invoke as an end
/// notification.
/// </summary>
public delegate void OnEndCallback();
