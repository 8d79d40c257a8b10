/*
 * Runs the maze editor: it draws the editor's buttons, handles its mouse clicks and edits cells of
 * the shared `maze` grid. Cell codes are 0 (black), 1 (white), 2 (blue start) and 3 (red finish).
 * `redactorMazeOnMouseDown` turns a click into a 12‑pixel cell for `ceilCell` or hit-tests the
 * tool, save and exit buttons, and `selectedMode` records which tool `ceilCell` applies. Every
 * button position is computed from ScreenWidth/ScreenHeight once when drawing and again when
 * hit-testing, so a change to one layout must be made in both places. `ceilCell` keeps `sx`, `sy`,
 * `fx`, `fy` and the `isSetStart`/`isSetFinish` flags in step with codes 2 and 3, and `isWarning`
 * holds the state of the exit confirmation.
 */
using System.Drawing;
using UI;
using static GraphABC.GraphABC;
using static PABCSystem.PABCSystem;
using static mazeData.mazeData;
using static gameLogic.gameLogic;
using static UI.UiKit;
using static windowRedactorMaze.windowRedactorMaze;
using static redactorMaze.redactorMaze;

namespace redactorMaze_implementation
{
  public class redactorMaze_implementation
  {
    //глобальные переменные класса

    static redactorMaze_implementation()
    {
      // Tool buttons take their top and height from the screen width; a 1920‑pixel width gives
      // yMode 40 and hMode 53.
      yMode = Trunc(ScreenWidth() / 48.0);
      hMode = Trunc(ScreenWidth() / 36.0);
    }

    public static int yMode;
    public static int hMode;
    /// <summary>
    /// After `selectedMode` runs, at most one mode flag is true. All four stay false until a tool
    /// button is clicked, and until then grid clicks change nothing.
    /// </summary>
    public static bool isMode1 = false; //флаг для того, чтобы отсылаться к первой кнопке и тд
    public static bool isMode2 = false;
    public static bool isMode3 = false;
    public static bool isMode4 = false;
    /// <summary>
    /// While this is true, clicks in the exit area are tested against Да/Нет instead of opening the
    /// prompt again.
    /// </summary>
    public static bool isWarning = false; //флаг для отображения окна подтверждения выхода из редактора

    /// <summary>
    /// Sets every interior cell to 1 and the outer ring (index 0 and width, 0 and height) to 0.
    /// `maze` needs width+1 rows of height+1 cells.
    /// </summary>
    public static void createEmptyMaze()
    {
      for (var i = 1; i <= width - 1; i++)
      {
        for (var j = 1; j <= height - 1; j++)
        {
          maze[i].NullBasedArray[j] = 1;
        }
      }
      // The click test in `redactorMazeOnMouseDown` excludes these ring cells, so the editor
      // cannot change them.
      for (var i = 0; i <= width; i++)
      {
        maze[i].NullBasedArray[0] = 0;
        maze[i].NullBasedArray[height] = 0;
      }
      for (var i = 0; i <= height; i++)
      {
        maze[width].NullBasedArray[i] = 0;
        maze[0].NullBasedArray[i] = 0;
      }
    }

    public static void drawButtonExit()
    {
      var btn = new Button();
      // On a 1920×1080 screen this gives x 38, y 21, w 266, h 84. The exit hit test and the
      // warning panel use the same area.
      var x = Trunc(ScreenWidth() / 50.0);
      var y = Trunc(ScreenHeight() / 50.0);
      var w = x * 7;
      var h = y * 4;
      btn = CreateButton(x, y, w, h, "Выход", RGB(0, 102, 51), RGB(24, 21, 19), 20);
      drawButton(btn);
    }

