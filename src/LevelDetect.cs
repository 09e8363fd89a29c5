/// <summary>
/// The level panel fades as Transparent does once StartTransparency is set.
/// </summary>
public class LevelDetect : Transparent {
}
