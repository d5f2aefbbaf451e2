// Progress of ship levels 0 to 14, then moon levels 0 to 14.
public class Levels
{
    public int[] progress;

    /// <summary>
    /// Keeps the caller's array itself, so the Change methods write into it.
    /// </summary>
    public Levels(int[] progress)
    {
        this.progress = progress;
    }

    public int GetShipProgressOnIndex(int index)
    {
        return progress[index];
    }

    public int GetMoonProgressOnIndex(int index)
    {
        // Moon level i is entry 15 + i, so moon level 2 reads entry 17.
        return progress[15 + index];
    }

    public void ChangeShipProgress(int index, int newProgress)
    {
        progress[index] = newProgress;
    }

    public void ChangeMoonProgress(int index, int newProgress)
    {
        progress[15 + index] = newProgress;
    }
}
