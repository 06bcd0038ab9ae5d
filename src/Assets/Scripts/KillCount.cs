/// <summary>
/// Holds kill and score as static fields, readable without an instance.
/// </summary>
public class KillCount {

    public static int kill;
    public static int score;
}
