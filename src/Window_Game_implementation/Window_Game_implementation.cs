/*
 * Draws the play, editor and back buttons of the game screen and maps clicks on them to the next
 * screen. Play sets isGame and calls the game-mode delegate, the editor button sets isRedactor and
 * calls the editor delegate, and back clears the window and redraws the menu.
 */
using System;
using GraphABCHelper;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GraphABC;
using static PABCSystem.PABCSystem;

namespace Window_Game_implementation
{
[GameWindowImplementationAttribute]
public class Window_Game_implementation
{

	static Window_Game_implementation()
	{
	}

	public static void HookGameImplStart()
	{
	}

	public static void drawButtonGameMaze()
	{
		UI.Button buttonGameMaze = new UI.Button();
		buttonGameMaze = UI.UiKit.CreateButton(200,50,400,100,"Играть",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),20);
		UI.UiKit.drawButton(buttonGameMaze);
	}

	public static void drawButtonRedactorMaze()
	{
		UI.Button buttonReadactor = new UI.Button();
		buttonReadactor = UI.UiKit.CreateButton(200,200,400,100,"Редактор лабиринта",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),20);
		UI.UiKit.drawButton(buttonReadactor);
	}

	public static void drawButtonBack()
	{
		UI.Button buttonBack = new UI.Button();
		buttonBack = UI.UiKit.CreateButton(250,500,300,50,"Назад",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),20);
		UI.UiKit.drawButton(buttonBack);
	}

	public static void windowGameOnMouseDown(int x, int y, int mousebutton)
	{
		// Hit boxes repeat the drawn rectangles with strict bounds: play (200, 50)-(600, 150),
		// editor (200, 200)-(600, 300), back (250, 500)-(550, 550).
		if ((mousebutton == 1) && (x > 200) && (x < 600) && (y > 50) && (y < 150))
		{
			Window_Game.Window_Game.isGame = true;
			Window_Game.Window_Game.isRedactor = false;
			// No ClearWindow here: drawwindowGameMode, which Main binds to this field, clears the
			// window itself.
			Window_Game.Window_Game.drawWindowGameMode();
		}
		if ((mousebutton == 1) && (x > 200) && (x < 600) && (y > 200) && (y < 300))
		{
			Window_Game.Window_Game.isRedactor = true;
			Window_Game.Window_Game.isGame = false;
			Window_Game.Window_Game.drawWindowRedactorMaze();
		}
		if ((mousebutton == 1) && (x > 250) && (x < 550) && (y > 500) && (y < 550))
		{
			GraphABC.GraphABC.ClearWindow();
			Menu.Menu.drawMenu();
		}
	}
}

public class GameWindowImplementationAttribute : Attribute
{
}

}
