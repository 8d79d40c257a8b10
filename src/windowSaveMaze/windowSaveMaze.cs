using UI;
using static GraphABC.GraphABC;

namespace windowSaveMaze
{
    /// <summary>
    /// Window that saves the maze from the editor under a typed name, or refuses to when the maze
    /// has no way from the start to the finish.
    /// </summary>
    public class windowSaveMaze
    {
        ///Функция рисует окно сохранения или отказа в сохранении лабиринта
        public static void drawWindowSaveMaze()
        {
            ClearWindow();
            NormalizeWindow();
            UiKit.FillArea();
            workWithMazeInFolder.workWithMazeInFolder.drawButtonBack();
            if (redactorMaze.redactorMaze.isWayinMaze)
            {
                // The name is typed into the same box as in the window that opens a maze.
                workWithMazeInFolder.workWithMazeInFolder.isWritingFileName = true;
                windowSaveMaze_implementation.windowSaveMaze_implementation.drawButtonSave();
                workWithMazeInFolder.workWithMazeInFolder.drawbuttonFileName();
                OnKeyDown = workWithMazeInFolder.workWithMazeInFolder.exitInputBox;
                OnKeyPress = workWithMazeInFolder.workWithMazeInFolder.fillInputBox;
            }
            else windowSaveMaze_implementation.windowSaveMaze_implementation.drawButtonNoWay();
            OnMouseDown = windowSaveMaze_implementation.windowSaveMaze_implementation.windowSaveMazeOnMouseDown;
        }
    }
}
