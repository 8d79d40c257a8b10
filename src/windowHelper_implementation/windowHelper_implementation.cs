/*
 * Writes the fixed help text, laid out for the 800-pixel-wide window, and returns to the menu when
 * its exit button is clicked.
 */
using System;
using GraphABCHelper;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GraphABC;
using static PABCSystem.PABCSystem;

namespace windowHelper_implementation
{
[HelpWindowImplementationAttribute]
public class windowHelper_implementation
{

	static windowHelper_implementation()
	{
	}

	public static void HookHelperImplStart()
	{
	}

	public static void rulesOfGame()
	{
		// The brush is set to the same gray FillArea uses; the title sits between the rules drawn
		// at y = 25 and y = 125.
		GraphABC.GraphABC.SetFontSize(28);
		GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(138,149,151));
		GraphABC.GraphABC.Line(0,25,800,25);
		GraphABC.GraphABC.Line(0,125,800,125);
		// Centres the title in 800 pixels: a title 500 wide starts at (800 - 500) / 2 = 150.
		int str_middle = ((800 - GraphABC.GraphABC.TextWidth("Краткая справка по игре \"Лабиринт\"")) / 2);
		GraphABC.GraphABC.TextOut(str_middle,50,"Краткая справка по игре \"Лабиринт\"");
		GraphABC.GraphABC.SetFontSize(16);
		// Body lines are 30 pixels apart; a line that opens a paragraph starts at x = 50 and
		// continuation lines start at x = 35.
		GraphABC.GraphABC.TextOut(50,135,"Цель игры - найти выход из лабиринта, перемещаясь по клеткам и");
		GraphABC.GraphABC.TextOut(35,165,"избегая препятствий. Синяя клетка обозначает старт, а красная - финиш.");
		GraphABC.GraphABC.TextOut(35,195,"Можно открыть лабиринт из папки или же создать новый. Для того чтобы");
		GraphABC.GraphABC.TextOut(35,225,"перемещаться по лабиринту, используйте клавиши W A S D. По окончании");
		GraphABC.GraphABC.TextOut(35,255,"игры вы сможете сравнить свой путь с наикратчайшим!");
		GraphABC.GraphABC.TextOut(50,285,"В игре также есть редактор лабиринта, который позволяет создавать и");
		GraphABC.GraphABC.TextOut(35,315,"редактировать свои собственные лабиринты. Можно редактировать один");
		GraphABC.GraphABC.TextOut(35,345,"из имеющихся лабиринтов, сгенерировать новый или же создать");
		GraphABC.GraphABC.TextOut(35,375,"полностью пустой лабиринт!");
	}

	public static void drawButtonExit()
	{
		UI.Button buttonExit = new UI.Button();
		// Spans (300, 500) to (500, 550), the area windowHelperOnMOuseDown tests.
		buttonExit = UI.UiKit.CreateButton(300,500,200,50,"Выход",GraphABC.GraphABC.RGB(0,102,51),GraphABC.GraphABC.RGB(24,21,19),20);
		UI.UiKit.drawButton(buttonExit);
	}

	public static void windowHelperOnMOuseDown(int x, int y, int mousebutton)
	{
		// Button 1 only, with strict bounds; the window is cleared first because drawMenu doesn't
		// clear it.
		if ((mousebutton == 1) && (x > 300) && (x < 500) && (y > 500) && (y < 550))
		{
			GraphABC.GraphABC.ClearWindow();
			windowHelper.windowHelper.drawMenu();
		}
	}
}

public class HelpWindowImplementationAttribute : Attribute
{
}

}