    public static void drawButtonsForRedaction()
    {
      //btn1 - белый, btn2 - воздух, btn3 - синий, btn4 - финиш
      var btn1 = new Button();
      var btn2 = new Button();
      var btn3 = new Button();
      var btn4 = new Button();
      // The unit is ScreenWidth/64. The first button starts 7 units left of centre, each button is
      // 2 units wide, and the buttons are 4 units apart. At 1920 wide they sit at 750, 870, 990
      // and 1110, each 60 wide.
      var x = Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0);
      // Pen width and colour are set before each drawButton call and reset to 0 and black at the
      // end.
      SetPenWidth(10);
      SetPenColor(Color.White);
      btn1 = CreateButton(x, yMode, 2 * Trunc(ScreenWidth() / 64.0), hMode, "", Color.White, RGB(24, 21, 19), 20);
      drawButton(btn1);
      SetPenColor(Color.Black);
      x += 4 * Trunc(ScreenWidth() / 64.0); //сдвинули для печати
      btn2 = CreateButton(x, yMode, 2 * Trunc(ScreenWidth() / 64.0), hMode, "", Color.Black, RGB(24, 21, 19), 20);
      drawButton(btn2);
      SetPenColor(Color.Blue);
      x += 4 * Trunc(ScreenWidth() / 64.0);
      btn3 = CreateButton(x, yMode, 2 * Trunc(ScreenWidth() / 64.0), hMode, "", Color.Blue, RGB(24, 21, 19), 20);
      drawButton(btn3);
      SetPenColor(Color.Red);
      x += 4 * Trunc(ScreenWidth() / 64.0);
      btn4 = CreateButton(x, yMode, 2 * Trunc(ScreenWidth() / 64.0), hMode, "", Color.Red, RGB(24, 21, 19), 20);
      drawButton(btn4);
      SetPenWidth(0);
      SetPenColor(Color.Black);
    }

    public static void drawButtonSave()
    {
      var btn = new Button();
      // At 1920 wide this gives x 1616 and w 266, so the button ends at 1882, which is the hit
      // test's ScreenWidth − ScreenWidth/50 bound.
      var x = ScreenWidth() - 8 * Trunc(ScreenWidth() / 50.0);
      var y = Trunc(ScreenHeight() / 50.0);
      var w = 7 * Trunc(ScreenWidth() / 50.0);
      var h = y * 4;
      btn = CreateButton(x, y, w, h, "Сохранить", RGB(0, 102, 51), RGB(24, 21, 19), 20);
      drawButton(btn);
    }

