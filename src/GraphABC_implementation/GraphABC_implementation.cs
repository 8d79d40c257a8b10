/*
 * Starts the graphics window and its text-input strip, then hands control to a chain of screens.
 * Main records the starting thread, initializes the GraphABC layer and resizes the form on the
 * control's own thread. It then fills the screens' delegate fields, through which the screens open
 * each other, and draws the menu. InitForm builds the form, a drawing control, a white off-screen
 * bitmap and a hidden input panel. SetIOPanelVisible shows the panel; a Return key or a button
 * press copies the text to readbuffer, hides the panel and resumes MainThread.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Security;
using System.Runtime.InteropServices;
using GraphABC;
using GraphABCHelper;

namespace GraphABC_implementation
{
[MainProgramAttribute]
public class GraphABC_implementation
{
	/// <summary>
	/// Thread that ran __InitModule; both input handlers resume it after storing a line.
	/// </summary>
	public static Thread MainThread;
	/// <summary>
	/// Last line entered through the input panel, with Environment.NewLine appended; each entry
	/// replaces it rather than adding to it.
	/// </summary>
	public static string readbuffer = "";
	public static GraphABCWindow _Window = new GraphABCWindow();
	public static Form _MainForm;
	public static ABCControl _GraphABCControl;
	public static GraphABCPen _Pen = new GraphABCPen();
	public static GraphABCBrush _Brush = new GraphABCBrush();
	public static GraphABCFont _Font = new GraphABCFont();
	public static Bitmap __buffer = null;
	public static Bitmap ScreenBitmap;
	/// <summary>
	/// Draws straight onto MainControl's window; ResizeHelper replaces it after each resize.
	/// </summary>
	public static Graphics MainGraphics = null;
	/// <summary>
	/// Draws on ScreenBitmap, the off-screen copy set up by InitBMP.
	/// </summary>
	public static Graphics BitmapGraphics = null;
	public static ABCControl MainControl = null;
	public static TextBox InputBox;
	public static Panel IOPanel;
	public static Button EnterButton;
	public static SolidBrush CurrentSolidBrush = null;
	public static System.Drawing.Drawing2D.HatchBrush CurrentHatchBrush = null;
	public static System.Drawing.Drawing2D.LinearGradientBrush CurrentGradientBrush = null;
	public static SolidBrush PixelBrush = null;
	public static int x_coord = 0;
	public static int y_coord = 0;
	public static bool NotLockDrawing = true;
	/// <summary>
	/// Set by InitForm0 once the form is built, just before its message loop starts.
	/// </summary>
	public static bool StartIsComplete = false;
	public static Thread MainFormThread;
	/// <summary>
	/// Next text position used by NextLine; starts at (1, 1).
	/// </summary>
	public static Point writecoords = new Point(1, 1);
	public static StringFormat TextFormat;
	public static bool firstcall = true;

	/// <summary>
	/// Win32 GDI functions called through P/Invoke; ExtFloodFill fills a device context starting at
	/// (x, y), taking the colour as a COLORREF integer, and filltype chooses between border and
	/// surface fill.
	/// </summary>
	[DllImport("Gdi32.dll")]
	public static extern IntPtr CreateSolidBrush(int c);

	[DllImport("Gdi32.dll")]
	public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

	[DllImport("Gdi32.dll")]
	public static extern bool ExtFloodFill(IntPtr hdc, int x, int y, int color, int filltype);

	[DllImport("Gdi32.dll")]
	public static extern IntPtr CreateCompatibleDC(IntPtr obj);

	[DllImport("Gdi32.dll")]
	public static extern int DeleteObject(IntPtr obj);

	/// <summary>
	/// Opens the window with an 800 by 600 client area, which the screens' fixed layouts fill, joins
	/// each screen to the screens it opens, and shows the menu.
	/// </summary>
	public static void Main()
	{
		// Must come first: it records MainThread and initializes GraphABC, which the following
		// calls depend on.
		StartModule();
		// Invoke runs the resize on the thread that owns MainControl, as Windows Forms requires;
		// 800 by 600 replaces InitForm's 640 by 480.
		MainControl.Invoke(new MethodInvoker(delegate { ChangeFormClientSize(800, 600); }));
		// Each assignment fills a delegate field that another screen calls to move on; a field
		// left unassigned is null and throws NullReferenceException when its button is clicked.
		windowHelper.windowHelper.drawMenu = Menu.Menu.drawMenu;
		Window_Game.Window_Game.drawWindowGameMode = windowGameMode.windowGameMode.drawwindowGameMode;
		Window_Game.Window_Game.drawWindowRedactorMaze = windowRedactorMaze.windowRedactorMaze.drawWindowRedactorMaze;
		windowOpenMazeFromFolder.windowOpenMazeFromFolder.drawWindowRedactorMaze = windowRedactorMaze.windowRedactorMaze.drawWindowRedactorMaze;
		redactorMaze.redactorMaze.drawWindowRedactorMaze = windowRedactorMaze.windowRedactorMaze.drawWindowRedactorMaze;
		windowGameMode.windowGameMode.drawInputPanel = inputPanel.inputPanel.drawInputPanel;
		windowRedactorMaze.windowRedactorMaze.drawInputPanel = inputPanel.inputPanel.drawInputPanel;
		windowGameMode.windowGameMode.windowGame = Window_Game.Window_Game.WindowGame;
		windowRedactorMaze.windowRedactorMaze.windowGame = Window_Game.Window_Game.WindowGame;
		windowGameMode.windowGameMode.drawWindowOpenMazeFromFolder = windowOpenMazeFromFolder.windowOpenMazeFromFolder.drawWindowOpenMazeFromFolder;
		windowListWithMazes.windowListWithMazes.drawWindowOpenMazeFromFolder = windowOpenMazeFromFolder.windowOpenMazeFromFolder.drawWindowOpenMazeFromFolder;
		windowOpenMazeFromFolder.windowOpenMazeFromFolder.drawLastMaze = redactorMaze.redactorMaze.drawLastMaze;
		windowOpenMazeFromFolder.windowOpenMazeFromFolder.drawWindowListWithMazes = windowListWithMazes.windowListWithMazes.drawWindowListWithMazes;
		inputPanel.inputPanel.drawRedactor = redactorMaze.redactorMaze.drawRedactor;
		redactorMaze.redactorMaze.drawWindowSaveMaze = windowSaveMaze.windowSaveMaze.drawWindowSaveMaze;
		// Drawn last, after every field it can lead to has been set.
		Menu.Menu.drawMenu();
	}

	public static void HookGraphABCStart()
	{
	}

	public static void ChangeFormTitle(string s)
	{
		GraphABC.GraphABC.MainForm().Text = s;
	}

	public static void ChangeFormClientSize(int w, int h)
	{
		GraphABC.GraphABC.MainForm().ClientSize = new System.Drawing.Size(w, h);
		// Rebuilds MainGraphics for the resized control.
		ResizeHelper();
	}

	public static void ResizeHelper()
	{
		// Holds MainControl's lock while MainGraphics is disposed and replaced; the smoothing mode
		// and transform are read first and copied over, since a new Graphics starts with defaults.
		System.Threading.Monitor.Enter(MainControl);
		System.Drawing.Drawing2D.SmoothingMode mode = MainGraphics.SmoothingMode;
		System.Drawing.Drawing2D.Matrix matrix = MainGraphics.Transform;
		MainGraphics.Dispose();
		MainGraphics = Graphics.FromHwnd(MainControl.Handle);
		MainGraphics.Transform = matrix;
		MainGraphics.SmoothingMode = mode;
		System.Threading.Monitor.Exit(MainControl);
	}

	public static void ChangeFormPos(int l, int t)
	{
		GraphABC.GraphABC.MainForm().Left = l;
		GraphABC.GraphABC.MainForm().Top = t;
	}

	public static void SetMaximizeBoxInternal(bool b)
	{
		GraphABC.GraphABC.MainForm().MaximizeBox = b;
	}

	public static void SetBorderStyleInternal(FormBorderStyle st)
	{
		GraphABC.GraphABC.MainForm().FormBorderStyle = st;
	}

	public static void _MaximizeWindow()
	{
		_MainForm.WindowState = FormWindowState.Maximized;
	}

	public static void _NormalizeWindow()
	{
		_MainForm.WindowState = FormWindowState.Normal;
	}

	public static void StartModule()
	{
		__InitModule();
	}

	public static void __InitModule()
	{
		MainThread = Thread.CurrentThread;
		GraphABC.GraphABC.InitGraphABC();
	}

	public static void InitForm0()
	{
		InitForm();
		StartIsComplete = true;
		Application.Run(GraphABC.GraphABC.MainForm());
	}

	public static void InitForm()
	{
		GraphABCHelper.GraphABCHelper._CurrentTextBrush = new SolidBrush(Color.Black);
		GraphABCHelper.GraphABCHelper._ColorLinePen = new Pen(Color.Black);
		// Control and form both start at 640 by 480; Main later sets the client area to 800 by
		// 600.
		MainControl = new ABCControl(640, 480);
		_MainForm = new Form();
		_MainForm.Text = "GraphABC.NET";
		_MainForm.ClientSize = new System.Drawing.Size(640, 480);
		_MainForm.BackColor = Color.White;
		_MainForm.Controls.Add(MainControl);
		_MainForm.StartPosition = FormStartPosition.CenterScreen;
		_MainForm.FormClosing += new FormClosingEventHandler(MainControl.OnClosing);
		// The input strip is a text box filling a panel docked at the bottom, with the button at
		// its right; it stays hidden until SetIOPanelVisible.
		IOPanel = new Panel();
		IOPanel.Dock = DockStyle.Bottom;
		InputBox = new TextBox();
		InputBox.Dock = DockStyle.Fill;
		InputBox.Top = 480;
		EnterButton = new Button();
		EnterButton.Text = "Ввести";
		EnterButton.Dock = DockStyle.Right;
		EnterButton.Click += new EventHandler(EnterButtonClick);
		IOPanel.Visible = false;
		// The panel is as tall as the text box, the same amount SetIOPanelVisible and
		// SetIOPanelInVisible add to and take from the form.
		IOPanel.Size = new System.Drawing.Size(640, InputBox.Height);
		IOPanel.Controls.Add(InputBox);
		IOPanel.Controls.Add(EnterButton);
		// KeyPreview lets the form's KeyDown handler see Return before the focused text box does.
		_MainForm.KeyPreview = true;
		_MainForm.KeyDown += new KeyEventHandler(ReadlnTextBoxKeyDown);
		_MainForm.Controls.Add(IOPanel);
		// MainGraphics must exist before InitBMP, which creates the bitmap compatible with it.
		MainGraphics = Graphics.FromHwnd(MainControl.Handle);
		InitBMP();
	}

	public static void EnterButtonClick(object Sender, EventArgs e)
	{
		// Does nothing while the panel is hidden. Otherwise the typed line plus a newline replaces
		// readbuffer, the panel is hidden on its own thread through Invoke, and MainThread is
		// resumed.
		if (!IOPanel.Visible) return;
		readbuffer = InputBox.Text + Environment.NewLine;
		IOPanel.Invoke(new IOPanelHideHandler(SetIOPanelInVisible));
		MainThread.Resume();
	}

	public static void SetIOPanelInVisible()
	{
		// Undoes SetIOPanelVisible: hides the strip, returns focus to MainControl and shrinks the
		// form by the height it added. The two calls must pair one to one, or the form height
		// drifts.
		IOPanel.Visible = false;
		GraphABC.GraphABC.MainForm().ActiveControl = MainControl;
		GraphABC.GraphABC.MainForm().Height = GraphABC.GraphABC.MainForm().Height - InputBox.Height;
	}

	public static void ReadlnTextBoxKeyDown(object Sender, KeyEventArgs e)
	{
		if (!IOPanel.Visible) return;
		// Only Return submits; SuppressKeyPress keeps that Return from also reaching the text box,
		// and other keys pass on unchanged.
		if (e.KeyCode.Equals(Keys.Return))
		{
			readbuffer = InputBox.Text + Environment.NewLine;
			IOPanel.Invoke(new KeyReadlnHandler(SetIOPanelInVisible));
			MainThread.Resume();
			e.SuppressKeyPress = true;
		}
	}

	public static void InitBMP()
	{
		int w = GraphABC.GraphABC.ScreenWidth();
		int h = GraphABC.GraphABC.ScreenHeight();
		// Sized to the screen, not the window, so it covers the window at any size up to the
		// screen's; __buffer refers to this same bitmap.
		ScreenBitmap = new Bitmap(w, h, MainGraphics);
		BitmapGraphics = Graphics.FromImage(ScreenBitmap);
		__buffer = ScreenBitmap;
		// Starts white, matching the form's BackColor.
		BitmapGraphics.FillRectangle(Brushes.White, 0, 0, w, h);
	}

	public static void HookBitmapDone()
	{
	}

	public static void NextLine()
	{
		writecoords.X = 1;
		// Advances by one text line minus a pixel: with TextHeight("a") of 16, Y goes from 1 to
		// 16. Past the window height Y wraps back to 1, so later text overwrites the top.
		writecoords.Y = writecoords.Y + (GraphABC.GraphABC.TextHeight("a") - 1);
		if (writecoords.Y > GraphABC.GraphABC.Window().Height) writecoords.Y = 1;
	}

	public static void SetIOPanelVisible()
	{
		// Clears old text, shows the strip and grows the form by the text box height so the
		// drawing area keeps its size, then puts focus in the box.
		InputBox.Text = "";
		IOPanel.Visible = true;
		GraphABC.GraphABC.MainForm().Height = GraphABC.GraphABC.MainForm().Height + InputBox.Height;
		GraphABC.GraphABC.MainForm().ActiveControl = InputBox;
	}
}

public class MainProgramAttribute : Attribute
{
}

}
