/// <summary>
/// Snapshot of one item's count and level, built afresh on each ItemManager.GetItem call.
/// </summary>
public class Item
{
    public int Count;
    public int Level;
}
