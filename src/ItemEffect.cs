/// <summary>
/// How an item of the minimap shows.
/// </summary>
public enum ItemEffect
{
    Fade,
}
