/*
 * Computes the largest maze size the screen can hold, prints those limits on the input buttons and
 * redraws the size-entry panel. It then points the mouse and key handlers at the panel's routines,
 * so later input goes there.
 */
namespace inputPanel
{
	public partial class inputPanel
	{
	/// <summary>
	/// Maze size in units entered here; generateMaze doubles each into mazeData width and height.
	/// </summary>
	public static int inputWidth;
	public static int inputHeight;
	public static string strWidth = "";
	public static string strHeight = "";
	public static InputPanelWindow WindowGame;
	public static RedactorDrawDelegate drawRedactor;
	public static void drawInputPanel()
	{
	    // Each unit takes two 12-pixel cells, hence 24. A 1920 by 1080 screen gives 80-2 = 78 wide
	    // and, with offsetY = 120, 45-9 = 36 high.
	    inputPanel_implementation.inputPanel_implementation.maxWidth = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth()/24d)-2;
	    inputPanel_implementation.inputPanel_implementation.maxHeight = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/24d)-PABCSystem.PABCSystem.Trunc(mazeData.mazeData.offsetY/13d);
	    PABCSystem.PABCSystem.Str(inputPanel_implementation.inputPanel_implementation.maxWidth, ref inputPanel_implementation.inputPanel_implementation.maxStrWidth);
	    PABCSystem.PABCSystem.Str(inputPanel_implementation.inputPanel_implementation.maxHeight, ref inputPanel_implementation.inputPanel_implementation.maxStrHeight);
	    GraphABC.GraphABC.ClearWindow();
	    UI.UiKit.FillArea();
	    inputPanel_implementation.inputPanel_implementation.drawButtonWidth();
	    inputPanel_implementation.inputPanel_implementation.drawButtonHeight();
	    inputPanel_implementation.inputPanel_implementation.drawButtonInputWidth("Максимум - " + inputPanel_implementation.inputPanel_implementation.maxStrWidth);
	    inputPanel_implementation.inputPanel_implementation.drawButtonInputHeight("Максимум - " + inputPanel_implementation.inputPanel_implementation.maxStrHeight);
	    inputPanel_implementation.inputPanel_implementation.drawButtonStartGame();
	    inputPanel_implementation.inputPanel_implementation.drawButtonBack();
	    GraphABC.GraphABC.OnMouseDown = inputPanel_implementation.inputPanel_implementation.inputPanelOnMouseDown;
	    GraphABC.GraphABC.OnKeyPress = inputPanel_implementation.inputPanel_implementation.fillInputBox;
	    GraphABC.GraphABC.OnKeyDown = inputPanel_implementation.inputPanel_implementation.exitInputBox;
	}
	};
	public delegate void InputPanelWindow();
	public delegate void RedactorDrawDelegate();
}
