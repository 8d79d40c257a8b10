/*
 * Plays each main job end to end by clicking window coordinates and pressing keys through GameTest
 * helpers. It then checks both the static state and the colors actually drawn. Screen() is
 * compared with a mouse-handler name such as "MenuOnMouseDown" to tell which screen takes clicks.
 * Maze text rows use '#' for a wall, '.' for an open cell, 'S' for the start and 'F' for the
 * finish.
 */
using System.Drawing;
using System.IO;
using Xunit;
using G = GraphABC.GraphABC;
using Logic = gameLogic_implementation.gameLogic_implementation;
using Data = mazeData.mazeData;
using Editor = redactorMaze.redactorMaze;

namespace MazeTests
{
    /// <summary>
    /// One test for each job of the game, played as a player would.
    /// </summary>
    public class JobTests : GameTest
    {
        /// <summary>
        /// Each test starts on the menu, which is checked here before any click. Clicks at x 400
        /// then pick menu items by their y.
        /// </summary>
        [Fact]
        public void MenuIsDrawnAndOpensItsScreens()
        {
            Assert.Equal(Color.FromArgb(138, 149, 151).ToArgb(), Pixel(10, 10));
            Assert.Equal(ButtonGreen, Pixel(205, 105));
            Click(400, 265);
            Assert.Equal("windowHelperOnMOuseDown", Screen());
            Click(400, 525);
            Assert.Equal("MenuOnMouseDown", Screen());
            Click(400, 365);
            Assert.Equal("exitOnMouseDown", Screen());
            Click(400, 265);
            Assert.Equal("MenuOnMouseDown", Screen());
            Click(400, 150);
            Assert.Equal("windowGameOnMouseDown", Screen());
        }

        [Fact]
        public void GeneratedMazeIsWonAlongTheShortestRoute()
        {
            // Entered sizes are doubled: 6 and 5 give 12 and 10.
            GenerateGame(6, 5);
            Assert.Equal(12, Data.width);
            Assert.Equal(10, Data.height);
            Assert.Equal(Color.Blue.ToArgb(), Cell(Data.sx, Data.sy));
            Assert.Equal(Color.Red.ToArgb(), Cell(Data.fx, Data.fy));
            // This x comes from the screen width, with integer division; a width of 800 gives 400
            // - 133 + 5 = 272. The pixel turns green only after the win.
            int banner = G.ScreenWidth() / 2 - G.ScreenWidth() / 6 + 5;
            Assert.NotEqual(ButtonGreen, Pixel(banner, V + 5));

            // The route includes both the start and the finish, so Count - 1 is the number of
            // moves.
            var route = ShortestRoute();
            Walk(route);

            Assert.True(Logic.gameFinished);
            Assert.Equal(route.Count - 1, Logic.playerPathCount);
            Assert.Equal((route.Count - 1).ToString(), gameInterface.gameInterface.strPlayerPath);
            Assert.Equal(gameLogic.gameLogic.shortestPath.ToString(), gameInterface.gameInterface.strShortestPath);
            Assert.Equal("0", gameInterface.gameInterface.strPersentResult);
            Assert.Equal(ButtonGreen, Pixel(banner, V + 5));
        }

        [Fact]
        public void MazeOpenedByNameOrFromTheListIsPlayed()
        {
            // Width is the last column index, so seven characters give 6. S at 1 and F at 5 are 4
            // moves apart.
            WriteMaze("corridor", "#######", "#S...F#", "#######");
            // Twelve more mazes push "short" past the first page. It is later found as the first
            // entry on page 2, with width 3.
            for (int i = 1; i <= 11; i++) WriteMaze("m" + i, "#####", "#S.F#", "#####");
            WriteMaze("short", "####", "#SF#", "####");

            OpenMazeWindow();
            Type("corr");
            // Enter ends editing, so "x" is ignored. Clicking the box again resumes it, and "idor"
            // completes "corridor".
            Key(13);
            Type("x");
            Click(400, 150);
            Type("idor");
            Click(400, 290);
            Assert.Equal(6, Data.width);
            Assert.Equal(1, Data.sx);
            Walk(ShortestRoute());
            Assert.True(Logic.gameFinished);
            Assert.Equal(4, Logic.playerPathCount);

            ClickExit();
            ClickYes();
            Click(400, 100);
            Click(400, 415);
            Assert.Equal("windowListWithMazesOnMouseDown", Screen());
            Click(675, 550);
            Assert.Equal(2, windowListWithMazes.windowListWithMazes.currentPage);
            Click(150, 62);
            Assert.Equal(3, Data.width);
            // In "short" the finish is next to the start, so one key press wins.
            Key(68);
            Assert.True(Logic.gameFinished);
        }

