/*
 * Draws the screen that chooses between playing and the maze editor, then hands clicks to
 * Window_Game_implementation. isGame and isRedactor record which choice was made. Main fills the
 * delegate fields, and the click handler calls them to open the next screen.
 */
using System;
using GraphABCHelper;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GraphABC;
using static PABCSystem.PABCSystem;

namespace Window_Game
{
[GameWindowAttribute]
public class Window_Game
{
	public static bool isGame;
	public static bool isRedactor;
	public static InputPanelHandler drawInputPanel;
	public static RedactorWindowHandler drawWindowRedactorMaze;
	public static GameModeHandler drawWindowGameMode;

	static Window_Game()
	{
	}

	public static void HookGameStart()
	{
	}

	public static void WindowGame()
	{
		UI.UiKit.FillArea();
		Window_Game_implementation.Window_Game_implementation.drawButtonGameMaze();
		Window_Game_implementation.Window_Game_implementation.drawButtonRedactorMaze();
		Window_Game_implementation.Window_Game_implementation.drawButtonBack();
		GraphABC.GraphABC.OnMouseDown = Window_Game_implementation.Window_Game_implementation.windowGameOnMouseDown;
	}
}

public class GameWindowAttribute : Attribute
{
}

public delegate void InputPanelHandler();
public delegate void RedactorWindowHandler();
public delegate void GameModeHandler();

}
