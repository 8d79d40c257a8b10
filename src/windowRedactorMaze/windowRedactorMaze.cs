/*
 * Draws the redactor window with buttons for a ready maze, a new maze, a generated maze and going
 * back, then installs their click handler. The two flags record whether a new or a generated maze
 * was chosen. The three delegates lead to the input panel, the redactor and the game window, and
 * they must be assigned before a click uses them.
 */
using UI;
using static GraphABC.GraphABC;

namespace windowRedactorMaze
{
    public class windowRedactorMaze
    {
        public static bool isRedactorForNewMaze;
        public static bool isRedactorForGeneratedMaze;
        public static InputPanelDrawHandler drawInputPanel;
        public static RedactorDrawHandler drawRedactor;
        public static GameWindowHandler windowGame;

        ///Функция рисует внешний вид окна редактора лабиринта 
        public static void drawWindowRedactorMaze()
        {
            ClearWindow();
            UiKit.FillArea();
            windowRedactorMaze_implementation.windowRedactorMaze_implementation.drawButtonReadyMaze();
            windowRedactorMaze_implementation.windowRedactorMaze_implementation.drawButtonNewMaze();
            windowRedactorMaze_implementation.windowRedactorMaze_implementation.drawButtonGenerateMaze();
            windowRedactorMaze_implementation.windowRedactorMaze_implementation.drawButtonBack();
            OnMouseDown = windowRedactorMaze_implementation.windowRedactorMaze_implementation.windowRedactorMazeOnMouseDown;
        }
    }

    public delegate void InputPanelDrawHandler();
    public delegate void RedactorDrawHandler();
    public delegate void GameWindowHandler();
}
