/// <summary>
/// Records a position's old and new level as three integers.
/// </summary>
public class UpgredeAttr
{
    public int Position;
    public int OldLevel;
    public int NewLevel;

    public UpgredeAttr()
    {
    }
}
