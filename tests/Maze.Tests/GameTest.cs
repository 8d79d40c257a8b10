using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Xunit;
using G = GraphABC.GraphABC;
using Impl = GraphABC_implementation.GraphABC_implementation;
using Logic = gameLogic_implementation.gameLogic_implementation;
using Data = mazeData.mazeData;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MazeTests
{
    /// <summary>
    /// Starts the program once for all the tests, through its own Main.
    /// </summary>
    public class ProgramFixture
    {
        public ProgramFixture()
        {
            Impl.Main();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<ProgramFixture>
    {
    }

    /// <summary>
    /// Each test works in a folder of its own that holds a copy of the repository's Лабиринты,
    /// starts on the menu, clicks and types through GraphABC's handler fields, and reads the
    /// program's state, its files and the back buffer.
    /// </summary>
    [Collection("Game")]
    public abstract class GameTest : IDisposable
    {
        protected static readonly int ButtonGreen = Color.FromArgb(0, 102, 51).ToArgb();
        protected readonly string Folder;

        protected GameTest()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Maze.csproj"))) root = Path.GetDirectoryName(root);
            Folder = Path.Combine(Path.GetTempPath(), "maze-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "Лабиринты"));
            foreach (string file in Directory.GetFiles(Path.Combine(root, "Лабиринты")))
                File.Copy(file, Path.Combine(Folder, "Лабиринты", Path.GetFileName(file)));
            Directory.SetCurrentDirectory(Folder);
            // A test that ended in the save window, the editor or a game leaves it as a player would.
            if (Screen() == "windowSaveMazeOnMouseDown") Click(400, 525);
            if (Screen() == "redactorMazeOnMouseDown" || Screen() == "gameInterfaceOnMouseDown")
            {
                ClickExit();
                ClickYes();
            }
            G.ClearWindow();
            Menu.Menu.drawMenu();
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(Folder, true);
        }

        protected string MazeFile(string name)
        {
            return Path.Combine(Folder, "Лабиринты", name);
        }

        protected static void Click(int x, int y)
        {
            G.OnMouseDown(x, y, 1);
        }

        protected static void Key(int key)
        {
            G.OnKeyDown(key);
        }

        protected static void Type(string text)
        {
            foreach (char ch in text) G.OnKeyPress(ch);
        }

        /// <summary>
        /// The handler that takes the clicks, which tells the screen on show.
        /// </summary>
        protected static string Screen()
        {
            return G.OnMouseDown.Method.Name;
        }

        protected static int Pixel(int x, int y)
        {
            lock (Impl.MainControl) return Impl.ScreenBitmap.GetPixel(x, y).ToArgb();
        }

        /// <summary>
        /// The pixels of a rectangle of the back buffer, to compare what a screen shows.
        /// </summary>
        protected static string Region(int x, int y, int w, int h)
        {
            var pixels = new System.Text.StringBuilder();
            for (int i = x; i < x + w; i++)
                for (int j = y; j < y + h; j++) pixels.Append(Pixel(i, j)).Append(',');
            return pixels.ToString();
        }

        /// <summary>
        /// The colour inside maze cell (x, y) on screen.
        /// </summary>
        protected static int Cell(int x, int y)
        {
            return Pixel(x * 12 + Data.offsetX + 6, y * 12 + Data.offsetY + 6);
        }

        protected static void ClickCell(int x, int y)
        {
            Click(x * 12 + Data.offsetX + 6, y * 12 + Data.offsetY + 6);
        }

        /// <summary>
        /// Screen units of the game and editor screens: a fiftieth of the screen's width and height.
        /// </summary>
        protected static int U
        {
            get { return G.ScreenWidth() / 50; }
        }

        protected static int V
        {
            get { return G.ScreenHeight() / 50; }
        }

        protected static void ClickExit()
        {
            Click(U * 4, V * 3);
        }

        protected static void ClickYes()
        {
            Click(U * 2, V * 4);
        }

        protected static void ClickNo()
        {
            Click(U * 6, V * 4);
        }

        /// <summary>
        /// The editor's tool buttons: 1 passage, 2 wall, 3 start, 4 finish.
        /// </summary>
        protected static void Tool(int tool)
        {
            int unit = G.ScreenWidth() / 64;
            Click(G.ScreenWidth() / 2 - 7 * unit + 4 * unit * (tool - 1) + unit, redactorMaze_implementation.redactorMaze_implementation.yMode + 5);
        }

        protected static void ClickEditorSave()
        {
            Click(G.ScreenWidth() - 4 * U, V * 3);
        }

        /// <summary>
        /// Types the two sizes into the input panel and presses Сгенерировать.
        /// </summary>
        protected static void EnterSizes(int width, int height)
        {
            Click(225, 187);
            Type(width.ToString());
            Click(575, 187);
            Type(height.ToString());
            Click(400, 300);
        }

        /// <summary>
        /// Menu: Игра, Играть, Сгенерировать лабиринт, then the sizes.
        /// </summary>
        protected static void GenerateGame(int width, int height)
        {
            Click(400, 150);
            Click(400, 100);
            Click(400, 250);
            EnterSizes(width, height);
        }

        /// <summary>
        /// Menu: Игра, Играть, Открыть готовый лабиринт.
        /// </summary>
        protected static void OpenMazeWindow()
        {
            Click(400, 150);
            Click(400, 100);
            Click(400, 100);
        }

        /// <summary>
        /// Menu: Игра, Редактор лабиринта, Новый лабиринт, then the sizes.
        /// </summary>
        protected static void NewMazeInEditor(int width, int height)
        {
            Click(400, 150);
            Click(400, 250);
            Click(400, 250);
            EnterSizes(width, height);
        }

        /// <summary>
        /// Puts a maze into the program, a string a row: '#' wall, '.' passage, 'S' start, 'F'
        /// finish.
        /// </summary>
        protected static void SetMaze(params string[] rows)
        {
            Data.width = rows[0].Length - 1;
            Data.height = rows.Length - 1;
            for (int y = 0; y < rows.Length; y++)
                for (int x = 0; x < rows[y].Length; x++) Data.maze[x].NullBasedArray[y] = "#.SF".IndexOf(rows[y][x]);
        }

        /// <summary>
        /// Writes a maze file and its line in the index, through the program's own save.
        /// </summary>
        protected static void WriteMaze(string name, params string[] rows)
        {
            SetMaze(rows);
            saveAndLoadMaze.saveAndLoadMaze.saveMazeToFile(name);
        }

        /// <summary>
        /// The shortest route from the start to the finish, read back from dijkstra's prev.
        /// </summary>
        protected static List<Point> ShortestRoute()
        {
            var route = new List<Point> { new Point(Data.fx, Data.fy) };
            while (Logic.prev[route[0].X].NullBasedArray[route[0].Y].x != -1)
            {
                PABCSystem.TPoint p = Logic.prev[route[0].X].NullBasedArray[route[0].Y];
                route.Insert(0, new Point(p.x, p.y));
            }
            return route;
        }

        /// <summary>
        /// Presses W, A, S or D for each step of a route.
        /// </summary>
        protected static void Walk(List<Point> route)
        {
            for (int i = 1; i < route.Count; i++)
            {
                int dx = route[i].X - route[i - 1].X;
                int dy = route[i].Y - route[i - 1].Y;
                Key(dx == 1 ? 68 : dx == -1 ? 65 : dy == 1 ? 83 : 87);
            }
        }
    }
}
