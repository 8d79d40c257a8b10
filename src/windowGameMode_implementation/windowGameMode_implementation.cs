/*
 * Draws the game-mode screen's three buttons and routes clicks on them. The top button opens the
 * folder screen, the middle one the input panel, and the bottom one returns to the game screen and
 * clears isGame.
 */
using System;
using GraphABCHelper;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GraphABC;
using static PABCSystem.PABCSystem;

namespace windowGameMode_implementation
{
[GameModeWindowImplementationAttribute]
public class windowGameMode_implementation
{

	static windowGameMode_implementation()
	{
	}

	public static void HookGameModeImplStart()
	{
	}

	public static void drawButtonReadyMaze()
	{
		UI.Button buttonReadyMaze = new UI.Button();
		buttonReadyMaze = UI.UiKit.CreateButton(200,50,400,100,"Открыть готовый лабиринт",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),20);
		UI.UiKit.drawButton(buttonReadyMaze);
	}

	public static void drawButtonGenerateMaze()
	{
		UI.Button buttonGenerateMaze = new UI.Button();
		buttonGenerateMaze = UI.UiKit.CreateButton(200,200,400,100,"Сгенерировать лабиринт",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),20);
		UI.UiKit.drawButton(buttonGenerateMaze);
	}

	public static void drawButtonBack()
	{
		UI.Button buttonBack = new UI.Button();
		buttonBack = UI.UiKit.CreateButton(250,500,300,50,"Назад",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),20);
		UI.UiKit.drawButton(buttonBack);
	}

	public static void windowGameModeOnMouseDown(int x, int y, int mousebutton)
	{
		// Hit boxes repeat the drawn rectangles with strict bounds; none overlap, so a click fires
		// at most one branch.
		if ((mousebutton == 1) && (x > 200) && (x < 600) && (y > 50) && (y < 150))
		{
			windowGameMode.windowGameMode.drawWindowOpenMazeFromFolder();
		}
		if ((mousebutton == 1) && (x > 200) && (x < 600) && (y > 200) && (y < 300))
		{
			// Neither forward branch clears the window; that is left to the screen being called.
			windowGameMode.windowGameMode.drawInputPanel();
		}
		if ((mousebutton == 1) && (x > 250) && (x < 550) && (y > 500) && (y < 550))
		{
			// ClearWindow is needed because WindowGame only fills the background before drawing
			// its buttons; isGame is reset after the game screen is drawn.
			GraphABC.GraphABC.ClearWindow();
			windowGameMode.windowGameMode.windowGame();
			Window_Game.Window_Game.isGame = false;
		}
	}
}

public class GameModeWindowImplementationAttribute : Attribute
{
}

}
