/*
 * Draws the four buttons of the redactor window and maps clicks on them to actions: open a maze
 * from the folder, start a new maze, start a generated maze, or go back to the game window. The
 * rectangles tested in the mouse handler repeat the ones passed to CreateButton, so changing one
 * without the other breaks that button.
 */
using UI;
using static GraphABC.GraphABC;

namespace windowRedactorMaze_implementation
{
    public class windowRedactorMaze_implementation
    {
        ///Функция рисует кнопку ОТКРЫТЬ ГОТОВЫЙ ЛАБИРИНТ
        public static void drawButtonReadyMaze()
        {
            var buttonReadyMaze = UiKit.CreateButton(200, 50, 400, 100, "Готовый лабиринт", RGB(0, 102, 51), RGB(24, 21, 19), 20);
            UiKit.drawButton(buttonReadyMaze);
        }

        ///Функция рисует кнопку СОЗДАТЬ НОВЫЙ ЛАБИРИНТ
        public static void drawButtonNewMaze()
        {
            var buttonNewMaze = UiKit.CreateButton(200, 200, 400, 100, "Новый лабиринт", RGB(0, 102, 51), RGB(24, 21, 19), 20);
            UiKit.drawButton(buttonNewMaze);
        }

        //Функция рисует кнопку ГЕНЕРИРОВАТЬ ЛАБИРИНТ
        public static void drawButtonGenerateMaze()
        {
            var buttonGenerateMaze = UiKit.CreateButton(200, 350, 400, 100, "Сгенерировать лабиринт", RGB(0, 102, 51), RGB(24, 21, 19), 20);
            UiKit.drawButton(buttonGenerateMaze);
        }

        ///Функция рисует кнопку возвращения в главное меню
        public static void drawButtonBack()
        {
            var buttonBack = UiKit.CreateButton(250, 500, 300, 50, "Назад", RGB(0, 102, 51), RGB(24, 21, 19), 20);
            UiKit.drawButton(buttonBack);
        }

        ///Работа кнопок
        public static void windowRedactorMazeOnMouseDown(int x, int y, int mousebutton)
        {
            //открытии ГОТОВОГО ЛАБИРИНТА
            if (mousebutton == 1 && x > 200 && x < 600 && y > 50 && y < 150)
            {
                // No flag is set here, because the folder window chooses game or redactor behavior
                // from Window_Game's mode flags.
                windowOpenMazeFromFolder.windowOpenMazeFromFolder.drawWindowOpenMazeFromFolder();
            }
            //создание НОВОГО ЛАБИРИНТА
            if (mousebutton == 1 && x > 200 && x < 600 && y > 200 && y < 300)
            {
                // Only the matching flag is set. This handler clears both only on Back, so a flag
                // set on an earlier visit can still be true.
                windowRedactorMaze.windowRedactorMaze.isRedactorForNewMaze = true;
                windowRedactorMaze.windowRedactorMaze.drawInputPanel();
            }
            //создание ГЕНЕРАЦИОННОГО ЛАБИРИНТА
            if (mousebutton == 1 && x > 200 && x < 600 && y > 350 && y < 450)
            {
                windowRedactorMaze.windowRedactorMaze.isRedactorForGeneratedMaze = true;
                windowRedactorMaze.windowRedactorMaze.drawInputPanel();
            }
            //Выход в главное окно
            if (mousebutton == 1 && x > 250 && x < 550 && y > 500 && y < 550)
            {
                // Both flags are cleared after windowGame runs, so neither choice stays set once
                // the redactor is left.
                ClearWindow();
                windowRedactorMaze.windowRedactorMaze.windowGame();
                windowRedactorMaze.windowRedactorMaze.isRedactorForNewMaze = false;
                windowRedactorMaze.windowRedactorMaze.isRedactorForGeneratedMaze = false;
            }
        }
    }
}
