/// <summary>
/// The arm of the second record mode, the same as the first.
/// </summary>
public class TOPArm_2 : TOPArm_1 {
}
