namespace saveAndLoadMaze_implementation______
{
    /// <summary>
    /// Empty holder class with no members.
    /// </summary>
    public class saveAndLoadMaze_implementation______
    {
    }
}
