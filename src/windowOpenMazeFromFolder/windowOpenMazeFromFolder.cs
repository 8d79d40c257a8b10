/*
 * Draws the window where a maze is chosen from the Лабиринты folder by typing its name, and finds
 * the start and finish cells of a grid loaded from a file. Opening the window switches typing on
 * and installs the mouse, key-down and key-press handlers, so later input goes to the name box and
 * its buttons. The three delegate fields lead to the redactor window, the last-maze drawing and
 * the paged list, and they must be assigned before use.
 */
using UI;
using static GraphABC.GraphABC;

namespace windowOpenMazeFromFolder
{
    public class windowOpenMazeFromFolder
    {
        public static RedactorMazeDrawHandler drawWindowRedactorMaze;
        public static LastMazeDrawHandler drawLastMaze;
        public static MazeListDrawHandler drawWindowListWithMazes;

        ///Функция рисует внешний вид окна загрузки лабиринта из папки
        public static void drawWindowOpenMazeFromFolder()
        {
            ClearWindow();
            NormalizeWindow();
            UiKit.FillArea();
            workWithMazeInFolder.workWithMazeInFolder.isWritingFileName = true;
            workWithMazeInFolder.workWithMazeInFolder.drawButtonBack();
            workWithMazeInFolder.workWithMazeInFolder.drawButtonList();
            windowOpenMazeFromFolder_implementation.windowOpenMazeFromFolder_implementation.drawButtonStart();
            workWithMazeInFolder.workWithMazeInFolder.drawbuttonFileName();
            OnMouseDown = windowOpenMazeFromFolder_implementation.windowOpenMazeFromFolder_implementation.windowOpenMazeFromFolderOnMouseDown;
            OnKeyDown = workWithMazeInFolder.workWithMazeInFolder.exitInputBox;
            OnKeyPress = workWithMazeInFolder.workWithMazeInFolder.fillInputBox;
        }

        ///Функция для определения точки старта и конца для лабиринта из файла
        public static void findStartAndFinishForMazeFromFile()
        {
            // Cells holding 2 set the start and cells holding 3 set the finish. If a value occurs
            // more than once, the last one in scan order wins. If it is absent, the old
            // coordinates stay.
            for (int i = 0; i <= mazeData.mazeData.width; i++)
            {
                for (int j = 0; j <= mazeData.mazeData.height; j++)
                {
                    if (mazeData.mazeData.maze[i].NullBasedArray[j] == 2)
                    {
                        mazeData.mazeData.sx = i;
                        mazeData.mazeData.sy = j;
                    }
                    if (mazeData.mazeData.maze[i].NullBasedArray[j] == 3)
                    {
                        mazeData.mazeData.fx = i;
                        mazeData.mazeData.fy = j;
                    }
                }
            }
        }
    }

    public delegate void RedactorMazeDrawHandler();
    public delegate void LastMazeDrawHandler();
    public delegate void MazeListDrawHandler(int page);
}
