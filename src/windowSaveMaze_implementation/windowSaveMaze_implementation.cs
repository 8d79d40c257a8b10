using UI;
using static GraphABC.GraphABC;

namespace windowSaveMaze_implementation
{
    /// <summary>
    /// Button drawing and click handling for the save window.
    /// </summary>
    public class windowSaveMaze_implementation
    {
        ///Функция рисует кнопку сохранить
        public static void drawButtonSave()
        {
            var buttonSave = UiKit.CreateButton(275, 250, 250, 80, "Сохранить", RGB(0, 102, 51), RGB(24, 21, 19), 20);
            UiKit.drawButton(buttonSave);
        }

        ///Функция рисует отказ в сохранении лабиринта без пути
        public static void drawButtonNoWay()
        {
            var buttonNoWay = UiKit.CreateButton(175, 100, 450, 100, "Нет пути от старта до финиша!", RGB(0, 102, 51), RGB(24, 21, 19), 16);
            UiKit.drawButton(buttonNoWay);
        }

        ///Обработка нажатий мыши в окне сохранения лабиринта
        public static void windowSaveMazeOnMouseDown(int x, int y, int mousebutton)
        {
            //если пользователь ввёл имя и нажал кнопку сохранить
            if (mousebutton == 1 && redactorMaze.redactorMaze.isWayinMaze && workWithMazeInFolder.workWithMazeInFolder.fileName != "" && x > 275 && x < 525 && y > 250 && y < 330)
            {
                saveAndLoadMaze.saveAndLoadMaze.saveMazeToFile(workWithMazeInFolder.workWithMazeInFolder.fileName);
                backToRedactor();
            }
            //если пользователь нажал кнопку назад
            else if (mousebutton == 1 && x > 250 && x < 550 && y > 500 && y < 550)
            {
                backToRedactor();
            }
        }

        ///Возврат в редактор с тем же лабиринтом
        public static void backToRedactor()
        {
            workWithMazeInFolder.workWithMazeInFolder.fileName = "";
            workWithMazeInFolder.workWithMazeInFolder.isWritingFileName = false;
            redactorMaze.redactorMaze.drawLastMaze();
        }
    }
}
