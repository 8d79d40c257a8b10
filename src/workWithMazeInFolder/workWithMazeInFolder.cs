using UI;
using static GraphABC.GraphABC;

namespace workWithMazeInFolder
{
    /// <summary>
    /// Shared state for the name input box: the typed name, whether typing is active, and a flag
    /// for maze validity.
    /// </summary>
    public class workWithMazeInFolder
    {
        public static bool isWritingFileName;
        /// <summary>
        /// Starts empty, and callers reset it to empty after each load attempt so the next entry
        /// starts fresh.
        /// </summary>
        public static string fileName = "";
        public static bool isGoodMaze;

        ///Функция рисует кнопку назад
        public static void drawButtonBack()
        {
            var buttonBack = UiKit.CreateButton(250, 500, 300, 50, "Назад", RGB(0, 102, 51), RGB(24, 21, 19), 20);
            UiKit.drawButton(buttonBack);
        }

        ///Функция рисует кнопку список лабиринтов
        public static void drawButtonList()
        {
            var buttonList = UiKit.CreateButton(275, 375, 250, 80, "Список лабиринтов", RGB(0, 102, 51), RGB(24, 21, 19), 20);
            UiKit.drawButton(buttonList);
        }

        ///Функция рисует кнопку ввода имени файла
        public static void drawbuttonFileName()
        {
            // Same rectangle as the input field, so the prompt is drawn over by the typed text
            // once input starts.
            var buttonFile = UiKit.CreateButton(175, 100, 450, 100, "Введите имя лабиринта:", RGB(0, 102, 51), RGB(24, 21, 19), 16);
            UiKit.drawButton(buttonFile);
        }

        ///Функция рисует кнопку поля ввода
        public static void drawButtonInputFileName(string text)
        {
            var colorInput = RGB(0, 102, 51);
            // Yellow marks the box as accepting keystrokes; green means input is off.
            if (isWritingFileName) colorInput = RGB(200, 200, 0);
            var buttonInput = UiKit.CreateButton(175, 100, 450, 100, text, colorInput, RGB(24, 21, 19), 20);
            UiKit.drawButton(buttonInput);
        }

        ///Функция выхода из ввода имении файла
        public static void exitInputBox(int key)
        {
            // Key codes 8 and 13 are Backspace and Enter; all other keys are ignored here.
            if (isWritingFileName == true)
            {
                //если нажата клавича backspace
                if (key == 8)
                {
                    // Removes the last character; the 1-based position equals the length.
                    PABCSystem.PABCSystem.Delete(ref fileName, fileName.Length, 1);
                    drawButtonInputFileName(fileName);
                }
                //если нажата клавиша enter
                if (key == 13)
                {
                    isWritingFileName = false;
                }
            }
        }

        ///Функция ввода имени файла разрешает существавание трёх типов символов 1) цифры 2)латинские буквы большого регистра 3) латинские буквы малого регистра
        public static void fillInputBox(char ch)
        {
            string text = "";
            // Accepts only ASCII digits and Latin letters, up to 10 characters, so the name can be
            // joined straight into a file path.
            if (isWritingFileName == true && fileName.Length < 10 && ((ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z')))
            {
                text = fileName + ch;
                // The box is redrawn before the name is updated, with the new text.
                drawButtonInputFileName(text);
                fileName = text;
            }
        }
    }
}
