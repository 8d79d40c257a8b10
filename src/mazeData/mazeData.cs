namespace mazeData
{
	public partial class mazeData
	{
	public static int offsetY = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 9d);
	public static int sx;
	public static int sy;
	public static int fx;
	public static int fy;
	public static int offsetX;
	public static int width;
	public static int height;
	public static MazeGrid maze = new MazeGrid();
	public static void drawMaze()
	{
	    // Centres a grid of width+2 cells of 12 pixels each; drawing starts at x = 0, so the grid
	    // drawn is width+1 cells wide.
	    offsetX = PABCSystem.PABCSystem.Trunc((GraphABC.GraphABC.ScreenWidth()-(width+2)*12)/2d);
	    // Drawing is locked so the full grid appears at once after UnlockDrawing.
	    GraphABC.GraphABC.LockDrawing();
	    fillCell(sx,sy,System.Drawing.Color.Blue);
	    // Bounds are inclusive, matching the grid filled in generateMaze.
	    for (int x=0; x<=width; x++)
	    {
	        for (int y=0; y<=height; y++)
	        {
	            // 0 is a wall and is filled black; any nonzero value is open and filled white.
	            if ((maze[x].NullBasedArray[y]==0))
	            {
	            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Black);
	            }
	            else
	            {
	            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
	            };
	            GraphABC.GraphABC.FillRect(x*12+offsetX,y*12+offsetY,(x+1)*12+offsetX,(y+1)*12+offsetY);
	        };
	    };
	    GraphABC.GraphABC.UnlockDrawing();
	}
	/// <summary>
	/// Rectangle draws with the current pen and brush; the 12-pixel cell size must match drawMaze.
	/// </summary>
	public static void fillCell(int x,int y,System.Drawing.Color clBrush)
	{
	    GraphABC.GraphABC.SetPenWidth(0);
	    GraphABC.GraphABC.SetBrushColor(clBrush);
	    GraphABC.GraphABC.Rectangle(x*12+offsetX,y*12+offsetY,(x+1)*12+offsetX,(y+1)*12+offsetY);
	}
	public static void drawMazeGrid()
	{
	    GraphABC.GraphABC.LockDrawing();
	    // width+2 vertical lines bound the width+1 columns drawn by drawMaze.
	    for (int x=0; x<=width+1; x++)
	    {
	        GraphABC.GraphABC.Line(x*12+offsetX,offsetY,x*12+offsetX,(height+1)*12+offsetY);
	    };
	    for (int y=0; y<=height+1; y++)
	    {
	        GraphABC.GraphABC.Line(offsetX,y*12+offsetY,(width+1)*12+offsetX,y*12+offsetY);
	    };
	    GraphABC.GraphABC.UnlockDrawing();
	    GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
	}
	/// <summary>
	/// drawMazeFinish paints the finish red and drawMazeStart the start blue, as the help and the
	/// editor's tools show them; the parameter names shadow the static fields.
	/// </summary>
	public static void drawMazeFinish(int fx,int fy)
	{
	    fillCell(fx, fy, System.Drawing.Color.Red);
	    // Refills the background from the window corner after a cell is recoloured.
	    GraphABC.GraphABC.FloodFill(0, 0, GraphABC.GraphABC.RGB(138, 149, 151));
	}
	public static void drawMazeStart(int sx,int sy)
	{
	    fillCell(sx, sy, System.Drawing.Color.Blue);
	    GraphABC.GraphABC.FloodFill(0, 0, GraphABC.GraphABC.RGB(138, 149, 151));
	}
	};
	/// <summary>
	/// The maze's cells, maze[x].NullBasedArray[y]: 0 a wall, any other value open.
	/// </summary>
	public class MazeGrid : Grid<int>
	{
	};
	/// <summary>
	/// A 301 by 301 array read as grid[x].NullBasedArray[y], with x and y from 0 to 300.
	/// </summary>
	public class Grid<T>
	{
	public class Column
	{
	    public T[] NullBasedArray = new T[301];
	};
	Column[] columns = new Column[301];
	public Grid()
	{
	    for (int x = 0; x <= 300; x++) columns[x] = new Column();
	}
	public Column this[int x]
	{
	    get { return columns[x]; }
	}
	};
}
