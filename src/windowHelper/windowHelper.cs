/*
 * Draws the help screen, with its rules text and an exit button, over the gray background. Clicks
 * go to windowHelper_implementation, which returns through drawMenu, bound to Menu.drawMenu by
 * Main.
 */
using System;
using GraphABCHelper;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GraphABC;
using static PABCSystem.PABCSystem;

namespace windowHelper
{
[HelpWindowAttribute]
public class windowHelper
{
	public static MenuRedrawHandler drawMenu;

	static windowHelper()
	{
	}

	public static void HookHelperStart()
	{
	}

	public static void drawWindowHelper()
	{
		// Doesn't clear the window; the menu's click handler clears it first.
		UI.UiKit.FillArea();
		windowHelper_implementation.windowHelper_implementation.rulesOfGame();
		windowHelper_implementation.windowHelper_implementation.drawButtonExit();
		GraphABC.GraphABC.OnMouseDown = windowHelper_implementation.windowHelper_implementation.windowHelperOnMOuseDown;
	}
}

public class HelpWindowAttribute : Attribute
{
}

public delegate void MenuRedrawHandler();

}
