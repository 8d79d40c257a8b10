/*
 * An empty class, workWithMazeInFolder_implementation, with no members.
 */
namespace workWithMazeInFolder_implementation
{
    public class workWithMazeInFolder_implementation
    {
    }
}
