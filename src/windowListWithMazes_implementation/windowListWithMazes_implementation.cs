/*
 * Backs the paged maze list window by counting and reading the names in the index file Список
 * лабиринтов.txt, drawing the three bottom buttons and handling clicks. State is shared through
 * static fields of windowListWithMazes. Drawing a page sets mazes, totalPages and currentPage and
 * fills listMazes. The mouse handler later reads those fields to find which tile of the current
 * page was hit. A tile click loads that maze file and hands the grid to the game or to the
 * redactor, depending on which mode flag is set in Window_Game.
 */
using UI;
using static GraphABC.GraphABC;

namespace windowListWithMazes_implementation
{
    public class windowListWithMazes_implementation
    {
        ///Функция подсчёта колличества лабиринтов
        public static int countMazes()
        {
            PABCSystem.Text ListMazes = default(PABCSystem.Text);
            PABCSystem.PABCSystem.TextFileInit(ref ListMazes);
            int numFile;
            string TextNextLine = "";
            PABCSystem.PABCSystem.AssignFile(ListMazes, PABCSystem.PABCSystem.GetCurrentDir() + "\\Лабиринты\\Список лабиринтов.txt");
            PABCSystem.PABCSystem.Reset(ListMazes);
            numFile = 0;
            // Each line read counts as one maze, and an empty file gives 0.
            while (PABCSystem.PABCSystem.Eof(ListMazes) != true)
            {
                PABCSystem.PABCSystem.Readln(ListMazes, ref TextNextLine);
                numFile += 1;
            }
            PABCSystem.PABCSystem.CloseFile(ListMazes);
            return numFile;
        }

        ///Функция рисует кнопку назад
        public static void drawButtonBack()
        {
            // The rectangle 50..200 by 525..575 is the one the mouse handler tests for this
            // button, so the two must change together.
            var buttonBack = UiKit.CreateButton(50, 525, 150, 50, "Назад", RGB(0, 102, 51), RGB(24, 21, 19), 20);
            UiKit.drawButton(buttonBack);
        }

        ///Функция рисует кнопку выйти
        public static void drawButtonExit()
        {
            var buttonExit = UiKit.CreateButton(250, 525, 300, 50, "Выйти", RGB(0, 102, 51), RGB(24, 21, 19), 20);
            UiKit.drawButton(buttonExit);
        }

        ///Функция рисует кнопку вперед для листания лабиринтов
        public static void drawButtonNext()
        {
            var buttonNext = UiKit.CreateButton(600, 525, 150, 50, "Вперёд", RGB(0, 102, 51), RGB(24, 21, 19), 20);
            UiKit.drawButton(buttonNext);
        }

