/*
 * Draws the game screen and its end-of-game summary with GraphABC. drawGameInterface clears and
 * maximizes the window, draws the exit button and a zeroed move counter, then installs the mouse
 * handler. finalGame covers the counter with background and draws result buttons from the three
 * static strings, so those must be set before it runs.
 */
namespace gameInterface
{
	public partial class gameInterface
	{
	/// <summary>
	/// These labels start empty, so finalGame called before they are set shows only the prefixes,
	/// such as " %".
	/// </summary>
	public static string strPlayerPath = "";
	public static string strShortestPath = "";
	public static string strPersentResult = "";
	public static GameInterfaceWindow WindowGame;
	public static void drawButtonCounter(string text)
	{
	    UI.Button button = new UI.Button();
	    // The counter position scales with screen size: on a 1920 by 1080 screen x = 38*9 = 342, y
	    // = 21, w = 228, h = 84.
	    int x = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth()/50d)*9; int y = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/50d);
	    // Width is two thirds of x: 342/3*2 = 228, and height is four times y: 84.
	    int w = PABCSystem.PABCSystem.Trunc(x/3d*2d); int h = y*4;
	    button = UI.UiKit.CreateButton(x, y, w, h, text, GraphABC.GraphABC.RGB(0, 102, 51), 
	                                        GraphABC.GraphABC.RGB(24, 21, 19), 20);
	    UI.UiKit.drawButton(button);
	}
	public static void drawGameInterface()
	{
	    GraphABC.GraphABC.ClearWindow();
	    GraphABC.GraphABC.MaximizeWindow();
	    UI.UiKit.FillArea();
	    gameInterface_implementation.gameInterface_implementation.drawButtonExit();
	    drawButtonCounter("Ходов: 0");
	    // The handler is assigned after drawing and replaces any earlier OnMouseDown handler.
	    GraphABC.GraphABC.OnMouseDown = gameInterface_implementation.gameInterface_implementation.gameInterfaceOnMouseDown;
	}
	public static void finalGame()
	{
	    // On 1920 by 1080 the rectangle spans (342,21) to (570,105), matching the counter's edges
	    // 342+228 and 21+84.
	    GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(138, 149, 151));
	    // Paints background over the counter area before the result buttons are drawn.
	    GraphABC.GraphABC.FillRect(PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth()/50d)*9, PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/50d), PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth()/50d)*9*5/3d), PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/50d)*45/9);
	    gameInterface_implementation.gameInterface_implementation.drawButtonWin();
	    gameInterface_implementation.gameInterface_implementation.drawButtonPlayerPath("Твой путь: " + strPlayerPath);
	    gameInterface_implementation.gameInterface_implementation.drawButtonShortestPath("Кратчайший: " + strShortestPath);
	    gameInterface_implementation.gameInterface_implementation.drawButtonPersentResult(strPersentResult + " %");
	}
	};
	public delegate void GameInterfaceWindow();
}
