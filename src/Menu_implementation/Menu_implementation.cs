/*
 * Draws the main menu's buttons and handles clicks on them, with a confirmation screen before
 * exit. Each click handler repeats its screen's button rectangles as hit boxes, so a moved button
 * must be changed in both places.
 */
using System;
using GraphABCHelper;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GraphABC;
using static PABCSystem.PABCSystem;

namespace Menu_implementation
{
[MainMenuImplementationAttribute]
public class Menu_implementation
{

	static Menu_implementation()
	{
	}

	public static void HookMenuImplStart()
	{
	}

	public static void drawTitle()
	{
		// Clears any key handler a previous screen left behind and fixes the window's size and
		// position.
		GraphABC.GraphABC.OnKeyDown = null;
		GraphABC.GraphABC.CenterWindow();
		GraphABC.GraphABC.SetWindowIsFixedSize(true);
	}

	public static void drawButtonGame()
	{
		UI.Button buttonGame = new UI.Button();
		// Rectangle from (200, 100) to (600, 200), the area MenuOnMouseDown tests.
		buttonGame = UI.UiKit.CreateButton(200,100,400,100,"Игра",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),28);
		UI.UiKit.drawButton(buttonGame);
	}

	public static void drawButtonHelp()
	{
		UI.Button buttonHelp = new UI.Button();
		buttonHelp = UI.UiKit.CreateButton(275,225,250,80,"Справка",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),20);
		UI.UiKit.drawButton(buttonHelp);
	}

	public static void drawButtonExit()
	{
		UI.Button buttonExit = new UI.Button();
		buttonExit = UI.UiKit.CreateButton(275,325,250,80,"Выход",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),20);
		UI.UiKit.drawButton(buttonExit);
	}

	public static void MenuOnMouseDown(int x, int y, int mousebutton)
	{
		// Button 1 only, with strict bounds, so a button's border pixels don't count. The three
		// areas don't overlap, so at most one branch runs, even though later tests still use the
		// same coordinates after an earlier branch has swapped the handler.
		if ((mousebutton == 1) && (x > 200) && (x < 600) && (y > 100) && (y < 200))
		{
			GraphABC.GraphABC.ClearWindow();
			Window_Game.Window_Game.WindowGame();
		}
		if ((mousebutton == 1) && (x > 275) && (x < 525) && (y > 225) && (y < 305))
		{
			GraphABC.GraphABC.ClearWindow();
			windowHelper.windowHelper.drawWindowHelper();
		}
		if ((mousebutton == 1) && (x > 275) && (x < 525) && (y > 325) && (y < 405))
		{
			// Exit doesn't close at once; it shows the confirmation screen.
			drawButtonWarning();
		}
	}

	public static void drawButtonWarning()
	{
		UI.Button buttonExitWarning = new UI.Button();
		UI.Button buttonYes = new UI.Button();
		UI.Button buttonNo = new UI.Button();
		GraphABC.GraphABC.ClearWindow();
		UI.UiKit.FillArea();
		// From here on, clicks go to exitOnMouseDown.
		GraphABC.GraphABC.OnMouseDown = exitOnMouseDown;
		buttonExitWarning = UI.UiKit.CreateButton(200,100,400,100,"Вы уверены?",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),20);
		UI.UiKit.drawButton(buttonExitWarning);
		// The middle button returns to the menu and the bottom one stops the program; they sit
		// where Help and Exit are on the menu.
		buttonNo = UI.UiKit.CreateButton(275,225,250,80,"Нет",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),20);
		UI.UiKit.drawButton(buttonNo);
		buttonYes = UI.UiKit.CreateButton(275,325,250,80,"Да",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),20);
		UI.UiKit.drawButton(buttonYes);
	}

	public static void exitOnMouseDown(int x, int y, int mousebutton)
	{
		if ((mousebutton == 1) && (x > 275) && (x < 525) && (y > 225) && (y < 305))
		{
			GraphABC.GraphABC.ClearWindow();
			Menu.Menu.drawMenu();
		}
		if ((mousebutton == 1) && (x > 275) && (x < 525) && (y > 325) && (y < 405))
		{
			// Halt ends the program at once.
			Halt();
		}
	}
}

public class MainMenuImplementationAttribute : Attribute
{
}

}
