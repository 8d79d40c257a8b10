/*
 * Checks the rules the jobs rest on, calling static methods directly where no clicks are needed.
 * Mazes come from text rows. Shown text is verified by capturing a region, redrawing the expected
 * button over it and requiring the pixels to be unchanged. A dijkstra result of int.MaxValue means
 * no way.
 */
using System.IO;
using Xunit;
using Logic = gameLogic_implementation.gameLogic_implementation;
using Data = mazeData.mazeData;
using Panel = inputPanel.inputPanel;
using Names = workWithMazeInFolder.workWithMazeInFolder;
using Editor = redactorMaze.redactorMaze;

namespace MazeTests
{
    /// <summary>
    /// The rules that the jobs rest on, and their error paths.
    /// </summary>
    public class RuleTests : GameTest
    {
        [Fact]
        public void GeneratedMazeIsClosedAndItsFinishIsReachable()
        {
            // 5 and 5 give a 10 by 10 maze with indices 0..10, so the border is index 0 and index
            // 10.
            Panel.inputWidth = 5;
            Panel.inputHeight = 5;
            for (int round = 0; round < 60; round++)
            {
                // Every other maze is the editor's, whose open cells all hold 1.
                Window_Game.Window_Game.isRedactor = round % 2 == 1;
                mazeGenerator.mazeGenerator.generateMaze();
                gameLogic.gameLogic.setupFinishForRandomGeneratedMap();
                for (int x = 0; x <= 10; x++) Assert.True(Data.maze[x].NullBasedArray[0] == 0 && Data.maze[x].NullBasedArray[10] == 0);
                for (int y = 0; y <= 10; y++) Assert.True(Data.maze[0].NullBasedArray[y] == 0 && Data.maze[10].NullBasedArray[y] == 0);
                Assert.NotEqual(0, Data.maze[Data.sx].NullBasedArray[Data.sy]);
                Assert.NotEqual(0, Data.maze[Data.fx].NullBasedArray[Data.fy]);
                // A result from 1 to int.MaxValue - 1 means the finish is reachable and is not the
                // start.
                Assert.InRange(gameLogic.gameLogic.dijkstra(Data.sx, Data.sy, Data.fx, Data.fy), 1, int.MaxValue - 1);
            }
        }

        [Fact]
        public void DijkstraMeasuresTheWayAndFindsNoneThroughAWall()
        {
            // The only way goes down column 1, along row 3 to column 3, up to row 1, across to
            // column 5 and down, which is 10 moves. Walling (5, 2) cuts it.
            SetMaze("#######", "#S#...#", "#.#.#.#", "#...#F#", "#######");
            Assert.Equal(10, gameLogic.gameLogic.dijkstra(1, 1, 5, 3));
            Data.maze[5].NullBasedArray[2] = 0;
            Assert.Equal(int.MaxValue, gameLogic.gameLogic.dijkstra(1, 1, 5, 3));
        }

        [Fact]
        public void PercentageIsTheRoundedOverheadOverTheShortestRoute()
        {
            // One extra move over 6 is 16.67 %, which rounds to "17".
            Logic.playerPathCount = 7;
            gameLogic.gameLogic.shortestPath = 6;
            Assert.Equal("17", Logic.countPersentResult());
        }

        [Fact]
        public void InputPanelTakesUpToTwoDigitsAndChecksTheLimits()
        {
            Click(400, 150);
            Click(400, 100);
            Click(400, 250);
            // (225, 187) lies in the width box. The leading 0 and the letter are refused, 1 and 2
            // are taken, and the rest is refused. The third Backspace finds the string already
            // empty.
            Click(225, 187);
            Type("0a12 3");
            Assert.Equal("12", Panel.strWidth);
            Key(8);
            Key(8);
            Key(8);
            Assert.Equal("", Panel.strWidth);
            Type("4");
            // With the height empty, the generate click only drops focus.
            Click(400, 300);
            Assert.Equal("inputPanelOnMouseDown", Screen());
            Assert.Equal("4", Panel.strWidth);

            Click(575, 187);
            Type("99");
            // 4 doubles to 8 and fails the minimum, so only the width is cleared. "99" is kept.
            Click(400, 300);
            Assert.Equal("", Panel.strWidth);
            Assert.Equal("99", Panel.strHeight);
            string shown = Region(100, 150, 250, 75);
            inputPanel_implementation.inputPanel_implementation.drawButtonInputWidth("Минимум - 5");
            Assert.Equal(shown, Region(100, 150, 250, 75));

            Click(225, 187);
            Type("6");
            // 6 passes the minimum, so 99 must exceed maxHeight for the height to be cleared.
            Click(400, 300);
            Assert.Equal("inputPanelOnMouseDown", Screen());
            Assert.Equal("", Panel.strHeight);
            shown = Region(450, 150, 250, 75);
            inputPanel_implementation.inputPanel_implementation.drawButtonInputHeight("Максимум - " + inputPanel_implementation.inputPanel_implementation.maxStrHeight);
            Assert.Equal(shown, Region(450, 150, 250, 75));
        }

        [Fact]
        public void NameBoxTakesDigitsAndLatinLettersUpToTen()
        {
            OpenMazeWindow();
            // Only digits and Latin letters are kept, up to ten of them.
            Type("ab-Я_C9xyz12345");
            Assert.Equal("abC9xyz123", Names.fileName);
            Key(8);
            Assert.Equal("abC9xyz12", Names.fileName);
            // After Enter, typing is ignored.
            Key(13);
            Type("q");
            Assert.Equal("abC9xyz12", Names.fileName);
        }

