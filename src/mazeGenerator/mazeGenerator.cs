/*
 * Builds a random maze in mazeData.maze by a depth-first carve from a random odd start cell, then
 * has removeRandomWalls open extra gaps. Open cells hold their step depth F along the current
 * branch: each forward move writes F+1 into the passage and into the cell two steps away. At a
 * dead end the walk steps back to a neighbour two away holding F-1. Carving ends when the walk
 * returns to a cell holding 1, the start. In editor mode every open cell is then reset to 1.
 */
namespace mazeGenerator
{
	public class mazeGenerator
	{
	public static void generateMaze()
	{
	    int i, j, F, x, y;
	    var used = new int[4+1];
	    // The start is odd in both axes. With inputWidth 10, sx is 1 to 19 inside width 20, so
	    // cells sit on odd coordinates with walls or passages between them.
	    mazeData.mazeData.sx = PABCSystem.PABCSystem.Random(0, inputPanel.inputPanel.inputWidth-1)*2+1;
	    mazeData.mazeData.sy = PABCSystem.PABCSystem.Random(0, inputPanel.inputPanel.inputHeight-1)*2+1;
	    mazeData.mazeData.width = inputPanel.inputPanel.inputWidth*2;
	    mazeData.mazeData.height = inputPanel.inputPanel.inputHeight*2;
	    GraphABC.GraphABC.OnResize = GraphABC.GraphABC.Redraw;
	    // Clears cells 0..width by 0..height to wall; cells outside that range are left as they
	    // were.
	    for (j=0; j<=mazeData.mazeData.width; j++)
	    {
	        for (i=0; i<=mazeData.mazeData.height; i++)
	        {
	            mazeData.mazeData.maze[j].NullBasedArray[i] = 0;
	        };
	    };
	    F = 1;
	    x = mazeData.mazeData.sx;
	    y = mazeData.mazeData.sy;
	    mazeData.mazeData.maze[x].NullBasedArray[y] = F;
	    do
	    {
	        // j counts free directions and used[1..j] holds their codes: 2 up, 1 down, 4 left, 3
	        // right. A neighbour is free while it still reads 0.
	        j = 0;
	        if ((y-2>=1) && (mazeData.mazeData.maze[x].NullBasedArray[y-2]==0))
	        {
	            j+=1;
	            used[j] = 2;
	        };
	        if ((y+2<=mazeData.mazeData.height) && (mazeData.mazeData.maze[x].NullBasedArray[y+2]==0))
	        {
	            j+=1;
	            used[j] = 1;
	        };
	        if ((x-2>=1) && (mazeData.mazeData.maze[x-2].NullBasedArray[y]==0))
	        {
	            j+=1;
	            used[j] = 4;
	        };
	        if ((x+2<=mazeData.mazeData.width) && (mazeData.mazeData.maze[x+2].NullBasedArray[y]==0))
	        {
	            j+=1;
	            used[j] = 3;
	        };
	        if (j==0)
	        {
	        if ((y-2>=1) && (mazeData.mazeData.maze[x].NullBasedArray[y-2]==F-1))
	        {
	            y-=2;
	            F-=1;
	        }
	        else
	        if ((y+2<=mazeData.mazeData.height) && (mazeData.mazeData.maze[x].NullBasedArray[y+2]==F-1))
	        {
	            y+=2;
	            F-=1;
	        }
	        else
	        if ((x-2>=1) && (mazeData.mazeData.maze[x-2].NullBasedArray[y]==F-1))
	        {
	            x-=2;
	            F-=1;
	        }
	        else
	        if ((x+2<=mazeData.mazeData.width) && (mazeData.mazeData.maze[x+2].NullBasedArray[y]==F-1))
	        {
	            x+=2;
	            F-=1;
	        };
	        }
	        else
	        {
	            // Picks one of the j free directions at random. If only up and right are free,
	            // used[1] = 2, used[2] = 3 and j = 2.
	            switch (used[PABCSystem.PABCSystem.Random(1, j)])
	            {
	            case 1:
	                mazeData.mazeData.maze[x].NullBasedArray[y+1] = F+1;
	                mazeData.mazeData.maze[x].NullBasedArray[y+2] = F+1;
	                y+=2;
	                
	                break;
	            
	            case 2:
	                mazeData.mazeData.maze[x].NullBasedArray[y-1] = F+1;
	                mazeData.mazeData.maze[x].NullBasedArray[y-2] = F+1;
	                y-=2;
	                
	                break;
	            
	            case 3:
	                mazeData.mazeData.maze[x+1].NullBasedArray[y] = F+1;
	                mazeData.mazeData.maze[x+2].NullBasedArray[y] = F+1;
	                x+=2;
	                
	                break;
	            
	            case 4:
	                mazeData.mazeData.maze[x-1].NullBasedArray[y] = F+1;
	                mazeData.mazeData.maze[x-2].NullBasedArray[y] = F+1;
	                x-=2;
	                
	                break;
	            
	            
	            
	            }
	            F++;
	        };
	    }
	    while(!(mazeData.mazeData.maze[x].NullBasedArray[y]==1));
	    mazeGenerator_implementation.mazeGenerator_implementation.removeRandomWalls();
	    // Leaves only 0 and 1 in the grid, erasing the depth values and the gap marker from
	    // removeRandomWalls.
	    if (Window_Game.Window_Game.isRedactor)
	    {
	        for (i=0; i<=mazeData.mazeData.width; i++)
	        {
	            for (j=0; j<=mazeData.mazeData.height; j++)
	            {
	                if ((mazeData.mazeData.maze[i].NullBasedArray[j]!=0)) mazeData.mazeData.maze[i].NullBasedArray[j] = 1;
	            };
	        };
	    };
	}
	};
}
