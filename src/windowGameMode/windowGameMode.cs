/*
 * Draws the screen that picks how to get a maze to play: open a ready one, generate one, or go
 * back. It clears and refills the window itself, then gives clicks to
 * windowGameMode_implementation, which moves on through the three delegate fields that Main fills.
 */
using System;
using GraphABCHelper;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GraphABC;
using static PABCSystem.PABCSystem;

namespace windowGameMode
{
[GameModeWindowAttribute]
public class windowGameMode
{
	/// <summary>
	/// Main binds these to inputPanel.drawInputPanel, Window_Game.WindowGame and
	/// windowOpenMazeFromFolder.drawWindowOpenMazeFromFolder, in that order.
	/// </summary>
	public static GameModeInputPanelHandler drawInputPanel;
	public static WindowGameHandler windowGame;
	public static OpenFolderMazeHandler drawWindowOpenMazeFromFolder;

	static windowGameMode()
	{
	}

	public static void HookGameModeStart()
	{
	}

	public static void drawwindowGameMode()
	{
		GraphABC.GraphABC.ClearWindow();
		UI.UiKit.FillArea();
		windowGameMode_implementation.windowGameMode_implementation.drawButtonReadyMaze();
		windowGameMode_implementation.windowGameMode_implementation.drawButtonGenerateMaze();
		windowGameMode_implementation.windowGameMode_implementation.drawButtonBack();
		GraphABC.GraphABC.OnMouseDown = windowGameMode_implementation.windowGameMode_implementation.windowGameModeOnMouseDown;
	}
}

public class GameModeWindowAttribute : Attribute
{
}

public delegate void GameModeInputPanelHandler();
public delegate void WindowGameHandler();
public delegate void OpenFolderMazeHandler();

}
