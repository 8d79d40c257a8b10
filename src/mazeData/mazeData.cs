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
	    {
	    // Bounds are inclusive, matching the grid filled in generateMaze.
	    int _ = width;
	    int x=0;
	    if (x<=_)
	    while (true)
	    {
	        {
	        int _1 = height;
	        int y=0;
	        if (y<=_1)
	        while (true)
	        {
	            // 0 is a wall and is filled black; any nonzero value is open and filled white.
	            if ((maze[x].NullBasedArray[y-0]==0))
	            {
	            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Black);
	            }
	            else
	            {
	            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
	            };
	            GraphABC.GraphABC.FillRect(x*12+offsetX,y*12+offsetY,(x+1)*12+offsetX,(y+1)*12+offsetY);
	        if (y>=_1) break;
	        y++;
	        };
	        };
	        
	    if (x>=_) break;
	    x++;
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
	    {
	    // width+2 vertical lines bound the width+1 columns drawn by drawMaze.
	    int _ = width+1;
	    int x=0;
	    if (x<=_)
	    while (true)
	    {
	        GraphABC.GraphABC.Line(x*12+offsetX,offsetY,x*12+offsetX,(height+1)*12+offsetY);
	        
	    if (x>=_) break;
	    x++;
	    };
	    };
	    {
	    int _1 = height+1;
	    int y=0;
	    if (y<=_1)
	    while (true)
	    {
	        GraphABC.GraphABC.Line(offsetX,y*12+offsetY,(width+1)*12+offsetX,y*12+offsetY);
	        
	    if (y>=_1) break;
	    y++;
	    };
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