        [Fact]
        public void UnknownOrOversizedMazeIsNotOpened()
        {
            string wall = new string('#', 160);
            WriteMaze("big", wall, wall, wall);
            OpenMazeWindow();
            Type("nosuch");
            Click(400, 290);
            Assert.Equal("windowOpenMazeFromFolderOnMouseDown", Screen());
            string shown = Region(175, 130, 450, 40);
            windowOpenMazeFromFolder_implementation.windowOpenMazeFromFolder_implementation.drawButtonIsGoodMaze("Такого лабиринта нет!");
            Assert.Equal(shown, Region(175, 130, 450, 40));

            // "big" alone is opened, so the failed attempt left the name box empty.
            Type("big");
            Click(400, 290);
            Assert.Equal("windowOpenMazeFromFolderOnMouseDown", Screen());
            shown = Region(175, 130, 450, 40);
            windowOpenMazeFromFolder_implementation.windowOpenMazeFromFolder_implementation.drawButtonIsGoodMaze("Лабиринт слишком большой");
            Assert.Equal(shown, Region(175, 130, 450, 40));
        }

        [Fact]
        public void EditorKeepsOneStartAndOneFinish()
        {
            NewMazeInEditor(5, 5);
            // A second start moves the mark, and (1, 1) returns to 1. Covering a start or finish
            // clears that mark's flag.
            Tool(3);
            ClickCell(1, 1);
            ClickCell(2, 2);
            Assert.Equal(1, Data.maze[1].NullBasedArray[1]);
            Assert.Equal(2, Data.maze[2].NullBasedArray[2]);
            Tool(4);
            ClickCell(2, 2);
            Assert.Equal(3, Data.maze[2].NullBasedArray[2]);
            Assert.False(Editor.isSetStart);
            Tool(3);
            ClickCell(2, 2);
            Assert.Equal(2, Data.maze[2].NullBasedArray[2]);
            Assert.False(Editor.isSetFinish);
            Tool(2);
            ClickCell(2, 2);
            Assert.Equal(0, Data.maze[2].NullBasedArray[2]);
            Assert.Equal(System.Drawing.Color.Black.ToArgb(), Cell(2, 2));
            Assert.False(Editor.isSetStart);
        }

        [Fact]
        public void SaveWindowRefusesAMazeWithNoWayAndSavesNothingWithoutAName()
        {
            NewMazeInEditor(5, 5);
            Tool(3);
            ClickCell(1, 1);
            Tool(4);
            ClickCell(9, 9);
            Tool(2);
            // These walls close the finish's only inner neighbours, because (10, 9) and (9, 10)
            // are border.
            ClickCell(8, 9);
            ClickCell(9, 8);
            ClickEditorSave();
            Assert.Equal("windowSaveMazeOnMouseDown", Screen());
            string shown = Region(175, 130, 450, 40);
            windowSaveMaze_implementation.windowSaveMaze_implementation.drawButtonNoWay();
            Assert.Equal(shown, Region(175, 130, 450, 40));
            Type("abc");
            Click(400, 290);
            Assert.Equal("windowSaveMazeOnMouseDown", Screen());
            Click(400, 525);
            Assert.Equal("redactorMazeOnMouseDown", Screen());
            Assert.Equal(3, Data.maze[9].NullBasedArray[9]);
            Assert.Equal(0, Data.maze[8].NullBasedArray[9]);

            // Removing the finish makes isWayinMaze false even with (8, 9) open. Placing the
            // finish again makes it true.
            Tool(1);
            ClickCell(9, 9);
            ClickCell(8, 9);
            ClickEditorSave();
            Assert.False(Editor.isWayinMaze);
            Click(400, 525);
            Assert.Equal(System.Drawing.Color.White.ToArgb(), Cell(9, 9));

            Tool(4);
            ClickCell(9, 9);
            ClickEditorSave();
            Assert.True(Editor.isWayinMaze);
            // An empty name saves nothing: only the empty list file is in the folder.
            Click(400, 290);
            Assert.Equal("windowSaveMazeOnMouseDown", Screen());
            Assert.Single(Directory.GetFiles(MazeFile("")));
            Assert.Equal("", File.ReadAllText(MazeFile("Список лабиринтов.txt")));
        }

        [Fact]
        public void SaveAndLoadKeepEveryCell()
        {
            SetMaze("#####", "#S..#", "#.#F#", "#####");
            // A large value in an open cell checks that any integer survives, not only the four
            // codes.
            Data.maze[2].NullBasedArray[1] = int.MaxValue / 2;
            var saved = new int[5, 4];
            for (int x = 0; x <= 4; x++)
                for (int y = 0; y <= 3; y++) saved[x, y] = Data.maze[x].NullBasedArray[y];
            saveAndLoadMaze.saveAndLoadMaze.saveMazeToFile("keep");
            // The maze and sizes are wiped, so every compared value must come from the file. Five
            // columns and four rows give 4 and 3.
            redactorMaze_implementation.redactorMaze_implementation.clearMaze();
            Data.width = 0;
            Data.height = 0;

            saveAndLoadMaze.saveAndLoadMaze.loadMazeFromFile("keep");
            Assert.Equal(4, Data.width);
            Assert.Equal(3, Data.height);
            for (int x = 0; x <= 4; x++)
                for (int y = 0; y <= 3; y++) Assert.Equal(saved[x, y], Data.maze[x].NullBasedArray[y]);
        }
    }
}
