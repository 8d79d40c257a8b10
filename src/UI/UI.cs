/*
 * Holds the drawing helpers every screen uses: a background fill, and buttons described by the
 * Button struct. CreateButton only packs values into a struct. drawButton sets GraphABC's current
 * brush colour, font colour and font size, draws the rectangle and centres the text in it, and
 * leaves those settings changed for later drawing.
 */
using System;
using GraphABCHelper;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GraphABC;
using static PABCSystem.PABCSystem;

namespace UI
{
[UiAttribute]
public class UiKit
{

	static UiKit()
	{
	}

	public static void HookUiStart()
	{
	}

	public static void FillArea()
	{
		// Flood-fills from the top-left corner with the background gray; what it covers depends on
		// what is already drawn around (0, 0).
		GraphABC.GraphABC.FloodFill(0,0,GraphABC.GraphABC.RGB(138,149,151));
	}

	public static Button CreateButton(int x, int y, int w, int h, string text, System.Drawing.Color brushColor, System.Drawing.Color fontColor, int fontsize)
	{
		Button button = new Button();
		button.size.x = x;
		button.size.y = y;
		button.size.w = w;
		button.size.h = h;
		button.text = text;
		button.brushColor = brushColor;
		button.fontColor = fontColor;
		button.fontsize = fontsize;
		return button;
	}

	public static void drawButton(Button button)
	{
		GraphABC.GraphABC.SetBrushColor(button.brushColor);
		GraphABC.GraphABC.SetFontColor(button.fontColor);
		GraphABC.GraphABC.SetFontSize(button.fontsize);
		// Rectangle takes opposite corners, so the width and height are added to the top-left
		// corner.
		GraphABC.GraphABC.Rectangle(button.size.x,button.size.y,button.size.x + button.size.w,button.size.y + button.size.h);
		int textWidth = GraphABC.GraphABC.TextWidth(button.text);
		int textHeight = GraphABC.GraphABC.TextHeight(button.text);
		// For a 400 by 100 button at (200, 100) with text 120 wide and 30 high, the text goes at
		// (200 + Trunc(200 - 60), 100 + Trunc(50 - 15)) = (340, 135).
		GraphABC.GraphABC.TextOut(button.size.x + PABCSystem.PABCSystem.Trunc(button.size.w * 0.5 - textWidth * 0.5),button.size.y + PABCSystem.PABCSystem.Trunc(button.size.h * 0.5 - textHeight * 0.5),button.text);
	}
}

public class UiAttribute : Attribute
{
}

/// <summary>
/// A button's look and place: size holds its top-left corner x, y and its width w and height h.
/// </summary>
public struct Button
{
	public ButtonSize size;
	public string text;
	public System.Drawing.Color brushColor;
	public System.Drawing.Color fontColor;
	public int fontsize;
}

public struct ButtonSize
{
	public int x;
	public int y;
	public int w;
	public int h;
}

}
