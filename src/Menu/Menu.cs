/*
 * Draws the main menu: it resets key handling and window placement, fills the gray background,
 * draws the three buttons, and then points GraphABC's mouse handler at the menu's click handler.
 */
using System;
using GraphABCHelper;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GraphABC;
using static PABCSystem.PABCSystem;

namespace Menu
{
[MainMenuAttribute]
public class Menu
{

	static Menu()
	{
	}

	public static void HookMenuStart()
	{
	}

	public static void drawMenu()
	{
		Menu_implementation.Menu_implementation.drawTitle();
		UI.UiKit.FillArea();
		Menu_implementation.Menu_implementation.drawButtonGame();
		Menu_implementation.Menu_implementation.drawButtonHelp();
		Menu_implementation.Menu_implementation.drawButtonExit();
		GraphABC.GraphABC.OnMouseDown = Menu_implementation.Menu_implementation.MenuOnMouseDown;
	}
}

public class MainMenuAttribute : Attribute
{
}

}
