using UI;
using static GraphABC.GraphABC;

namespace windowOpenMazeFromFolder_implementation
{
    /// <summary>
    /// Button drawing and click handling for the open-by-name window.
    /// </summary>
    public class windowOpenMazeFromFolder_implementation
    {
        ///Функция рисует кнопку старт
        public static void drawButtonStart()
        {
            var buttonStart = UiKit.CreateButton(275, 250, 250, 80, "Начать", RGB(0, 102, 51), RGB(24, 21, 19), 20);
            UiKit.drawButton(buttonStart);
        }

        ///Обработка нажатий мыши в окне загрузки лабиринта из папки
        public static void windowOpenMazeFromFolderOnMouseDown(int x, int y, int mousebutton)
        {
            //если пользователь нажал кнопку назад и находиться в режиме игры
            if (mousebutton == 1 && x > 250 && x < 550 && y > 500 && y < 550)
            {
                // With neither mode set, the Back click does nothing.
                if (Window_Game.Window_Game.isGame)
                {
                    workWithMazeInFolder.workWithMazeInFolder.fileName = "";
                    workWithMazeInFolder.workWithMazeInFolder.isWritingFileName = false;
                    Window_Game.Window_Game.drawWindowGameMode();
                }
                //если пользователь нажал кнопку назад и находиться в режиме редактора
                else if (Window_Game.Window_Game.isRedactor)
                {
                    workWithMazeInFolder.workWithMazeInFolder.isWritingFileName = false;
                    workWithMazeInFolder.workWithMazeInFolder.fileName = "";
                    windowOpenMazeFromFolder.windowOpenMazeFromFolder.drawWindowRedactorMaze();
                }
            }
            //если пользователь перешел к окну List
            if (mousebutton == 1 && x > 275 && x < 525 && y > 375 && y < 455)
            {
                workWithMazeInFolder.workWithMazeInFolder.isWritingFileName = false;
                workWithMazeInFolder.workWithMazeInFolder.fileName = "";
                // The list window always opens on page 1, and the typed name is cleared.
                windowOpenMazeFromFolder.windowOpenMazeFromFolder.drawWindowListWithMazes(1);
            }
            //если пользоватлеь нажал кнопку для ввода имении файла
            if (mousebutton == 1 && x > 175 && x < 625 && y > 100 && y < 200)
            {
                workWithMazeInFolder.workWithMazeInFolder.isWritingFileName = true;
                workWithMazeInFolder.workWithMazeInFolder.drawButtonInputFileName(workWithMazeInFolder.workWithMazeInFolder.fileName);
            }
            //если пользователь нажал кнопку старт
            if (mousebutton == 1 && x > 275 && x < 525 && y > 250 && y < 330)
            {
                // The name is used exactly as typed, so it must include any extension it was saved
                // with.
                if (PABCSystem.PABCSystem.FileExists(PABCSystem.PABCSystem.GetCurrentDir() + "\\Лабиринты\\" + workWithMazeInFolder.workWithMazeInFolder.fileName))
                {
                    workWithMazeInFolder.workWithMazeInFolder.isWritingFileName = false;
                    saveAndLoadMaze.saveAndLoadMaze.loadMazeFromFile(workWithMazeInFolder.workWithMazeInFolder.fileName);
                    // Size limit: a screen 1920 wide allows width up to (80 - 2) * 2 = 156; height
                    // also subtracts offsetY/13 rows. The maze is already loaded into shared data
                    // before this check.
                    if (mazeData.mazeData.width > (PABCSystem.PABCSystem.Trunc(ScreenWidth() / 24.0) - 2) * 2 || mazeData.mazeData.height > (PABCSystem.PABCSystem.Trunc(ScreenHeight() / 24.0) - PABCSystem.PABCSystem.Trunc(mazeData.mazeData.offsetY / 13.0)) * 2)
                    {
                        // Clearing the name lets the user type a new one over the message
                        // once a click on it switches typing back on.
                        workWithMazeInFolder.workWithMazeInFolder.fileName = "";
                        drawButtonIsGoodMaze("Лабиринт слишком большой");
                    }
                    else if (Window_Game.Window_Game.isGame)
                    {
                        windowOpenMazeFromFolder.windowOpenMazeFromFolder.findStartAndFinishForMazeFromFile();
                        gameLogic.gameLogic.gameForMazeFromFile();
                        workWithMazeInFolder.workWithMazeInFolder.isWritingFileName = false;
                        workWithMazeInFolder.workWithMazeInFolder.fileName = "";
                    }
                    else if (Window_Game.Window_Game.isRedactor == true)
                    {
                        windowOpenMazeFromFolder.windowOpenMazeFromFolder.drawLastMaze();
                        workWithMazeInFolder.workWithMazeInFolder.isWritingFileName = false;
                        workWithMazeInFolder.workWithMazeInFolder.fileName = "";
                    }
                }
                //если лабиринта с таким именнем нет
                else
                {
                    workWithMazeInFolder.workWithMazeInFolder.fileName = "";
                    drawButtonIsGoodMaze("Такого лабиринта нет!");
                }
            }
        }

        ///Функция рисует кнопку выбор неправильного имнени фала при передачи в параметр неверного имени
        public static void drawButtonIsGoodMaze(string text)
        {
            var buttonStart = UiKit.CreateButton(175, 100, 450, 100, text, RGB(0, 102, 51), RGB(24, 21, 19), 16);
            UiKit.drawButton(buttonStart);
        }
    }
}