        [Fact]
        public void EditorPaintsWithItsFourToolsAndGeneratesAMaze()
        {
            // Tools set cell values: 2 gives 0 (black), 1 gives 1 (white), 3 gives 2 (blue) and 4
            // gives 3 (red). (3, 3) is walled and then reopened.
            NewMazeInEditor(6, 5);
            Assert.Equal("redactorMazeOnMouseDown", Screen());
            Tool(2);
            ClickCell(2, 2);
            ClickCell(3, 3);
            Tool(1);
            ClickCell(3, 3);
            Tool(3);
            ClickCell(1, 1);
            Tool(4);
            ClickCell(5, 5);
            Assert.Equal(0, Data.maze[2].NullBasedArray[2]);
            Assert.Equal(1, Data.maze[3].NullBasedArray[3]);
            Assert.Equal(2, Data.maze[1].NullBasedArray[1]);
            Assert.Equal(3, Data.maze[5].NullBasedArray[5]);
            Assert.Equal(Color.Black.ToArgb(), Cell(2, 2));
            Assert.Equal(Color.White.ToArgb(), Cell(3, 3));
            Assert.Equal(Color.Blue.ToArgb(), Cell(1, 1));
            Assert.Equal(Color.Red.ToArgb(), Cell(5, 5));

            ClickExit();
            ClickYes();
            // Generating from the editor places and flags a start and a finish.
            Click(400, 400);
            EnterSizes(6, 5);
            Assert.Equal("redactorMazeOnMouseDown", Screen());
            Assert.Equal(2, Data.maze[Data.sx].NullBasedArray[Data.sy]);
            Assert.Equal(3, Data.maze[Data.fx].NullBasedArray[Data.fy]);
            Assert.True(Editor.isSetStart && Editor.isSetFinish);
            Assert.Equal(Color.Blue.ToArgb(), Cell(Data.sx, Data.sy));
            Assert.Equal(Color.Red.ToArgb(), Cell(Data.fx, Data.fy));
        }

        [Fact]
        public void MazeSavedFromTheEditorIsListedAndPlayed()
        {
            NewMazeInEditor(6, 5);
            Tool(3);
            ClickCell(1, 1);
            Tool(4);
            ClickCell(11, 9);
            ClickEditorSave();
            Assert.Equal("windowSaveMazeOnMouseDown", Screen());
            Type("abc1");
            Click(400, 290);

            Assert.Equal("redactorMazeOnMouseDown", Screen());
            Assert.Equal(3, Data.maze[11].NullBasedArray[9]);
            // Saving appends the name to the list file. The maze file begins with "width height".
            Assert.Equal(new[] { "abc1" }, File.ReadAllLines(MazeFile("Список лабиринтов.txt")));
            string[] lines = File.ReadAllLines(MazeFile("abc1"));
            Assert.Equal("12 10", lines[0]);
            Assert.Equal(14, lines.Length);

            ClickExit();
            ClickYes();
            Click(400, 525);
            Click(400, 100);
            Click(400, 100);
            Click(400, 415);
            Click(150, 62);
            Assert.Equal("gameInterfaceOnMouseDown", Screen());
            Assert.Equal(new Point(1, 1), new Point(Data.sx, Data.sy));
            Assert.Equal(new Point(11, 9), new Point(Data.fx, Data.fy));
            // 18 is the grid distance 10 + 8 between the corners, so no wall lengthens the way.
            Assert.Equal(18, gameLogic.gameLogic.shortestPath);
        }

        [Fact]
        public void ShortestRouteAfterAWinIsBlueWhereWalkedAndGreenElsewhere()
        {
            WriteMaze("room", "#########", "#S.....F#", "#.......#", "#.......#", "#########");
            OpenMazeWindow();
            Type("room");
            Click(400, 290);
            // By the asserted colors, the walk leaves row 1 around column 4. So (4, 1) lies on the
            // shortest route but was not walked.
            foreach (int key in new[] { 68, 68, 83, 68, 68, 87, 68, 68 }) Key(key);

            Assert.True(Logic.gameFinished);
            Assert.Equal(Color.Blue.ToArgb(), Cell(2, 1));
            Assert.Equal(Color.Green.ToArgb(), Cell(4, 1));
            Assert.Equal(Color.Blue.ToArgb(), Cell(6, 1));
            Assert.Equal(Color.Red.ToArgb(), Cell(7, 1));
        }

        [Fact]
        public void GameAndEditorAreLeftWithДаAndKeptWithНет()
        {
            // "Нет" keeps the game and clears the warning. "Да" returns to the game-mode window
            // and removes the key handler.
            GenerateGame(5, 5);
            ClickExit();
            ClickNo();
            Assert.Equal("gameInterfaceOnMouseDown", Screen());
            Assert.False(gameInterface_implementation.gameInterface_implementation.isWarning);
            ClickExit();
            ClickYes();
            Assert.Equal("windowGameModeOnMouseDown", Screen());
            Assert.Null(G.OnKeyDown);

            // In the editor, "Да" clears the maze and the start flag, while "Нет" keeps the placed
            // start.
            Click(400, 525);
            Click(400, 250);
            Click(400, 250);
            EnterSizes(5, 5);
            Tool(3);
            ClickCell(1, 1);
            ClickExit();
            ClickNo();
            Assert.Equal("redactorMazeOnMouseDown", Screen());
            Assert.Equal(2, Data.maze[1].NullBasedArray[1]);
            ClickExit();
            ClickYes();
            Assert.Equal("windowRedactorMazeOnMouseDown", Screen());
            Assert.Equal(0, Data.maze[1].NullBasedArray[1]);
            Assert.False(Editor.isSetStart);
        }
    }
}
