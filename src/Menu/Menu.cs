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

	/// <summary>
	/// Order matters here. drawTitle resets the key handler and window size first. FillArea must
	/// come before the buttons, or the fill would paint over them. The mouse handler is installed
	/// last, replacing the previous screen's.
	/// </summary>
	public static void drawMenu()
	{
		Menu_implementation______.Menu_implementation______.drawTitle();
		UI.UiKit.FillArea();
		Menu_implementation______.Menu_implementation______.drawButtonGame();
		Menu_implementation______.Menu_implementation______.drawButtonHelp();
		Menu_implementation______.Menu_implementation______.drawButtonExit();
		GraphABC.GraphABC.OnMouseDown = new GraphABC.k(Menu_implementation______.Menu_implementation______.MenuOnMouseDown);
	}
}

public class MainMenuAttribute : Attribute
{
}

}
