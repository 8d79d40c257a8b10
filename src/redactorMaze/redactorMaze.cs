using static GraphABC.GraphABC;
using static mazeData.mazeData;
using static mazeGenerator.mazeGenerator;
using static gameLogic.gameLogic;
using static UI.UiKit;
using static windowRedactorMaze.windowRedactorMaze;
using static redactorMaze_implementation.redactorMaze_implementation;

namespace redactorMaze
{
  /// <summary>
  /// Editor screen: draws the maze being edited with its tool buttons and routes clicks to
  /// redactorMazeOnMouseDown.
  /// </summary>
  public class redactorMaze
  {
    //глобальные переменные класса

    public static EditorRedrawHandler drawWindowRedactorMaze; //окно редактора лабиринта
    public static MazeSaveHandler drawWindowSaveMaze; //окно сохранения/отказа сохранения
    public static bool isSetStart = false; //True - уже есть стартовая точка
    public static bool isSetFinish = false; //True - уже есть финишная точка
    public static bool isWayinMaze = false; //True - путь в лабиринт есть

    /// <summary>
    /// Both flags are tested on their own, so when both are set the generated maze overwrites the
    /// empty one.
    /// </summary>
    public static void drawRedactor()
    {
      ClearWindow();
      MaximizeWindow();
      FillArea();
      //если вызван редактор для нового лабиринта
      if (isRedactorForNewMaze)
      {
        createEmptyMaze();
        drawMaze();
      }
      //если вызван для случайно созданного лабиринта
      if (isRedactorForGeneratedMaze)
      {
        // The generator supplies both points, so the flags are set here without any cell being
        // painted.
        generateMaze();
        isSetFinish = true;
        isSetStart = true;
        setupFinishForRandomGeneratedMap();
        drawMaze();
        // Red, the finish, is drawn at (fx, fy) and blue, the start, at (sx, sy), where the cell
        // codes below set 3 and 2.
        drawMazeFinish(fx, fy);
        drawMazeStart(sx, sy);
        // Codes 2 and 3 are written after drawMaze, so the redraw shows the generator's cells and
        // not these marks.
        maze[sx].NullBasedArray[sy] = 2;
        maze[fx].NullBasedArray[fy] = 3;
      }
      drawMazeGrid();
      drawButtonExit();
      //отрисовка функционалных кнопок
      drawButtonsForRedaction();
      drawButtonSave();
      OnMouseDown = redactorMazeOnMouseDown;
    }

    /// <summary>
    /// Reopens the maze already in memory and rebuilds start and finish from cells marked 2 and 3.
    /// </summary>
    public static void drawLastMaze()
    {
      //установка старта и конца
      for (var i = 1; i <= width - 1; i++)
      {
        // The border ring (index 0, width and height) is skipped; if a code appears more than
        // once, the last cell in scan order wins.
        for (var j = 1; j <= height - 1; j++)
        {
          if (maze[i].NullBasedArray[j] == 2)
          {
            sx = i;
            sy = j;
          }
          if (maze[i].NullBasedArray[j] == 3)
          {
            fx = i;
            fy = j;
          }
        }
      }
      // A flag is set only when the scan found its cell; with no 2 or 3, sx, sy, fx and fy keep
      // earlier values, no marker is drawn there, and the start or finish tool may mark that
      // cell again.
      isSetFinish = maze[fx].NullBasedArray[fy] == 3;
      isSetStart = maze[sx].NullBasedArray[sy] == 2;
      
      ClearWindow();
      MaximizeWindow();
      FillArea();
      drawMaze();
      if (isSetFinish) drawMazeFinish(fx, fy);
      if (isSetStart) drawMazeStart(sx, sy);
      drawMazeGrid();
      drawButtonExit();
      //отрисовка функционалных кнопок
      drawButtonsForRedaction();
      drawButtonSave();
      OnMouseDown = redactorMazeOnMouseDown;
    }

  }

  public delegate void EditorRedrawHandler();
  public delegate void MazeSaveHandler();
}
