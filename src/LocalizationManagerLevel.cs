/// <summary>
/// The localisation service as the race and bowling scenes name it.
/// </summary>
public class LocalizationManagerLevel : LocalizationManager {
}
