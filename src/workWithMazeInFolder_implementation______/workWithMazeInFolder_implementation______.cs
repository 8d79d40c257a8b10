namespace workWithMazeInFolder_implementation______
{
    /// <summary>
    /// Empty holder class with no members.
    /// </summary>
    public class workWithMazeInFolder_implementation______
    {
    }
}
