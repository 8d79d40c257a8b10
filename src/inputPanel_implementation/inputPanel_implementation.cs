/*
 * Draws the size-entry screen and handles its clicks and key presses. The typed text is kept in
 * inputPanel.inputPanel.strWidth and strHeight, and the two flags here record which box has focus
 * and set its color. fillInputBox and exitInputBox edit the focused string and redraw its box.
 * inputPanelOnMouseDown moves focus between the boxes. On generate it parses both strings, doubles
 * them into the mazeData sizes and, when both lie between 5 and the maxima, opens the game or the
 * editor.
 */
using System.Drawing;

namespace inputPanel_implementation
{
	public class inputPanel_implementation
	{
	/// <summary>
	/// After a click at most one flag is set, because focusing one box clears the other. Both are
	/// cleared whenever the screen is left.
	/// </summary>
	public static bool isWritingWidth = false;
	public static bool isWritingHeight = false;
	/// <summary>
	/// Shown after the maximum prompt when a box is empty. maxWidth and maxHeight bound the entered
	/// values before they are doubled.
	/// </summary>
	public static string maxStrWidth = "";
	public static string maxStrHeight = "";
	public static int maxWidth;
	public static int maxHeight;
	/// <summary>
	/// Rectangles are left, top, width and height, as the hit tests in inputPanelOnMouseDown match.
	/// For example, 100, 150, 250, 75 covers x 100..350 and y 150..225. These two label buttons
	/// have no click area.
	/// </summary>
	public static void drawButtonWidth()
	{
	    UI.Button button = new UI.Button();
	    button = UI.UiKit.CreateButton(100, 50, 250, 75, "Введите длину:", 
	                            GraphABC.GraphABC.RGB(0, 102, 51), GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	public static void drawButtonHeight()
	{
	    UI.Button button = new UI.Button();
	    button = UI.UiKit.CreateButton(450, 50, 250, 75, "Введите ширину:", 
	                            GraphABC.GraphABC.RGB(0, 102, 51), GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	/// <summary>
	/// The box is yellow (200, 200, 0) while isWritingWidth is set, so callers change the flag
	/// before redrawing. text is either the typed digits or a prompt.
	/// </summary>
	public static void drawButtonInputWidth(string text)
	{
	Color colorButton;
	    UI.Button button = new UI.Button();
	    if (isWritingWidth) colorButton = GraphABC.GraphABC.RGB(200,200,0);
	    else colorButton = GraphABC.GraphABC.RGB(0, 102, 51);
	    button = UI.UiKit.CreateButton(100, 150, 250, 75, text, colorButton, 
	                            GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	public static void drawButtonInputHeight(string text)
	{
	Color colorButton;
	    UI.Button button = new UI.Button();
	    if (isWritingHeight) colorButton = GraphABC.GraphABC.RGB(200,200,0);
	    else colorButton = GraphABC.GraphABC.RGB(0, 102, 51);
	    button = UI.UiKit.CreateButton(450, 150, 250, 75, text, colorButton, 
	                            GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	public static void drawButtonStartGame()
	{
	    UI.Button button = new UI.Button();
	    button = UI.UiKit.CreateButton(250, 250, 300, 100, "Сгенерировать", 
	                            GraphABC.GraphABC.RGB(0, 102, 51), GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	public static void drawButtonBack()
	{
	    UI.Button button = new UI.Button();
	    button = UI.UiKit.CreateButton(250, 500, 300, 50, "Назад", 
	                            GraphABC.GraphABC.RGB(0, 102, 51), GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	/// <summary>
	/// Branches are tried in order, and only button 1 acts. Any other click, or a click outside
	/// every area, reaches the last branch, which drops focus. The comparisons use &amp;, so all of
	/// them are evaluated, and none has side effects.
	/// </summary>
	public static void inputPanelOnMouseDown(int x,int y,int mousebutton)
	{
	// Val writes an error position here, and nothing reads it.
	int widthErrorPos = 0;
	int heightErrorPos = 0;
	    // The Back area clears both entered strings before returning to the previous screen.
	    if ((mousebutton == 1) & (x > 250) & (x < 550) & (y > 500) & (y < 550))
	    {
	        inputPanel.inputPanel.strWidth = "";
	        inputPanel.inputPanel.strHeight = "";
	        GraphABC.GraphABC.ClearWindow();
	        // The previous screen is chosen by the mode flags: the game-mode window or the editor
	        // window.
	        if (Window_Game.Window_Game.isGame) windowGameMode.windowGameMode.drawwindowGameMode();
	        else if (Window_Game.Window_Game.isRedactor) Window_Game.Window_Game.drawWindowRedactorMaze();
	        isWritingWidth = false;
	        isWritingHeight = false;
	    }
	    else if ((mousebutton == 1) & (x > 100) & (x < 350) & (y > 150) & (y < 225))
	    {
	        // The flag is set before the redraw so the box is drawn yellow. The other box is then
	        // redrawn green.
	        isWritingWidth = true;
	        drawButtonInputWidth(inputPanel.inputPanel.strWidth);
	        if (isWritingHeight)
	        {
	            isWritingHeight = false;
	            // A field left empty shows the maximum prompt again when focus moves away.
	            if(inputPanel.inputPanel.strHeight == "")
	            {
	                drawButtonInputHeight("Максимум - " + maxStrHeight);
	            }
	            else drawButtonInputHeight(inputPanel.inputPanel.strHeight);
	        }
	    }
	    else if ((mousebutton == 1) & (x > 450) & (x < 700) & (y > 150) & (y < 225))
	    {
	        isWritingHeight = true;
	        drawButtonInputHeight(inputPanel.inputPanel.strHeight);
	        if (isWritingWidth)
	        {
	            isWritingWidth = false;
	            if(inputPanel.inputPanel.strWidth == "")
	            {
	                drawButtonInputWidth("Максимум - " + maxStrWidth);
	            }
	            else drawButtonInputWidth(inputPanel.inputPanel.strWidth);
	        }
	    }
	    else if ((PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strWidth)!=0 & PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strHeight)!=0 & mousebutton == 1) & (x > 250) & (x < 550) & (y > 250) & (y < 350))
	    {
	        // Val leaves parse errors in the position variables, which are not checked; input is
	        // limited to digits by fillInputBox.
	        PABCSystem.PABCSystem.Val(inputPanel.inputPanel.strWidth,ref inputPanel.inputPanel.inputWidth,ref widthErrorPos);
	        PABCSystem.PABCSystem.Val(inputPanel.inputPanel.strHeight,ref inputPanel.inputPanel.inputHeight,ref heightErrorPos);
	        // This branch is reached only when both strings are non-empty; otherwise the click
	        // falls through to the last branch. The sizes are written before any check, so a
	        // rejected entry still changes them. Example: 6 and 5 give 12 and 10.
	        mazeData.mazeData.width = inputPanel.inputPanel.inputWidth*2;
	        mazeData.mazeData.height = inputPanel.inputPanel.inputHeight*2;
	        // The doubled size must exceed 8, so each entered value must be at least 5, as the
	        // prompt says.
	        if ((mazeData.mazeData.width<=8) | (mazeData.mazeData.height<=8))
	        {
	            // Each side is checked on its own, so only a too-small field is cleared, and the
	            // other keeps its text. Example: 4 gives 8 and is rejected; 5 gives 10 and passes.
	            if (mazeData.mazeData.width<=8)
	            {
	            inputPanel.inputPanel.strWidth = "";
	            drawButtonInputWidth("Минимум - 5");
	            };
	            if (mazeData.mazeData.height<=8)
	            {
	            inputPanel.inputPanel.strHeight = "";
	            drawButtonInputHeight("Минимум - 5");
	            };
	        }
	        else if (inputPanel.inputPanel.inputWidth<=maxWidth & inputPanel.inputPanel.inputHeight<=maxHeight)
	        {   
	            // The maxima apply to the entered values, not the doubled sizes. Both modes clear
	            // the window and draw the next screen before resetting the strings and flags. The
	            // parsed values and the mazeData sizes stay set.
	            if (Window_Game.Window_Game.isGame) 
	            {
	            GraphABC.GraphABC.ClearWindow();
	            gameLogic.gameLogic.StartGame();
	            inputPanel.inputPanel.strWidth = "";
	            inputPanel.inputPanel.strHeight = "";
	            isWritingWidth = false;
	            isWritingHeight = false;
	            }
	            else if (Window_Game.Window_Game.isRedactor)
	            {
	            GraphABC.GraphABC.ClearWindow();
	            inputPanel.inputPanel.drawRedactor();
	            inputPanel.inputPanel.strWidth = "";
	            inputPanel.inputPanel.strHeight = "";
	            isWritingWidth = false;
	            isWritingHeight = false;
	            };
	        }
	        else
	        {
	            // Only the field over its limit is cleared and shows the maximum prompt.
	            if (inputPanel.inputPanel.inputWidth>maxWidth)
	            {
	                drawButtonInputWidth("Максимум - " + maxStrWidth);
	                inputPanel.inputPanel.strWidth = "";
	            };
	            if (inputPanel.inputPanel.inputHeight>maxHeight)
	            {
	                drawButtonInputHeight("Максимум - " + maxStrHeight);
	                inputPanel.inputPanel.strHeight = "";
	            }
	        };
	    }
	    else
	    {
	        // Focus is dropped, and the box is redrawn green with its text, or with the maximum
	        // prompt if it is empty.
	        if (isWritingWidth)
	        {
	            isWritingWidth = false;
	            if(inputPanel.inputPanel.strWidth == "")
	            {
	                drawButtonInputWidth("Максимум - " + maxStrWidth);
	            }
	            else drawButtonInputWidth(inputPanel.inputPanel.strWidth);
	        };
	        if (isWritingHeight)
	        {
	            isWritingHeight = false;
	            if(inputPanel.inputPanel.strHeight == "")
	            {
	                drawButtonInputHeight("Максимум - " + maxStrHeight);
	            }
	            else drawButtonInputHeight(inputPanel.inputPanel.strHeight);
	        };
	    };
	}
	/// <summary>
	/// &amp; binds tighter than |, so a character passes when it is 1..9 on an empty string or 0..9
	/// on a one-character string. A third character never passes. Example: typing 0, a, 1, 2, 3
	/// leaves "12".
	/// </summary>
	public static void fillInputBox(char ch)
	{
	string temp = "";
	string temp1 = "";
	    if (isWritingWidth == true)
	    {
	        // Input is one or two digits; the first cannot be 0, so values range from 1 to 99.
	        if ((ch >= '1' & ch <= '9') & PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strWidth)==0 | (ch >= '0' & ch <= '9') & PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strWidth)==1)
	        {
	            temp = inputPanel.inputPanel.strWidth + ch;
	            drawButtonInputWidth(temp);
	            inputPanel.inputPanel.strWidth = temp;
	        };
	    };
	    if (isWritingHeight == true)
	    {
	        if ((ch >= '1' & ch <= '9') & PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strHeight)==0 | (ch >= '0' & ch <= '9') & PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strHeight)==1)
	        {
	            temp1 = inputPanel.inputPanel.strHeight + ch;
	            drawButtonInputHeight(temp1);
	            inputPanel.inputPanel.strHeight = temp1;
	        };
	    };
	}
	/// <summary>
	/// Only codes 8 and 13 act, and each flag is checked on its own.
	/// </summary>
	public static void exitInputBox(int key)
	{
	    if (isWritingWidth == true)
	    {
	        if (key == 8)
	        {
	            // Key 8 (Backspace) deletes the last character; on an empty string the deletion is
	            // at position 0.
	            PABCSystem.PABCSystem.Delete(ref inputPanel.inputPanel.strWidth,PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strWidth), 1);
	            drawButtonInputWidth(inputPanel.inputPanel.strWidth);
	        };
	        // Key 13 (Enter) only ends editing; it does not start generation.
	        if (key == 13)
	        {
	            isWritingWidth = false;
	        };
	    };
	    if (isWritingHeight == true)
	    {
	        if (key == 8)
	        {
	            PABCSystem.PABCSystem.Delete(ref inputPanel.inputPanel.strHeight,PABCSystem.PABCSystem.Length(inputPanel.inputPanel.strHeight), 1);
	            drawButtonInputHeight(inputPanel.inputPanel.strHeight);
	        };
	        if (key == 13)
	        {
	            isWritingHeight = false;
	        };
	    };
	}
	};
}
