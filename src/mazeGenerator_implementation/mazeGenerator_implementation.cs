/*
 * Opens extra one-cell gaps in straight walls of a generated maze, so it has more than one route,
 * and computes a horizontal offset for the maze.
 */
using System;

namespace mazeGenerator_implementation
{
	public class mazeGenerator_implementation
	{
	public static void removeRandomWalls()
	{
	    // About one attempt per 35 cells: width 20 by height 20 gives 400/35 = 11 attempts.
	    int generator = mazeData.mazeData.width*mazeData.mazeData.height/35;
	    for (int i=1; i<=generator; i++)
	    {
	        int x = PABCSystem.PABCSystem.Random(1, inputPanel.inputPanel.inputWidth-1)*2;
	        int y = PABCSystem.PABCSystem.Random(1, inputPanel.inputPanel.inputHeight-1)*2;
	        if ((x/2!=1 & y/2!=1))
	        {
	            if ((PABCSystem.PABCSystem.Random(0,1)==1)) x+=1; else y+=1;
	            if ((mazeData.mazeData.maze[x].NullBasedArray[y]==0))
	            {
	                // Only a wall with open cells on two opposite sides and walls on the other two
	                // is opened, so each gap joins two passages.
	                bool flag = (mazeData.mazeData.maze[x-1].NullBasedArray[y]!=0) & (mazeData.mazeData.maze[x+1].NullBasedArray[y]!=0) & (mazeData.mazeData.maze[x].NullBasedArray[y+1]==0) & (mazeData.mazeData.maze[x].NullBasedArray[y-1]==0);
	                flag = flag | ((mazeData.mazeData.maze[x-1].NullBasedArray[y]==0) & (mazeData.mazeData.maze[x+1].NullBasedArray[y]==0) & (mazeData.mazeData.maze[x].NullBasedArray[y+1]!=0) & (mazeData.mazeData.maze[x].NullBasedArray[y-1]!=0));
	                if (flag) mazeData.mazeData.maze[x].NullBasedArray[y] = Int32.MaxValue/2;
	            };
	        };
	    };
	}
	public static void CenterMazeHorizontally()
	{
	    mazeData.mazeData.offsetX = PABCSystem.PABCSystem.Trunc((GraphABC.GraphABC.ScreenWidth()-(mazeData.mazeData.width+2)*12)/2d)-mazeData.mazeData.width*12;
	}
	};
}