        public static void windowListWithMazesOnMouseDown(int x, int y, int mousebutton)
        {
            // Page 0 is treated as page 1, as in drawWindowListWithMazes; otherwise the loop below
            // would start i at -11.
            if (windowListWithMazes.windowListWithMazes.currentPage == 0) windowListWithMazes.windowListWithMazes.currentPage = 1;
            //выход к пользовательскому окну с загрузкой лабиринта из папки
            if (mousebutton == 1 && x > 250 && x < 550 && y > 525 && y < 575)
            {
                // The call goes through a delegate field, which must be assigned before this
                // window gets clicks, or the call throws.
                windowListWithMazes.windowListWithMazes.drawWindowOpenMazeFromFolder();
            }
            //если пользователь нажал кнопку назад
            if (mousebutton == 1 && x > 50 && x < 200 && y > 525 && y < 575 && windowListWithMazes.windowListWithMazes.currentPage > 1)
            {
                // Back acts only above page 1 and forward only below totalPages, so the page stays
                // within 1..totalPages. The redraw reinstalls this handler and refills listMazes.
                windowListWithMazes.windowListWithMazes.currentPage -= 1;
                windowListWithMazes.windowListWithMazes.drawWindowListWithMazes(windowListWithMazes.windowListWithMazes.currentPage);
            }
            //если пользователь нажал кнопку вперёд
            if (mousebutton == 1 && x > 600 && x < 750 && y > 525 && y < 575 && windowListWithMazes.windowListWithMazes.currentPage < windowListWithMazes.windowListWithMazes.totalPages)
            {
                windowListWithMazes.windowListWithMazes.currentPage += 1;
                windowListWithMazes.windowListWithMazes.drawWindowListWithMazes(windowListWithMazes.windowListWithMazes.currentPage);
            }
            // After a page change the loop tests tiles of the new page. Tiles end at y 475 while
            // the buttons start at 525, so the same click matches no tile.
            int count = PABCSystem.PABCSystem.Min(windowListWithMazes.windowListWithMazes.currentPage * 12, windowListWithMazes.windowListWithMazes.mazes);
            for (int i = (windowListWithMazes.windowListWithMazes.currentPage - 1) * 12 + 1; i <= count; i++)
            {
                // For i = 17 on page 2, listNum is 4, giving column 1 and row 1. The tile spans x
                // 300..500 and y 150..225, the spot where the drawing loop placed it.
                int listNum = (i - 1) % 12;
                //координаты по x
                int listCoordinatesX = 50 + (250 * (listNum % 3));
                //координаты по y
                int listCoordinatesY = 25 + (125 * (listNum / 3));
                //если пользователь выбрал лабиринт из списка
                if (mousebutton == 1 && x > listCoordinatesX && x < listCoordinatesX + 200 && y > listCoordinatesY && y < listCoordinatesY + 75)
                {
                    // Slot i-1 holds line i of the index file, as filled by fillListMazes.
                    saveAndLoadMaze.saveAndLoadMaze.loadMazeFromFile(windowListWithMazes.windowListWithMazes.listMazes.NullBasedArray[i - 1]);
                    //если пользователь играет в игру
                    if (Window_Game.Window_Game.isGame)
                    {
                        // In game mode the start and finish cells are found in the loaded grid
                        // before the game begins.
                        windowOpenMazeFromFolder.windowOpenMazeFromFolder.findStartAndFinishForMazeFromFile();
                        gameLogic.gameLogic.gameForMazeFromFile();
                        // Clearing the flag stops exitInputBox and fillInputBox from changing the
                        // name after this window is left.
                        workWithMazeInFolder.workWithMazeInFolder.isWritingFileName = false;
                        workWithMazeInFolder.workWithMazeInFolder.fileName = "";
                    }
                    //если пользователь редактирует лабиринт
                    else if (Window_Game.Window_Game.isRedactor)
                    {
                        windowOpenMazeFromFolder.windowOpenMazeFromFolder.drawLastMaze();
                        workWithMazeInFolder.workWithMazeInFolder.isWritingFileName = false;
                        workWithMazeInFolder.workWithMazeInFolder.fileName = "";
                    }
                    // Tiles do not overlap, so at most one can match.
                    break;
                }
            }
        }

        public static void fillListMazes(int mazes)
        {
            PABCSystem.Text ListMazes = default(PABCSystem.Text);
            PABCSystem.PABCSystem.TextFileInit(ref ListMazes);
            mazes = countMazes();
            PABCSystem.PABCSystem.AssignFile(ListMazes, PABCSystem.PABCSystem.GetCurrentDir() + "\\Лабиринты\\Список лабиринтов.txt");
            PABCSystem.PABCSystem.Reset(ListMazes);
            for (int i = 1; i <= mazes; i++)
            {
                // Line i of the index goes to slot i-1. The array has 1000 slots, so a longer
                // index runs past its end.
                PABCSystem.PABCSystem.Readln(ListMazes, ref windowListWithMazes.windowListWithMazes.listMazes.NullBasedArray[i - 1]);
            }
            PABCSystem.PABCSystem.CloseFile(ListMazes);
        }
    }
}