    /// <summary>
    /// The grid and tool tests are separate ifs. Save, exit, Да and Нет form one else-if chain, so
    /// a click triggers at most one of those four.
    /// </summary>
    public static void redactorMazeOnMouseDown(int x, int y, int mousebutton)
    {
      //если нажали на клеточку лабиринта
      if ((mousebutton == 1) && (x > offsetX + 12) && (x < offsetX + width * 12) && (y > offsetY + 12) && (y < offsetY + height * 12))
      {
        // The strict bounds give xc from 1 to width−1. For example, with offsetX 100, x 137 gives
        // xc (137−100)/12 = 3.
        var xc = (x - offsetX) / 12;
        var yc = (y - offsetY) / 12;
        ceilCell(xc, yc);
      }
      //нажата кнопка с белой клеточкой
      var b = 4 * Trunc(ScreenWidth() / 64.0);
      if ((mousebutton == 1) && (x > Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0)) && (x < Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0) + 2 * Trunc(ScreenWidth() / 64.0)) && (y > yMode) && (y < yMode + hMode))
      {
        selectedMode(1);
        drawingSelectedMode(Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0), 1);
      }
      //нажата кнопка с черной клеточкой
      if ((mousebutton == 1) && (x > Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0) + b) && (x < Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0) + b + 2 * Trunc(ScreenWidth() / 64.0)) && (y > yMode) && (y < yMode + hMode))
      {
        selectedMode(2);
        drawingSelectedMode(Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0) + b, 2);
      }
      //нажата синяя клеточка
      if ((mousebutton == 1) && (x > Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0) + 2 * b) && (x < Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0) + 2 * b + 2 * Trunc(ScreenWidth() / 64.0)) && (y > yMode) && (y < yMode + hMode))
      {
        selectedMode(3);
        drawingSelectedMode(Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0) + 2 * b, 3);
      }
      //нажата красная клеточка
      if ((mousebutton == 1) && (x > Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0) + 3 * b) && (x < Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0) + 3 * b + 2 * Trunc(ScreenWidth() / 64.0)) && (y > yMode) && (y < yMode + hMode))
      {
        selectedMode(4);
        drawingSelectedMode(Trunc(ScreenWidth() / 2.0) - 7 * Trunc(ScreenWidth() / 64.0) + 3 * b, 4);
      }
      //нажата кнопка сохранить
      if ((mousebutton == 1) && (x > ScreenWidth() - 8 * Trunc(ScreenWidth() / 50.0)) && (x < ScreenWidth() - 1 * Trunc(ScreenWidth() / 50.0)) && (y > Trunc(ScreenHeight() / 50.0)) && (y < 5 * Trunc(ScreenHeight() / 50.0)))
      {
        // The path check is refreshed on every save click, before `drawWindowSaveMaze` is invoked.
        // That delegate must be assigned, or the call throws NullReferenceException.
        isWayinMaze = isWay();
        drawWindowSaveMaze();
      }
        else
        if ((mousebutton == 1) && (!isWarning) && (x > Trunc(ScreenWidth() / 50.0)) && (x < Trunc(ScreenWidth() / 50.0) * 8) && (y > Trunc(ScreenHeight() / 50.0)) && (y < Trunc(ScreenHeight() / 50.0) * 5))
        {
          // The editor-origin flags are cleared as soon as the prompt opens, so they stay false
          // even if the user answers Нет.
          isWarning = true;
          isRedactorForNewMaze = false;
          isRedactorForGeneratedMaze = false;
          drawButtonWarning();
        }
          else
          if ((mousebutton == 1) && isWarning && (x > Trunc(ScreenWidth() / 50.0)) && (x < Trunc(ScreenWidth() / 50.0) + Trunc(ScreenWidth() / 50.0) / 2.0 * 7) && (y > Trunc(ScreenHeight() / 50.0) * 3) && (y < Trunc(ScreenHeight() / 50.0) * 3 + Trunc(ScreenHeight() / 50.0) * 3 / 3.0 * 2))
          {
            // The Да area spans x from u to u+3.5u and y from 3v to 5v (u = ScreenWidth/50, v =
            // ScreenHeight/50), matching btn1. At 1920×1080 that is 38..171 by 63..105.
            ClearWindow();
            NormalizeWindow();
            drawWindowRedactorMaze();
            // Every cell becomes 0 and both markers are cleared, so the next editor session starts
            // with no start or finish.
            clearMaze();
            isWarning = false;
            isSetStart = false;
            isSetFinish = false;
            isRedactorForNewMaze = false;
            isRedactorForGeneratedMaze = false;
          }
            else
            if ((mousebutton == 1) && isWarning && (x > Trunc(ScreenWidth() / 50.0 / 2) * 9) && (x < Trunc(ScreenWidth() / 50.0 / 2) * 9 + Trunc(Trunc(ScreenWidth() / 50.0 / 2) * 9 / 9.0) * 7) && (y > Trunc(ScreenHeight() / 50.0) * 3) && (y < Trunc(ScreenHeight() / 50.0) * 3 + Trunc(ScreenHeight() / 50.0) * 3 / 3.0 * 2))
            {
              // Redrawing the exit button paints over the prompt panel, since both cover u..8u by
              // v..5v.
              drawButtonExit();
              isWarning = false;
            }
    }

    /// <summary>
    /// Applies the current tool to one cell, setting its code and colour together. If no mode is
    /// set, the cell is unchanged.
    /// </summary>
    public static void ceilCell(int ceilX, int ceilY)
    {
      if (isMode1)
      {
        maze[ceilX].NullBasedArray[ceilY] = 1;
        fillCell(ceilX, ceilY, Color.White);
        // The cell is already white by this point; this step only drops the start flag so the
        // start tool can place the start anew.
        if ((isSetStart) && (sx == ceilX) && (sy == ceilY))
        {
          isSetStart = false;
          maze[sx].NullBasedArray[sy] = 1;
          fillCell(sx, sy, Color.White);
        }
        if ((isSetFinish) && (fx == ceilX) && (fy == ceilY))
        {
          isSetFinish = false;
          maze[fx].NullBasedArray[fy] = 1;
          fillCell(fx, fy, Color.White);
        }
      }
      if (isMode2)
      {
        maze[ceilX].NullBasedArray[ceilY] = 0;
        fillCell(ceilX, ceilY, Color.Black);
        // A wall over the start or finish removes it and stays a wall.
        if ((isSetStart) && (sx == ceilX) && (sy == ceilY))
        {
          isSetStart = false;
        }
        if ((isSetFinish) && (fx == ceilX) && (fy == ceilY))
        {
          isSetFinish = false;
        }
      }
      if (isMode3)
      {
        //если финиш был на этом месте - убираем его оттуда
        if ((isSetFinish) && (fx == ceilX) && (fy == ceilY))
          isSetFinish = false;
        // Clicking the current start again does nothing. Otherwise the old start reverts to 1 and
        // white. For example, with the start at (3,4), a click on (5,4) sets (3,4) to 1 and (5,4)
        // to 2, and sx becomes 5.
        if ((!isSetStart) || ((isSetStart) && ((sx != ceilX) || (sy != ceilY))))
        {
          //если до этого уже стоял старт - убираем его
          if (isSetStart)
          {
            maze[sx].NullBasedArray[sy] = 1;
            fillCell(sx, sy, Color.White);
          }
          sx = ceilX;
          sy = ceilY;
          maze[ceilX].NullBasedArray[ceilY] = 2;
          fillCell(ceilX, ceilY, Color.Blue);
          isSetStart = true;
          if ((isSetFinish) && (fx == ceilX) && (fy == ceilY))
          {
            isSetFinish = false;
            maze[fx].NullBasedArray[fy] = 1;
            fillCell(fx, fy, Color.White);
          }
        }
      }
        else
        if (isMode4)
        {
          //если до этого старт был на этом месте, то убираем его оттуда
          if ((isSetStart) && (sx == ceilX) && (sy == ceilY))
            isSetStart = false;
          // Mirrors the start tool: a click on the existing finish is ignored, and the old finish
          // cell reverts to 1 before the new one is set to 3.
          if ((!isSetFinish) || ((isSetFinish) && ((fx != ceilX) || (fy != ceilY))))
          {
            //если до этого стоял финиш - убираем его
            if (isSetFinish)
            {
              maze[fx].NullBasedArray[fy] = 1;
              fillCell(fx, fy, Color.White);
            }
            fx = ceilX;
            fy = ceilY;
            maze[ceilX].NullBasedArray[ceilY] = 3;
            fillCell(ceilX, ceilY, Color.Red);
            isSetFinish = true;
            if ((isSetStart) && (sx == ceilX) && (sy == ceilY))
            {
              isSetStart = false;
              maze[sx].NullBasedArray[sy] = 1;
              fillCell(sx, sy, Color.White);
            }
          }
        }
    }

    /// <summary>
    /// Builds a one-hot set of flags; mode 3 sets only `isMode3`. A mode outside 1..4 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static void selectedMode(int mode)
    {
      var arr = new bool[4];
      arr[mode - 1] = true;
      isMode1 = arr[0];
      isMode2 = arr[1];
      isMode3 = arr[2];
      isMode4 = arr[3];
    }

    public static void drawingSelectedMode(int x, int mode)
    {
      var btn = new Button();
      // All four buttons are redrawn first to erase the previous highlight, then the chosen one is
      // drawn again with a grey pen of width 10.
      drawButtonsForRedaction();
      var c = default(Color);
      switch (mode)
      {
      case 1:
        c = Color.White;
        break;
      case 2:
        c = Color.Black;
        break;
      case 3:
        c = Color.Blue;
        break;
      case 4:
        c = Color.Red;
        break;
      }
      SetPenWidth(10);
      SetPenColor(RGB(138, 149, 151));
      // x must be the left edge of the chosen tool button, which is what the handler passes.
      btn = CreateButton(x, yMode, 2 * Trunc(ScreenWidth() / 64.0), hMode, "", c, Color.Red, 20);
      drawButton(btn);
      SetPenWidth(0);
      SetPenColor(Color.Black);
    }

    /// <summary>
    /// dijkstra returns int.MaxValue when the finish cannot be reached, and 0 when start and finish
    /// are the same cell; both count as no path, and so does a maze whose start or finish is no
    /// longer marked 2 or 3 (sx, sy, fx and fy keep the last ones set).
    /// </summary>
    public static bool isWay()
    {
      var paths = dijkstra(sx, sy, fx, fy);
      if ((paths != int.MaxValue) && (paths != 0) && (maze[sx].NullBasedArray[sy] == 2) && (maze[fx].NullBasedArray[fy] == 3))
        return true;
      else
        return false;
    }

    public static void drawButtonWarning()
    {
      var btn = new Button();
      var btn1 = new Button();
      var btn2 = new Button();
      // The grey fill covers the exit button's area (u..8u by v..5v) before the prompt is drawn
      // there.
      SetBrushColor(RGB(138, 149, 151));
      FillRect(Trunc(ScreenWidth() / 50.0), Trunc(ScreenHeight() / 50.0), Trunc(ScreenWidth() / 50.0) * 8, Trunc(ScreenHeight() / 50.0) * 5);
      var x = Trunc(ScreenWidth() / 50.0);
      var y = Trunc(ScreenHeight() / 50.0);
      var w = x * 7;
      var h = y * 2;
      // The title fills the top band from v to 3v. Да and Нет share the band from 3v to 5v, side
      // by side.
      btn = CreateButton(x, y, w, h, "Вы уверены?", RGB(0, 102, 51), RGB(24, 21, 19), 16);
      drawButton(btn);
      x = Trunc(ScreenWidth() / 50.0);
      y = Trunc(ScreenHeight() / 50.0) * 3;
      // Да is about 3.5u wide. Нет starts at Trunc(u/2)·9 with width Trunc(x/9)·7; at 1920 wide
      // both buttons are 133 pixels wide and Нет starts at 171. The handler repeats these
      // formulas.
      w = Trunc(x / 2.0) * 7;
      h = Trunc(y / 3.0) * 2;
      btn1 = CreateButton(x, y, w, h, "Да", RGB(0, 102, 51), RGB(24, 21, 19), 16);
      drawButton(btn1);
      x = Trunc(ScreenWidth() / 50.0 / 2) * 9;
      y = Trunc(ScreenHeight() / 50.0) * 3;
      w = Trunc(x / 9.0) * 7;
      h = Trunc(y / 3.0) * 2;
      btn2 = CreateButton(x, y, w, h, "Нет", RGB(0, 102, 51), RGB(24, 21, 19), 16);
      drawButton(btn2);
    }

    public static void clearMaze()
    {
      // Sets indices 0..300 in both dimensions to 0. `maze` needs at least 301 rows of 301 cells,
      // and any cells beyond index 300 keep their values.
      for (var i = 0; i <= 300; i++)
      {
        for (var j = 0; j <= 300; j++)
        {
          maze[i].NullBasedArray[j] = 0;
        }
      }
    }

  }
}
