/*
 * Draws the in-game buttons and handles clicks on the exit confirmation. The buttons are an exit
 * button with a Yes/No confirmation, a win banner and the path readouts. Every position comes from
 * the screen units ux = ScreenWidth/50 and uy = ScreenHeight/50. gameInterfaceOnMouseDown
 * recomputes the same rectangles on each click instead of storing them, so a layout change must be
 * made in both the drawing and the click tests. The static isWarning flag links the two: clicking
 * exit sets it and draws the confirmation, and Yes or No clears it.
 */
using UI;

namespace gameInterface_implementation
{
    [UiPanel]
    public class gameInterface_implementation
    {
        /// <summary>
        /// True while the confirmation panel covers the exit button; it decides whether a left
        /// click there counts as exit or as Yes/No. A click anywhere else leaves it set, so the
        /// panel waits for an answer.
        /// </summary>
        public static bool isWarning;
        public static void Initialize()
        {
        }
        /// <summary>
        /// Places the button at (ux, uy), 7ux wide and 4uy tall; on a 1000x800 screen that is x
        /// 20..160, y 16..80, the same rectangle the first test in gameInterfaceOnMouseDown checks.
        /// </summary>
        public static void drawButtonExit()
        {
            UI.Button button = default(UI.Button);
            int locx, locy;
            int locw, loch;
          	//coord and pixels for button
            locx = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50);
            locy = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50);
            locw = locx * 7;
            loch = locy * 4;
          	//create button 
            button = UiKit.CreateButton(locx, locy, locw, loch, "Выход",GraphABC.GraphABC.RGB(0, 102, 51),GraphABC.GraphABC.RGB(24, 21, 19), 20);
          	//draw button
            UiKit.drawButton(button);
        }
        /// <summary>
        /// Handles only left clicks (mousebutton 1). The bounds are strict, so a click exactly on
        /// an edge misses.
        /// </summary>
        public static void gameInterfaceOnMouseDown(int x, int y, int mousebutton)
        {
            // With no panel shown, a click inside ux..8ux by uy..5uy, the exit button's area,
            // opens the confirmation.
            if (mousebutton == 1 && (!isWarning) && x > PABCSystem.PABCSystem.Trunc((GraphABC.GraphABC.ScreenWidth() / 50)) && x < PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50) * 8 && y > PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50) && y < PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50) * 5)
            {
                isWarning = true;
                drawButtonWarning();
            }
            else
            {
                // Yes region: x from ux to ux + ux/2*7 and y from 3uy to 5uy, since 3uy*3/3*2 is
                // 2uy; at 1000x800 that is x 20..90, y 48..80.
                if (mousebutton == 1 && isWarning == true && x > (PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50)) && x < PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50) + PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50) / 2.0 * 7 && y > PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50) * 3 && y < PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50) * 3 + PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50) * 3 / 3 * 2)
                {
                    // The window is cleared and the move counter text reset before the mode menu
                    // is drawn, so no maze or counter text stays on screen; the moving keys are
                    // let go, so they no longer draw over the menu.
                    GraphABC.GraphABC.ClearWindow();
                    GraphABC.GraphABC.OnKeyDown = null;
                  	gameInterface.gameInterface.strPlayerPath = "";
                  	GraphABC.GraphABC.NormalizeWindow();
                    windowGameMode.windowGameMode.drawwindowGameMode();
                    // Cleared so the next click on this strip is again read as the exit button
                    // rather than as Yes/No.
                    isWarning = false;
                }
                else
                if (mousebutton == 1 && isWarning && x > PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50 / 2) * 9 && x < PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50 / 2) * 9 + PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50 / 2) * 9 / 9) * 7 && y > PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50) * 3 && y < PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50) * 3 + PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50) * 3 / 3 * 2)
                {
                	// The redrawn exit button paints over the panel, which fills the same strip.
                	drawButtonExit();
                    isWarning = false;
                }
            }
        }
      /// <summary>
      /// Erases the exit button with a grey rectangle over ux..8ux+1 by uy..5uy+1 and fills that
      /// space. A question label 7ux by 2uy goes on top, with Yes and No side by side below, each 7
      /// half-units by 2uy. At 1000x800 that is label (20,16) 140x32, Yes (20,48) 70x32, No (90,48)
      /// 70x32.
      /// </summary>
      public static void drawButtonWarning() {
        UI.Button locbutton = default(UI.Button);
        UI.Button locbuttonYes = default(UI.Button);
        UI.Button locbuttonNo = default(UI.Button);
        //draw rectang
        GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(138, 149, 151));
        GraphABC.GraphABC.FillRect(PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50), PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50), PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50) * 8 + 1, PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50) * 5 + 1);
        int locx, locy;
        int locw, loch;
        //first button
        locx = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50);
        locy = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50);
        locw = locx * 7;
        loch = locy * 2;
        locbutton = UiKit.CreateButton(locx, locy, locw, loch, "Вы уверены?", GraphABC.GraphABC.RGB(0, 102, 51), GraphABC.GraphABC.RGB(24, 21, 19), 16);
        UiKit.drawButton(locbutton);
        
        //second button - Yes
        locx = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50);
        locy = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50) * 3;
        locw = PABCSystem.PABCSystem.Trunc(locx / 2) * 7;
        // locy is 3uy here, so Trunc(locy/3)*2 gives 2uy.
        loch = PABCSystem.PABCSystem.Trunc(locy / 3) * 2;
        locbuttonYes = UiKit.CreateButton(locx, locy, locw, loch, "Да", GraphABC.GraphABC.RGB(0, 102, 51), GraphABC.GraphABC.RGB(24, 21, 19), 16);
        UiKit.drawButton(locbuttonYes);
        
        //third button - No
        locx = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 50 / 2) * 9;
        locy = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50) * 3;
        // locx is 9 half-units, so dividing by 9 gets back one half-unit before multiplying by 7.
        locw = PABCSystem.PABCSystem.Trunc(locx / 9) * 7;
        loch = PABCSystem.PABCSystem.Trunc(locy / 3) * 2;
        locbuttonNo = UiKit.CreateButton(locx, locy, locw, loch, "Нет", GraphABC.GraphABC.RGB(0, 102, 51), GraphABC.GraphABC.RGB(24, 21, 19), 16);
        UiKit.drawButton(locbuttonNo);
    }
      /// <summary>
      /// The right edge sits at the screen centre: x = W/2 - W/6 with width W/6, so at width 1200
      /// it spans 400..600, 4uy tall in the top row.
      /// </summary>
      public static void drawButtonWin() {
      	UI.Button button = default(UI.Button);
        int locx, locy;
        int locw, loch;
        locx = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 2) - PABCSystem.PABCSystem.Trunc( GraphABC.GraphABC.ScreenWidth() / 6);
        locy = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight() / 50);
        locw = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 6);
        loch = locy * 4;
        button = UiKit.CreateButton(locx, locy, locw, loch, "Ты победил!", GraphABC.GraphABC.RGB(0, 102, 51),GraphABC.GraphABC.RGB(24, 21, 19), 20);
        UiKit.drawButton(button);
      }
      /// <summary>
      /// Centre column, top row (y = uy, 2uy tall, W/6 wide), showing the caller's text unchanged.
      /// </summary>
      public static void drawButtonPlayerPath(string text) {
      	UI.Button button = default(UI.Button);
        int locx, locy;
        int locw, loch;
        locx = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(GraphABC.GraphABC.ScreenWidth() / 2));
        locy = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/50);
        locw = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 6);
        loch = locy * 2;
        button = UiKit.CreateButton(locx, locy, locw, loch, text, GraphABC.GraphABC.RGB(0, 102, 51),GraphABC.GraphABC.RGB(24, 21, 19), 16);
        UiKit.drawButton(button);
      }
      /// <summary>
      /// Same column as drawButtonPlayerPath one row lower (y = 3uy), so the two readouts stack.
      /// </summary>
      public static void drawButtonShortestPath(string text) {
      	UI.Button button = default(UI.Button);
        int locx, locy;
        int locw, loch;
        locx = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(GraphABC.GraphABC.ScreenWidth() / 2));
        locy = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/50) * 3;
        locw = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 6);
        loch = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/50) * 2;
        button = UiKit.CreateButton(locx, locy, locw, loch, text, GraphABC.GraphABC.RGB(0, 102, 51),GraphABC.GraphABC.RGB(24, 21, 19), 16);
        UiKit.drawButton(button);
      }
      /// <summary>
      /// Draws a fixed caption with the caller's text under it, at x = W/2 + W/4 (900 at width
      /// 1200), in the same two rows as the path readouts.
      /// </summary>
      public static void drawButtonPersentResult(string text) {
      	UI.Button button = default(UI.Button);
        int locx, locy;
        int locw, loch;
        locx = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(GraphABC.GraphABC.ScreenWidth() / 2)) + PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 4);
        locy = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/50);
        locw = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 6);
        loch = locy * 2;
        button = UiKit.CreateButton(locx, locy, locw, loch, "Неоптимальность пути:", GraphABC.GraphABC.RGB(0, 102, 51),GraphABC.GraphABC.RGB(24, 21, 19), 16);
        UiKit.drawButton(button);
        locx = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(GraphABC.GraphABC.ScreenWidth() / 2)) + PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 4);
        locy = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/50) * 3;
        locw = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenWidth() / 6);
        loch = PABCSystem.PABCSystem.Trunc(GraphABC.GraphABC.ScreenHeight()/50) * 2;
        button = UiKit.CreateButton(locx, locy, locw, loch, text, GraphABC.GraphABC.RGB(0, 102, 51),GraphABC.GraphABC.RGB(24, 21, 19), 16);
        UiKit.drawButton(button);
      }
        public static void Shutdown()
        {
        }
    }
	public class UiPanelAttribute : System.Attribute {}
}
