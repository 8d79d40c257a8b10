using UI;
using static GraphABC.GraphABC;

namespace windowListWithMazes
{
    /// <summary>
    /// Paged list of saved maze names, 12 per page in a 3 by 4 grid.
    /// </summary>
    public class windowListWithMazes
    {
        public static OpenMazeDrawHandler drawWindowOpenMazeFromFolder;
        public static int currentPage;
        public static int totalPages;
        public static int mazes;
        public static MazeNameArray listMazes = new MazeNameArray();

        //Функция для рисовки окна список лабиринтов
        public static void drawWindowListWithMazes(int currentPage)
        {
            //счётчик колличества лабиринтов в папке
            mazes = windowListWithMazes_implementation.windowListWithMazes_implementation.countMazes();
            // Example: 25 names gives 3 pages; no names gives 0 pages and an empty page 1.
            totalPages = PABCSystem.PABCSystem.Ceil(mazes / 12.0);
            //начальное значение координаты X отвечающий за расположение кнопок в окне со списком лабиринтов
            int listX = 50;
            int listY = 25;
            //если пользователь листает лабиринты в обратной последовательности до первого 
            if (currentPage == 0) currentPage = 1;
            // The parameter hides the static field, so the field is set through the class name.
            windowListWithMazes.currentPage = currentPage;
            ClearWindow();
            UiKit.FillArea();
            windowListWithMazes_implementation.windowListWithMazes_implementation.drawButtonBack();
            windowListWithMazes_implementation.windowListWithMazes_implementation.drawButtonExit();
            windowListWithMazes_implementation.windowListWithMazes_implementation.drawButtonNext();
            OnMouseDown = windowListWithMazes_implementation.windowListWithMazes_implementation.windowListWithMazesOnMouseDown;
            windowListWithMazes_implementation.windowListWithMazes_implementation.fillListMazes(mazes);
            //счётчик для открытия лабиринтов в окне список
            int count = PABCSystem.PABCSystem.Min(currentPage * 12, mazes);
            for (int i = (currentPage - 1) * 12 + 1; i <= count; i++)
            {
                var buttonWithMaze = UiKit.CreateButton(listX, listY, 200, 75, listMazes.NullBasedArray[i - 1], RGB(0, 102, 51), RGB(24, 21, 19), 20);
                UiKit.drawButton(buttonWithMaze);
                listX += 250;
                // After three buttons (x 50, 300, 550) the next one would start at 800, so the row
                // wraps and moves down 125.
                if (listX > 600)
                {
                    listX = 50;
                    listY += 125;
                }
            }
        }
    }

    public delegate void OpenMazeDrawHandler();

    /// <summary>
    /// The maze names read from the index, listMazes.NullBasedArray[0] onwards.
    /// </summary>
    public class MazeNameArray
    {
        public string[] NullBasedArray = new string[1000];
    }
}
