using System;
using System.Numerics;
using System.Drawing;
using System.Security;
using System.Windows.Forms;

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
	/// drawMazeStart paints red, the finish's colour, and drawMazeFinish blue, the start's (as the
	/// help and the editor's tools show them), so callers pass fx, fy to the first and sx, sy to
	/// the second; the parameter names shadow the static fields.
	/// </summary>
	public static void drawMazeStart(int fx,int fy)
	{
	    fillCell(fx, fy, System.Drawing.Color.Red);
	    // Refills the background from the window corner after a cell is recoloured.
	    GraphABC.GraphABC.FloodFill(0, 0, GraphABC.GraphABC.RGB(138, 149, 151));
	}
	public static void drawMazeFinish(int sx,int sy)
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
namespace mazeGenerator_implementation
{
	public class mazeGenerator_implementation
	{
	/// <summary>
	/// Opens about width*height/35 walls; for a 20 by 20 grid that is 400/35 = 11 attempts, each of
	/// which may do nothing.
	/// </summary>
	public static void removeRandomWalls()
	{
	    int generator = mazeData.mazeData.width*mazeData.mazeData.height/35;
	    {
	    int _ = generator;
	    int i=1;
	    if (i<=_)
	    while (true)
	    {
	        // Random even coordinate from 2 up to 2*(input-2); the later +1 on one axis turns it
	        // into a wall between two cells.
	        int x = PABCSystem.PABCSystem.Random(1, inputPanel.inputPanel.inputWidth-1)*2;
	        int y = PABCSystem.PABCSystem.Random(1, inputPanel.inputPanel.inputHeight-1)*2;
	        // Attempts in row or column 2 are skipped.
	        if ((x/2!=1 & y/2!=1))
	        {
	            if ((PABCSystem.PABCSystem.Random(0,1)==1)) x+=1; else y+=1;
	            if ((mazeData.mazeData.maze[x].NullBasedArray[y-0]==0))
	            {
	                // A wall is opened only if it separates two open cells along one axis while
	                // the cells on the other axis stay closed, so no 2x2 open block forms.
	                bool flag = (mazeData.mazeData.maze[x-1].NullBasedArray[y-0]!=0) & (mazeData.mazeData.maze[x+1].NullBasedArray[y-0]!=0) & (mazeData.mazeData.maze[x].NullBasedArray[y+1-0]==0) & (mazeData.mazeData.maze[x].NullBasedArray[y-1-0]==0);
	                flag = flag | ((mazeData.mazeData.maze[x-1].NullBasedArray[y-0]==0) & (mazeData.mazeData.maze[x+1].NullBasedArray[y-0]==0) & (mazeData.mazeData.maze[x].NullBasedArray[y+1-0]!=0) & (mazeData.mazeData.maze[x].NullBasedArray[y-1-0]!=0));
	                // Int32.MaxValue/2 marks a passage added after carving, distinct from any step
	                // number.
	                if (flag) mazeData.mazeData.maze[x].NullBasedArray[y-0] = Int32.MaxValue/2;
	            };
	        };
	        
	    if (i>=_) break;
	    i++;
	    };
	    };
	}
	public static void CenterMazeHorizontally()
	{
	    // Sets the offset one full maze width further left than the centred position drawMaze
	    // uses.
	    mazeData.mazeData.offsetX = PABCSystem.PABCSystem.Trunc((GraphABC.GraphABC.ScreenWidth()-(mazeData.mazeData.width+2)*12)/2d)-mazeData.mazeData.width*12;
	}
	};
}
namespace mazeGenerator
{
	public class mazeGenerator
	{
	public static void generateMaze()
	{
	    int i, j, F, x, y, offsetX;
	    var used = new int[4+1];
	    // Start coordinates are odd: for an input width of 5, sx is one of 1, 3, 5, 7, 9, all
	    // inside width 10.
	    mazeData.mazeData.sx = PABCSystem.PABCSystem.Random(0, inputPanel.inputPanel.inputWidth-1)*2+1;
	    mazeData.mazeData.sy = PABCSystem.PABCSystem.Random(0, inputPanel.inputPanel.inputHeight-1)*2+1;
	    // This local offset is computed before width is updated below and is never read; the drawn
	    // offset comes from drawMaze.
	    offsetX = PABCSystem.PABCSystem.Trunc((GraphABC.GraphABC.ScreenWidth()-(mazeData.mazeData.width+2)*12)/2d);
	    mazeData.mazeData.width = inputPanel.inputPanel.inputWidth*2;
	    mazeData.mazeData.height = inputPanel.inputPanel.inputHeight*2;
	    // Resizing repaints through GraphABC's own Redraw.
	    GraphABC.GraphABC.OnResize = GraphABC.GraphABC.Redraw;
	    {
	    int _ = mazeData.mazeData.width;
	    j =0;
	    if (j<=_)
	    while (true)
	    {
	        {
	        int _1 = mazeData.mazeData.height;
	        i=0;
	        if (i<=_1)
	        while (true)
	        {
	            // The grid spans 0..width by 0..height inclusive, so maze[j] must hold at least
	            // height+1 entries and maze at least width+1 rows.
	            mazeData.mazeData.maze[j].NullBasedArray[i-0] = 0;
	        if (i>=_1) break;
	        i++;
	        };
	        };
	        
	    if (j>=_) break;
	    j++;
	    };
	    };
	    F = 1;
	    x = mazeData.mazeData.sx;
	    y = mazeData.mazeData.sy;
	    mazeData.mazeData.maze[x].NullBasedArray[y-0] = F;
	    // Depth-first carve: F is the step number of the current cell; cells hold their step
	    // number, passages F+1, walls stay 0. Odd coordinates are cells, even ones are walls
	    // between them.
	    do
	    {
	        j = 0;
	        if ((y-2>=1) && (mazeData.mazeData.maze[x].NullBasedArray[y-2-0]==0))
	        {
	            j+=1;
	            used[j] = 2;
	        };
	        if ((y+2<=mazeData.mazeData.height) && (mazeData.mazeData.maze[x].NullBasedArray[y+2-0]==0))
	        {
	            j+=1;
	            used[j] = 1;
	        };
	        if ((x-2>=1) && (mazeData.mazeData.maze[x-2].NullBasedArray[y-0]==0))
	        {
	            j+=1;
	            used[j] = 4;
	        };
	        if ((x+2<=mazeData.mazeData.width) && (mazeData.mazeData.maze[x+2].NullBasedArray[y-0]==0))
	        {
	            j+=1;
	            used[j] = 3;
	        };
	        // No unvisited neighbour: step back to the neighbour holding F-1, the cell this one
	        // was carved from. The checks run in the order up, down, left, right, and the first
	        // match wins.
	        if (j==0)
	        {
	        if ((y-2>=1) && (mazeData.mazeData.maze[x].NullBasedArray[y-2-0]==F-1))
	        {
	            y-=2;
	            F-=1;
	        }
	        else
	        if ((y+2<=mazeData.mazeData.height) && (mazeData.mazeData.maze[x].NullBasedArray[y+2-0]==F-1))
	        {
	            y+=2;
	            F-=1;
	        }
	        else
	        if ((x-2>=1) && (mazeData.mazeData.maze[x-2].NullBasedArray[y-0]==F-1))
	        {
	            x-=2;
	            F-=1;
	        }
	        else
	        if ((x+2<=mazeData.mazeData.width) && (mazeData.mazeData.maze[x+2].NullBasedArray[y-0]==F-1))
	        {
	            x+=2;
	            F-=1;
	        };
	        }
	        else
	        {
	            // used[1..j] holds the codes of the open directions (1 down, 2 up, 3 right, 4
	            // left), so one of them is picked uniformly. Both the wall cell and the target
	            // cell get F+1.
	            switch (used[PABCSystem.PABCSystem.Random(1, j)])
	            {
	            case 1:
	                mazeData.mazeData.maze[x].NullBasedArray[y+1-0] = F+1;
	                mazeData.mazeData.maze[x].NullBasedArray[y+2-0] = F+1;
	                y+=2;
	                
	                break;
	            
	            case 2:
	                mazeData.mazeData.maze[x].NullBasedArray[y-1-0] = F+1;
	                mazeData.mazeData.maze[x].NullBasedArray[y-2-0] = F+1;
	                y-=2;
	                
	                break;
	            
	            case 3:
	                mazeData.mazeData.maze[x+1].NullBasedArray[y-0] = F+1;
	                mazeData.mazeData.maze[x+2].NullBasedArray[y-0] = F+1;
	                x+=2;
	                
	                break;
	            
	            case 4:
	                mazeData.mazeData.maze[x-1].NullBasedArray[y-0] = F+1;
	                mazeData.mazeData.maze[x-2].NullBasedArray[y-0] = F+1;
	                x-=2;
	                
	                break;
	            
	            
	            
	            }
	            F++;
	        };
	    }
	    while(!(mazeData.mazeData.maze[x].NullBasedArray[y-0]==1));
	    // Extra openings are made after carving, so the step numbers along carved paths stay as
	    // the generator wrote them.
	    mazeGenerator_implementation.mazeGenerator_implementation.removeRandomWalls();
	    if (Window_Game.Window_Game.isRedactor)
	    {
	        {
	        int _2 = mazeData.mazeData.width;
	        i =0;
	        if (i<=_2)
	        while (true)
	        {
	            {
	            int _3 = mazeData.mazeData.height;
	            j=0;
	            if (j<=_3)
	            while (true)
	            {
	                // In the editor mode every open cell is reset to 1, dropping the step numbers.
	                if ((mazeData.mazeData.maze[i].NullBasedArray[j-0]!=0)) mazeData.mazeData.maze[i].NullBasedArray[j-0] = 1;
	            if (j>=_3) break;
	            j++;
	            };
	            };
	            
	        if (i>=_2) break;
	        i++;
	        };
	        };
	    };
	}
	};
}
namespace inputPanel_implementation
{
	public class inputPanel_implementation
	{
	public static bool isWritingWidth = false;
	public static bool isWritingHeight = false;
	public static string maxStrWidth = "";
	public static string maxStrHeight = "";
	public static int maxWidth;
	public static int maxHeight;
	public static void drawButtonWidth()
	{
	    UI.Button button = new UI.Button();
	    button = UI.UiKit.CreateButton(100, 50, 250, 75, "Введите длину:", 
	                            GraphABC.GraphABC.RGB(0, 102, 51), GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	public static void drawButtonHeight()
	{
	    UI.Button button = new UI.Button();
	    button = UI.UiKit.CreateButton(450, 50, 250, 75, "Введите ширину:", 
	                            GraphABC.GraphABC.RGB(0, 102, 51), GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	public static void drawButtonInputWidth(string text)
	{
	Color colorButton;
	    UI.Button button = new UI.Button();
	    if (isWritingWidth) colorButton = GraphABC.GraphABC.RGB(200,200,0);
	    else colorButton = GraphABC.GraphABC.RGB(0, 102, 51);
	    button = UI.UiKit.CreateButton(100, 150, 250, 75, text, colorButton, 
	                            GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	public static void drawButtonInputHeight(string text)
	{
	Color colorButton;
	    UI.Button button = new UI.Button();
	    if (isWritingHeight) colorButton = GraphABC.GraphABC.RGB(200,200,0);
	    else colorButton = GraphABC.GraphABC.RGB(0, 102, 51);
	    button = UI.UiKit.CreateButton(450, 150, 250, 75, text, colorButton, 
	                            GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	public static void drawButtonStartGame()
	{
	    UI.Button button = new UI.Button();
	    button = UI.UiKit.CreateButton(250, 250, 300, 100, "Сгенерировать", 
	                            GraphABC.GraphABC.RGB(0, 102, 51), GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	public static void drawButtonBack()
	{
	    UI.Button button = new UI.Button();
	    button = UI.UiKit.CreateButton(250, 500, 300, 50, "Назад", 
	                            GraphABC.GraphABC.RGB(0, 102, 51), GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	public static void inputPanelOnMouseDown(int x,int y,int mousebutton)
	{
	int widthErrorPos = 0;
	int heightErrorPos = 0;
	    // The Back area clears both entered strings before returning to the previous screen.
	    if ((mousebutton == 1) & (x > 250) & (x < 550) & (y > 500) & (y < 550))
	    {
	        inputPanel.inputPanel.strWidth = "";
	        inputPanel.inputPanel.strHeight = "";
	        GraphABC.GraphABC.ClearWindow();
	        if (Window_Game.Window_Game.isGame) windowGameMode.windowGameMode.drawwindowGameMode();
	        else if (Window_Game.Window_Game.isRedactor) Window_Game.Window_Game.drawWindowRedactorMaze();
	        isWritingWidth = false;
	        isWritingHeight = false;
	    }
	    else if ((mousebutton == 1) & (x > 100) & (x < 350) & (y > 150) & (y < 225))
	    {
	        isWritingWidth = true;
	        drawButtonInputWidth(inputPanel.inputPanel.strWidth);
	        if (isWritingHeight)
	        {
	            isWritingHeight = false;
	            // A field left empty shows the maximum prompt again when focus moves away.
	            if(inputPanel.inputPanel.strHeight == "")
	            {
	                drawButtonInputHeight("Максимум - " + maxStrHeight);
	            }
	            else drawButtonInputHeight(inputPanel.inputPanel.strHeight);
	        }
	    }
	    else if ((mousebutton == 1) & (x > 450) & (x < 700) & (y > 150) & (y < 225))
	    {
	        isWritingHeight = true;
	        drawButtonInputHeight(inputPanel.inputPanel.strHeight);
	        if (isWritingWidth)
	        {
	            isWritingWidth = false;
	            if(inputPanel.inputPanel.strWidth == "")
	            {
	                drawButtonInputWidth("Максимум - " + maxStrWidth);
	            }
	            else drawButtonInputWidth(inputPanel.inputPanel.strWidth);
	        }
	    }
	    else if ((PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strWidth)!=0 & PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strHeight)!=0 & mousebutton == 1) & (x > 250) & (x < 550) & (y > 250) & (y < 350))
	    {
	        // Val leaves parse errors in the position variables, which are not checked; input is
	        // limited to digits by fillInputBox.
	        PABCSystem.PABCSystem.Val(inputPanel.inputPanel.strWidth,ref inputPanel.inputPanel.inputWidth,ref widthErrorPos);
	        PABCSystem.PABCSystem.Val(inputPanel.inputPanel.strHeight,ref inputPanel.inputPanel.inputHeight,ref heightErrorPos);
	        mazeData.mazeData.width = inputPanel.inputPanel.inputWidth*2;
	        mazeData.mazeData.height = inputPanel.inputPanel.inputHeight*2;
	        // The doubled size must exceed 8, so each entered value must be at least 5, as the
	        // prompt says.
	        if ((mazeData.mazeData.width<=8) | (mazeData.mazeData.height<=8))
	        {
	            if (mazeData.mazeData.width<=8)
	            {
	            inputPanel.inputPanel.strWidth = "";
	            drawButtonInputWidth("Минимум - 5");
	            };
	            if (mazeData.mazeData.height<=8)
	            {
	            inputPanel.inputPanel.strHeight = "";
	            drawButtonInputHeight("Минимум - 5");
	            };
	        }
	        else if (inputPanel.inputPanel.inputWidth<=maxWidth & inputPanel.inputPanel.inputHeight<=maxHeight)
	        {   
	            if (Window_Game.Window_Game.isGame) 
	            {
	            GraphABC.GraphABC.ClearWindow();
	            gameLogic.gameLogic.StartGame();
	            inputPanel.inputPanel.strWidth = "";
	            inputPanel.inputPanel.strHeight = "";
	            isWritingWidth = false;
	            isWritingHeight = false;
	            }
	            else if (Window_Game.Window_Game.isRedactor)
	            {
	            GraphABC.GraphABC.ClearWindow();
	            inputPanel.inputPanel.drawRedactor();
	            inputPanel.inputPanel.strWidth = "";
	            inputPanel.inputPanel.strHeight = "";
	            isWritingWidth = false;
	            isWritingHeight = false;
	            };
	        }
	        else
	        {
	            if (inputPanel.inputPanel.inputWidth>maxWidth)
	            {
	                drawButtonInputWidth("Максимум - " + maxStrWidth);
	                inputPanel.inputPanel.strWidth = "";
	            };
	            if (inputPanel.inputPanel.inputHeight>maxHeight)
	            {
	                drawButtonInputHeight("Максимум - " + maxStrHeight);
	                inputPanel.inputPanel.strHeight = "";
	            }
	        };
	    }
	    else
	    {
	        if (isWritingWidth)
	        {
	            isWritingWidth = false;
	            if(inputPanel.inputPanel.strWidth == "")
	            {
	                drawButtonInputWidth("Максимум - " + maxStrWidth);
	            }
	            else drawButtonInputWidth(inputPanel.inputPanel.strWidth);
	        };
	        if (isWritingHeight)
	        {
	            isWritingHeight = false;
	            if(inputPanel.inputPanel.strHeight == "")
	            {
	                drawButtonInputHeight("Максимум - " + maxStrHeight);
	            }
	            else drawButtonInputHeight(inputPanel.inputPanel.strHeight);
	        };
	    };
	}
	public static void fillInputBox(char ch)
	{
	string temp = "";
	string temp1 = "";
	    if (isWritingWidth == true)
	    {
	        // Input is one or two digits; the first cannot be 0, so values range from 1 to 99.
	        if ((ch >= '1' & ch <= '9') & PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strWidth)==0 | (ch >= '0' & ch <= '9') & PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strWidth)==1)
	        {
	            temp = inputPanel.inputPanel.strWidth + ch;
	            drawButtonInputWidth(temp);
	            inputPanel.inputPanel.strWidth = temp;
	        };
	    };
	    if (isWritingHeight == true)
	    {
	        if ((ch >= '1' & ch <= '9') & PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strHeight)==0 | (ch >= '0' & ch <= '9') & PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strHeight)==1)
	        {
	            temp1 = inputPanel.inputPanel.strHeight + ch;
	            drawButtonInputHeight(temp1);
	            inputPanel.inputPanel.strHeight = temp1;
	        };
	    };
	}
	public static void exitInputBox(int key)
	{
	    if (isWritingWidth == true)
	    {
	        if (key == 8)
	        {
	            // Key 8 (Backspace) deletes the last character; on an empty string the deletion is
	            // at position 0.
	            PABCSystem.PABCSystem.Delete(ref inputPanel.inputPanel.strWidth,PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strWidth), 1);
	            drawButtonInputWidth(inputPanel.inputPanel.strWidth);
	        };
	        // Key 13 (Enter) only ends editing; it does not start generation.
	        if (key == 13)
	        {
	            isWritingWidth = false;
	        };
	    };
	    if (isWritingHeight == true)
	    {
	        if (key == 8)
	        {
	            PABCSystem.PABCSystem.Delete(ref inputPanel.inputPanel.strHeight,PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strHeight), 1);
	            drawButtonInputHeight(inputPanel.inputPanel.strHeight);
	        };
	        if (key == 13)
	        {
	            isWritingHeight = false;
	        };
	    };
	}
	};
}
namespace inputPanel
{
	public partial class inputPanel
	{
	public static int inputWidth;
	public static int inputHeight;
	public static string strWidth = "";
	public static string strHeight = "";
	public static InputPanelWindow WindowGame;
	public static RedactorDrawDelegate drawRedactor;
	public static void drawInputPanel()
	{
	    // Maximum input size so that a doubled grid of 12-pixel cells fits: 2*12 = 24 pixels per
	    // input unit. On a 1920-pixel-wide screen maxWidth is 80-2 = 78.
	    inputPanel_implementation.inputPanel_implementation.maxWidth = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth()/24d)-2;
	    // The height limit also subtracts space for the top offset, which is ScreenHeight/9.
	    inputPanel_implementation.inputPanel_implementation.maxHeight = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/24d)-PABCSystem.PABCSystem.Trunc(mazeData.mazeData.offsetY/13d);
	    PABCSystem.PABCSystem.Str(inputPanel_implementation.inputPanel_implementation.maxWidth, ref inputPanel_implementation.inputPanel_implementation.maxStrWidth);
	    PABCSystem.PABCSystem.Str(inputPanel_implementation.inputPanel_implementation.maxHeight, ref inputPanel_implementation.inputPanel_implementation.maxStrHeight);
	    GraphABC.GraphABC.ClearWindow();
	    UI.UiKit.FillArea();
	    inputPanel_implementation.inputPanel_implementation.drawButtonWidth();
	    inputPanel_implementation.inputPanel_implementation.drawButtonHeight();
	    inputPanel_implementation.inputPanel_implementation.drawButtonInputWidth("Максимум - " + inputPanel_implementation.inputPanel_implementation.maxStrWidth);
	    inputPanel_implementation.inputPanel_implementation.drawButtonInputHeight("Максимум - " + inputPanel_implementation.inputPanel_implementation.maxStrHeight);
	    inputPanel_implementation.inputPanel_implementation.drawButtonStartGame();
	    inputPanel_implementation.inputPanel_implementation.drawButtonBack();
	    // The input screen replaces the mouse and key handlers; any other screen must set its own
	    // again.
	    GraphABC.GraphABC.OnMouseDown = inputPanel_implementation.inputPanel_implementation.inputPanelOnMouseDown;
	    GraphABC.GraphABC.OnKeyPress = inputPanel_implementation.inputPanel_implementation.fillInputBox;
	    GraphABC.GraphABC.OnKeyDown = inputPanel_implementation.inputPanel_implementation.exitInputBox;
	}
	};
	public delegate void InputPanelWindow();
	public delegate void RedactorDrawDelegate();
}
namespace gameInterface
{
	public partial class gameInterface
	{
	public static string strPlayerPath = "";
	public static string strShortestPath = "";
	public static string strPersentResult = "";
	public static GameInterfaceWindow WindowGame;
	public static void drawButtonCounter(string text)
	{
	    UI.Button button = new UI.Button();
	    // The counter position scales with screen size: on a 1920 by 1080 screen x = 38*9 = 342, y
	    // = 21, w = 228, h = 84.
	    int x = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth()/50d)*9; int y = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/50d);
	    int w = PABCSystem.PABCSystem.Trunc(x/3d*2d); int h = y*4;
	    button = UI.UiKit.CreateButton(x, y, w, h, text, GraphABC.GraphABC.RGB(0, 102, 51), 
	                                        GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	public static void drawGameInterface()
	{
	    GraphABC.GraphABC.ClearWindow();
	    GraphABC.GraphABC.MaximizeWindow();
	    UI.UiKit.FillArea();
	    gameInterface_implementation.gameInterface_implementation.drawButtonExit();
	    drawButtonCounter("Ходов: 0");
	    GraphABC.GraphABC.OnMouseDown = gameInterface_implementation.gameInterface_implementation.gameInterfaceOnMouseDown;
	}
	public static void finalGame()
	{
	    GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(138, 149, 151));
	    // Paints background over the counter area before the result buttons are drawn.
	    GraphABC.GraphABC.FillRect(PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth()/50d)*9, PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/50d), PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth()/50d)*9*5/3d), PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/50d)*45/9);
	    gameInterface_implementation.gameInterface_implementation.drawButtonWin();
	    gameInterface_implementation.gameInterface_implementation.drawButtonPlayerPath("Твой путь: " + strPlayerPath);
	    gameInterface_implementation.gameInterface_implementation.drawButtonShortestPath("Кратчайший: " + strShortestPath);
	    gameInterface_implementation.gameInterface_implementation.drawButtonPersentResult(strPersentResult + " %");
	}
	};
	public delegate void GameInterfaceWindow();
}
