/// <summary>
/// What every scene shares.
/// </summary>
public class Project {
    public static Device Device;
}
