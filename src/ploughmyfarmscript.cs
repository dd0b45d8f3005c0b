/// <summary>
/// Ploughing progress shared by a level; UIScript resets both at the start of each level.
/// </summary>
public class ploughmyfarmscript
{
    public static float val;
    public static float alpha;
}
