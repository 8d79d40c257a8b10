/*
 * An empty class, saveAndLoadMaze_implementation, with no members.
 */
namespace saveAndLoadMaze_implementation
{
    public class saveAndLoadMaze_implementation
    {
    }
}
