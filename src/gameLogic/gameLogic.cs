/*
 * Sets up a playable maze round and measures its shortest route. StartGame generates a maze, picks
 * its finish, draws it, puts the player on the start and stores the dijkstra result in
 * shortestPath. gameForMazeFromFile does the same for cells, start and finish already held in
 * mazeData. Both reset the move counter first and attach the key handler only after the player
 * position and shortestPath are set. dijkstra also refills the shared prev grid with each reached
 * cell's predecessor.
 */
namespace gameLogic
{
    [GameFlow]
    public class gameLogic
    {
        /// <summary>
        /// Moves on the shortest start-to-finish route; int.MaxValue when the finish is
        /// unreachable.
        /// </summary>
        public static int shortestPath;
        public static void ResetReserved()
        {
        }
        public static void StartGame()
        {
            gameLogic_implementation.gameLogic_implementation.playerPathCount = 0;
            gameInterface.gameInterface.drawGameInterface();
            mazeGenerator.mazeGenerator.generateMaze();
            // Must run after generateMaze and before drawMazeFinish and dijkstra, which both read
            // fx, fy.
            setupFinishForRandomGeneratedMap();
            mazeData.mazeData.drawMaze();
            mazeData.mazeData.drawMazeGrid();
            // The player starts at sx,sy and wins on reaching fx,fy.
            mazeData.mazeData.drawMazeFinish(mazeData.mazeData.fx,mazeData.mazeData.fy);
            mazeData.mazeData.drawMazeStart(mazeData.mazeData.sx,mazeData.mazeData.sy);
            gameLogic_implementation.gameLogic_implementation.PlayerX = mazeData.mazeData.sx;
            gameLogic_implementation.gameLogic_implementation.PlayerY = mazeData.mazeData.sy;
            shortestPath = dijkstra(mazeData.mazeData.sx, mazeData.mazeData.sy, mazeData.mazeData.fx, mazeData.mazeData.fy);
            GraphABC.GraphABC.OnKeyDown = gameLogic_implementation.gameLogic_implementation.movingOnKeyDown;
            gameLogic_implementation.gameLogic_implementation.gameFinished = false;
        }
      /// <summary>
      /// Picks the exit for a generated maze: an inner cell other than the start where at least
      /// three of its four neighbours sum to zero (in the editor, whose cells all hold 1, the start
      /// was often picked). Among such cells, one with a value at least as large as the best
      /// so far wins, and on ties the last one scanned is kept.
      /// </summary>
      public static void setupFinishForRandomGeneratedMap() {
      	// Starts below any cell value so the first qualifying cell is accepted; if none qualifies,
      	// fx and fy keep their old values.
      	int wallOnSomePlace = -1;
        // Each test reads x+1 and y+1, so the maze must hold indices up to width and height.
        for(int x = 1; x<= mazeData.mazeData.width - 1; x++)
        {
            for(int y= 1; y<= mazeData.mazeData.height - 1; y++)
            {
                // dijkstra treats 0 as a wall, so with no negative values a zero sum means three
                // wall neighbours, a dead end. For example, a cell of 1 with walls at x-1, x+1 and
                // y+1 passes the first test.
                if ((x != mazeData.mazeData.sx || y != mazeData.mazeData.sy) && mazeData.mazeData.maze[x].NullBasedArray[y] >= wallOnSomePlace && 
                   (mazeData.mazeData.maze[x - 1].NullBasedArray[y] + mazeData.mazeData.maze[x + 1].NullBasedArray[y] + mazeData.mazeData.maze[x ].NullBasedArray[y + 1] == 0 ||
                    mazeData.mazeData.maze[x - 1].NullBasedArray[y] + mazeData.mazeData.maze[x + 1].NullBasedArray[y] + mazeData.mazeData.maze[x ].NullBasedArray[y - 1] == 0 ||
                    mazeData.mazeData.maze[x - 1].NullBasedArray[y] + mazeData.mazeData.maze[x ].NullBasedArray[y - 1] + mazeData.mazeData.maze[x ].NullBasedArray[y + 1] == 0 ||
                    mazeData.mazeData.maze[x + 1].NullBasedArray[y] + mazeData.mazeData.maze[x ].NullBasedArray[y - 1] + mazeData.mazeData.maze[x ].NullBasedArray[y + 1] == 0)
                   )
                {
                    mazeData.mazeData.fx = x;
                    mazeData.mazeData.fy = y;
                    wallOnSomePlace = mazeData.mazeData.maze[x].NullBasedArray[y];
                }
            }
        }
      }
      /// <summary>
      /// Every step costs 1, so the result is a move count. Each round scans the whole grid for the
      /// closest unvisited cell, relaxes its open neighbours and marks it visited. It stops once
      /// the finish is picked or nothing reachable remains. Example: start (1,1), passage (1,2),
      /// finish (1,3) gives distances 0, 1, 2 and returns 2.
      /// </summary>
      public static int dijkstra(int sx, int sy, int fx, int fy) {
      	gameLogic_implementation.gameLogic_implementation.DistanceGrid dist = new gameLogic_implementation.gameLogic_implementation.DistanceGrid();
        gameLogic_implementation.gameLogic_implementation.VisitedGrid visited = new gameLogic_implementation.gameLogic_implementation.VisitedGrid();
        int X = 0;
        int Y = 0;
        int min;
        //initialization
        for (int i = 0; i <= mazeData.mazeData.width; i++) {
            for (int counter = 0; counter <= mazeData.mazeData.height; counter++) {
                dist[i].NullBasedArray[counter] = int.MaxValue;
                // A -1 pair marks no predecessor; after the call, following prev from the finish
                // leads back to the start.
                gameLogic_implementation.gameLogic_implementation.prev[i].NullBasedArray[counter].x = -1;
                gameLogic_implementation.gameLogic_implementation.prev[i].NullBasedArray[counter].y = -1;
                visited[i].NullBasedArray[counter] = false;
            }
        }
        dist[sx].NullBasedArray[sy] = 0;
        //moving from entry to finish
        do
        {
            // If no unvisited cell has a finite distance, min stays int.MaxValue and X, Y keep the
            // last cell, whose neighbours are already settled, so the loop ends.
            min = int.MaxValue;
            for (int i = 0; i <= mazeData.mazeData.width; i++) {
                for (int counter = 0; counter <= mazeData.mazeData.height; counter++) {
                    if (!visited[i].NullBasedArray[counter] && dist[i].NullBasedArray[counter] < min)
                    {
                        min = dist[i].NullBasedArray[counter];
                        X = i;
                        Y = counter;
                    }
                }
            }
            //if move avaible
            if ( Y > 0 && mazeData.mazeData.maze[X].NullBasedArray[Y - 1] != 0 && !visited[X].NullBasedArray[Y - 1] && dist[X].NullBasedArray[Y - 1] > dist[X].NullBasedArray[Y] + 1)
            {
                dist[X].NullBasedArray[Y - 1] = dist[X].NullBasedArray[Y] + 1;
                gameLogic_implementation.gameLogic_implementation.prev[X].NullBasedArray[Y - 1].x = X;
                gameLogic_implementation.gameLogic_implementation.prev[X].NullBasedArray[Y - 1].y = Y;
            }
            // Neighbours are limited to 0..height-1 and 0..width-1, so the extra row and column at
            // height and width stay at int.MaxValue.
            if (Y < mazeData.mazeData.height - 1 && mazeData.mazeData.maze[X].NullBasedArray[Y + 1] != 0 && !visited[X].NullBasedArray[Y + 1] && dist[X].NullBasedArray[Y + 1] > dist[X].NullBasedArray[Y] + 1)
            {
                dist[X].NullBasedArray[Y + 1] = dist[X].NullBasedArray[Y] + 1;
                gameLogic_implementation.gameLogic_implementation.prev[X].NullBasedArray[Y + 1].x = X;
                gameLogic_implementation.gameLogic_implementation.prev[X].NullBasedArray[Y + 1].y = Y;
            }
            if (X > 0 && mazeData.mazeData.maze[X - 1].NullBasedArray[Y] != 0 && !visited[X - 1].NullBasedArray[Y] && dist[X - 1].NullBasedArray[Y] > dist[X].NullBasedArray[Y] + 1)
            {
                dist[X - 1].NullBasedArray[Y] = dist[X].NullBasedArray[Y] + 1;
                gameLogic_implementation.gameLogic_implementation.prev[X - 1].NullBasedArray[Y].x = X;
                gameLogic_implementation.gameLogic_implementation.prev[X - 1].NullBasedArray[Y].y = Y;
            }
            if (X < mazeData.mazeData.width - 1 && mazeData.mazeData.maze[X + 1].NullBasedArray[Y] != 0 && !visited[X + 1].NullBasedArray[Y] && dist[X + 1].NullBasedArray[Y] > dist[X].NullBasedArray[Y] + 1)
            {
                dist[X + 1].NullBasedArray[Y] = dist[X].NullBasedArray[Y] + 1;
                gameLogic_implementation.gameLogic_implementation.prev[X + 1].NullBasedArray[Y].x = X;
                gameLogic_implementation.gameLogic_implementation.prev[X + 1].NullBasedArray[Y].y = Y;
            }
            if (X == fx && Y == fy)
                break;
            visited[X].NullBasedArray[Y] = true;
        }
        while (!(min == int.MaxValue));
        return dist[fx].NullBasedArray[fy];
      }
      /// <summary>
      /// No maze is generated and no finish chosen. The grid is drawn after start and finish, the
      /// reverse of StartGame's order.
      /// </summary>
      public static void gameForMazeFromFile() {
        gameLogic_implementation.gameLogic_implementation.playerPathCount = 0;
        gameInterface.gameInterface.drawGameInterface();
        mazeData.mazeData.drawMaze();
        mazeData.mazeData.drawMazeFinish(mazeData.mazeData.fx,mazeData.mazeData.fy);
        mazeData.mazeData.drawMazeStart(mazeData.mazeData.sx,mazeData.mazeData.sy);
        mazeData.mazeData.drawMazeGrid();
        gameLogic_implementation.gameLogic_implementation.PlayerX = mazeData.mazeData.sx;
        gameLogic_implementation.gameLogic_implementation.PlayerY = mazeData.mazeData.sy;
        shortestPath = dijkstra(mazeData.mazeData.sx, mazeData.mazeData.sy, mazeData.mazeData.fx, mazeData.mazeData.fy);
        GraphABC.GraphABC.OnKeyDown = gameLogic_implementation.gameLogic_implementation.movingOnKeyDown;
        gameLogic_implementation.gameLogic_implementation.gameFinished = false;
      }
    }
    public class GameFlowAttribute : System.Attribute {}
}
