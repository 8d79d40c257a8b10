/*
 * Moves the player through the maze on W, A, S and D and, once the finish is reached, scores the
 * run and paints the shortest route. movingOnKeyDown checks the neighbour cell in mazeData.maze,
 * repaints the old cell yellow and the new one blue, and appends each new cell to playerPath while
 * counting moves. At (fx, fy) it fills the result strings, calls finalGame, then calls
 * drawShortestPath. That method follows the predecessor grid prev back from the finish and marks
 * cells the player also stepped on. The state is static and shared, so prev must be filled before
 * the finish is reached.
 */
namespace gameLogic_implementation
{
    [GameState]
    public partial class gameLogic_implementation
    {
        /// <summary>
        /// Set true at the finish; from then on movingOnKeyDown ignores every key.
        /// </summary>
        public static bool gameFinished;
        public static PABCSystem.TPoint[] playerPath;
        /// <summary>
        /// Moves made so far and the length of playerPath; the start cell is neither counted nor
        /// stored.
        /// </summary>
        public static int playerPathCount;
        /// <summary>
        /// Each cell's predecessor on the shortest route; a stored x or y of -1 ends the chain in
        /// drawShortestPath.
        /// </summary>
        public static PreviousGrid prev = new PreviousGrid();
        public static int PlayerX;
        public static int PlayerY;
        /// <summary>
        /// dijkstra's distance, visited mark and predecessor of each cell, shaped like the maze.
        /// </summary>
        public class DistanceGrid : mazeData.Grid<int> {}
        public class VisitedGrid : mazeData.Grid<bool> {}
        public class PreviousGrid : mazeData.Grid<PABCSystem.TPoint> {}
        public static void ClearState()
        {
        }
        /// <summary>
        /// Key codes 87, 65, 83 and 68 step up, left, down and right; any other key moves nothing
        /// but still rewrites the counter. Cell (3, 5) with offsetX 100 and offsetY 80 fills (136,
        /// 140)-(148, 152), exactly 12 by 12, since FillRect leaves out the far row and column.
        /// </summary>
        public static void movingOnKeyDown(int key)
        {
            if (!gameFinished)
            {
                // A neighbour reading 0 is a wall and blocks the step. There is no range check, so
                // the player must never stand on row or column 0, which generateMaze leaves as
                // wall.
                if (key == 87) // Up
                {
                    if (mazeData.mazeData.maze[PlayerX].NullBasedArray[PlayerY - 1] != 0)
                    {
                        // Yellow goes on the old cell before the coordinate changes, leaving the
                        // trail; the new cell is then painted blue.
                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Yellow);
                        GraphABC.GraphABC.FillRect(PlayerX * 12 + mazeData.mazeData.offsetX, PlayerY * 12 + mazeData.mazeData.offsetY, (PlayerX + 1) * 12 + mazeData.mazeData.offsetX, (PlayerY + 1) * 12 + mazeData.mazeData.offsetY);
                        PlayerY--;
                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
                        GraphABC.GraphABC.FillRect(PlayerX * 12 + mazeData.mazeData.offsetX, PlayerY * 12 + mazeData.mazeData.offsetY, (PlayerX + 1) * 12 + mazeData.mazeData.offsetX, (PlayerY + 1) * 12 + mazeData.mazeData.offsetY);
                        playerPathCount++;
                    }
                }
                else
                    if (key == 65) // Left
                    {
                        if (mazeData.mazeData.maze[PlayerX - 1].NullBasedArray[PlayerY] != 0)
                        {
                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Yellow);
                            GraphABC.GraphABC.FillRect(PlayerX * 12 + mazeData.mazeData.offsetX, PlayerY * 12 + mazeData.mazeData.offsetY, (PlayerX + 1) * 12 + mazeData.mazeData.offsetX, (PlayerY + 1) * 12 + mazeData.mazeData.offsetY);
                            PlayerX--;
                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
                            GraphABC.GraphABC.FillRect(PlayerX * 12 + mazeData.mazeData.offsetX, PlayerY * 12 + mazeData.mazeData.offsetY, (PlayerX + 1) * 12 + mazeData.mazeData.offsetX, (PlayerY + 1) * 12 + mazeData.mazeData.offsetY);
                            playerPathCount++;
                        }
                    }
                    else
                        if (key == 83) // Down
                        {
                            if (mazeData.mazeData.maze[PlayerX].NullBasedArray[PlayerY + 1] != 0)
                            {
                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Yellow);
                                GraphABC.GraphABC.FillRect(PlayerX  * 12 + mazeData.mazeData.offsetX, PlayerY * 12 + mazeData.mazeData.offsetY, (PlayerX + 1) * 12 + mazeData.mazeData.offsetX, (PlayerY + 1) * 12 + mazeData.mazeData.offsetY);
                                PlayerY++;
                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
                                GraphABC.GraphABC.FillRect(PlayerX * 12 + mazeData.mazeData.offsetX, PlayerY * 12 + mazeData.mazeData.offsetY, (PlayerX + 1) * 12 + mazeData.mazeData.offsetX, (PlayerY + 1) * 12 + mazeData.mazeData.offsetY);
                                playerPathCount++;
                            }   
                        }
                        else
                            if (key == 68) // Right
                            {
                                if (mazeData.mazeData.maze[PlayerX + 1].NullBasedArray[PlayerY] != 0)
                                {
                                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Yellow);
                                    GraphABC.GraphABC.FillRect(PlayerX * 12 + mazeData.mazeData.offsetX, PlayerY * 12 + mazeData.mazeData.offsetY, (PlayerX + 1) * 12 + mazeData.mazeData.offsetX, (PlayerY + 1) * 12 + mazeData.mazeData.offsetY);       
                                    PlayerX++;
                                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
                                    GraphABC.GraphABC.FillRect(PlayerX * 12 + mazeData.mazeData.offsetX, PlayerY * 12 + mazeData.mazeData.offsetY, (PlayerX + 1) * 12 + mazeData.mazeData.offsetX, (PlayerY + 1) * 12 + mazeData.mazeData.offsetY);
                                    playerPathCount++;
                                }
                            }
                // playerPath keeps this round's cells, the one moved onto last at playerPathCount-1.
                System.Array.Resize(ref playerPath, playerPathCount);
                // When the key made no step this rewrites the last slot with the same cell; before
                // any step the count is 0 and there is no slot.
                if (playerPathCount > 0) playerPath[playerPathCount - 1] = new PABCSystem.TPoint { x = PlayerX, y = PlayerY };
                PABCSystem.PABCSystem.Str(playerPathCount, ref gameInterface.gameInterface.strPlayerPath);
              	gameInterface.gameInterface.drawButtonCounter(PABCSystem.PABCSystem.Concat("Ходов: ", gameInterface.gameInterface.strPlayerPath));
                // Tested after the counter update, so the move onto the finish is counted in the
                // score.
                if (PlayerX == mazeData.mazeData.fx && PlayerY == mazeData.mazeData.fy)
                {
                    // The result strings are set before finalGame runs, and the route is painted
                    // after it.
                    PABCSystem.PABCSystem.Str(gameLogic.gameLogic.shortestPath, ref gameInterface.gameInterface.strShortestPath);
                    gameInterface.gameInterface.strPersentResult = countPersentResult();
                  	gameInterface.gameInterface.finalGame();
                    drawShortestPath(mazeData.mazeData.sx, mazeData.mazeData.sy, mazeData.mazeData.fx, mazeData.mazeData.fy, playerPath);
                    gameFinished = true;
                }
            }
        }
      /// <summary>
      /// Percentage by which the moves exceed the shortest path: 30 moves against 24 gives
      /// (30-24)/24*100 = 25, returned as "25". The double cast keeps the division from truncating.
      /// </summary>
      public static string countPersentResult() {
        return PABCSystem.PABCSystem.IntToStr(PABCSystem.PABCSystem.Round((double)(playerPathCount - gameLogic.gameLogic.shortestPath) / gameLogic.gameLogic.shortestPath * 100));
      }
      /// <summary>
      /// Paints only cells with 0 &lt; x &lt; width and 0 &lt; y &lt; height: the finish red, and
      /// each chain cell green, or blue where playerPath holds it. The parameter playerPath shadows
      /// the static field.
      /// </summary>
      public static void drawShortestPath(int sx, int sy, int fx, int fy, PABCSystem.TPoint[] playerPath)
        {
            int X = fx;
            int Y = fy;
            if (X > 0 && X < mazeData.mazeData.width && Y > 0 && Y < mazeData.mazeData.height)
            {
                //Draw the point
                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Red);
                GraphABC.GraphABC.FillRect(X * 12 + mazeData.mazeData.offsetX, Y * 12 + mazeData.mazeData.offsetY, (X + 1) * 12 + mazeData.mazeData.offsetX, (Y + 1) * 12 + mazeData.mazeData.offsetY);
            }
            // Stops when either coordinate of the stored predecessor is -1, leaving X, Y on the
            // chain's last cell.
            while (prev[X].NullBasedArray[Y].x != -1 && prev[X].NullBasedArray[Y].y != -1)
            {
                // Kept because X is overwritten before Y is read; without it the next read would
                // look in the new column.
                int checker_x = X;
                int checker_y = Y;
                X = prev[checker_x].NullBasedArray[checker_y].x;
                Y = prev[checker_x].NullBasedArray[checker_y].y;
                bool isCrossing = false;
                // The crossing test looks at the cell that is painted, X,Y, the predecessor of the
                // cell being left (checker).
                for (int i = 0; i <= PABCSystem.PABCSystem.High(playerPath); i++) {
                    if (playerPath[i].x == X && playerPath[i].y == Y){
                      isCrossing = true;
                      break;
                    }
                }
                    if (X > 0 && X < mazeData.mazeData.width && Y > 0 && Y < mazeData.mazeData.height) {
                      //Draw the point
                      
                        if (isCrossing)
                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
                        else
                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Green);
                        GraphABC.GraphABC.FillRect(X * 12 + mazeData.mazeData.offsetX, Y * 12 + mazeData.mazeData.offsetY, (X + 1) * 12 + mazeData.mazeData.offsetX, (Y + 1) * 12 + mazeData.mazeData.offsetY);
                    }
            }
            if (sx > 0 && sx < mazeData.mazeData.width && sy > 0 && sy < mazeData.mazeData.height)
            {
                //Draw the point
                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Green);
                GraphABC.GraphABC.FillRect(sx * 12 + mazeData.mazeData.offsetX, sy * 12 + mazeData.mazeData.offsetY, (sx + 1) * 12 + mazeData.mazeData.offsetX, (sy + 1) * 12 + mazeData.mazeData.offsetY);
            }
            // Painted after the start's green, so if the chain ends on the start that cell shows
            // blue.
            if (X > 0 && X < mazeData.mazeData.width && Y > 0 && Y < mazeData.mazeData.height)
            {
                //Draw the point
                
                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
                GraphABC.GraphABC.FillRect(X * 12 + mazeData.mazeData.offsetX, Y * 12 + mazeData.mazeData.offsetY, (X + 1) * 12 + mazeData.mazeData.offsetX, (Y + 1) * 12 + mazeData.mazeData.offsetY);
            }
        }
    
    }
    public class GameStateAttribute : System.Attribute {}
}
