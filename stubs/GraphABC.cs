// Stand-in for PascalABC.NET's GraphABC unit and its GraphABCHelper, which no package registry
// serves, written from what this game calls. The form, its thread and the back buffer are made by
// the project's own GraphABC_implementation; this file draws into that buffer with the
// current pen, brush and font, shows it in the window and hands mouse and keys to the handler
// fields.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Impl = GraphABC_implementation.GraphABC_implementation;

namespace GraphABCHelper
{
    public class GraphABCHelper
    {
        public static SolidBrush _CurrentTextBrush;
        public static Pen _ColorLinePen;
    }
}

namespace GraphABC
{
    public delegate void IOPanelHideHandler();
    public delegate void KeyReadlnHandler();

    public class GraphABCPen
    {
        public Color Color = Color.Black;
        public int Width = 1;
    }

    public class GraphABCBrush
    {
        public Color Color = Color.White;
    }

    public class GraphABCFont
    {
        public Color Color = Color.Black;
        public int Size = 10;
    }

    public class GraphABCWindow
    {
        public int Height
        {
            get { return Impl.MainControl.Height; }
        }
    }

    /// <summary>
    /// Fills the form and shows the back buffer. Its paint and the drawing take the same lock, on
    /// this control.
    /// </summary>
    public class ABCControl : Control
    {
        public ABCControl(int width, int height)
        {
            Size = new Size(width, height);
            Dock = DockStyle.Fill;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            lock (this) e.Graphics.DrawImage(Impl.ScreenBitmap, e.ClipRectangle, e.ClipRectangle, GraphicsUnit.Pixel);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            int button = e.Button == MouseButtons.Left ? 1 : e.Button == MouseButtons.Right ? 2 : 0;
            if (GraphABC.OnMouseDown != null) GraphABC.OnMouseDown(e.X, e.Y, button);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (GraphABC.OnKeyDown != null) GraphABC.OnKeyDown((int)e.KeyCode);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (GraphABC.OnKeyPress != null) GraphABC.OnKeyPress(e.KeyChar);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (GraphABC.OnResize != null) GraphABC.OnResize();
        }

        /// <summary>
        /// Closing the window ends the program.
        /// </summary>
        public void OnClosing(object sender, FormClosingEventArgs e)
        {
            PABCSystem.PABCSystem.Halt();
        }
    }

    public class GraphABC
    {
        /// <summary>
        /// Mouse handler: x and y in the window, mousebutton 1 for the left button and 2 for the
        /// right.
        /// </summary>
        public static Action<int, int, int> OnMouseDown;
        /// <summary>
        /// Key handler: the key code, such as 87 for W, 8 for Backspace and 13 for Enter.
        /// </summary>
        public static Action<int> OnKeyDown;
        public static Action<char> OnKeyPress;
        public static Action OnResize;

        public static Color RGB(int r, int g, int b)
        {
            return Color.FromArgb(r, g, b);
        }

        public static int ScreenWidth()
        {
            return Screen.PrimaryScreen.Bounds.Width;
        }

        public static int ScreenHeight()
        {
            return Screen.PrimaryScreen.Bounds.Height;
        }

        public static Form MainForm()
        {
            return Impl._MainForm;
        }

        public static GraphABCWindow Window()
        {
            return Impl._Window;
        }

        /// <summary>
        /// Makes the form on a thread of its own and returns once it is made.
        /// </summary>
        public static void InitGraphABC()
        {
            Impl.MainFormThread = new Thread(Impl.InitForm0);
            Impl.MainFormThread.SetApartmentState(ApartmentState.STA);
            Impl.MainFormThread.Start();
            while (!Impl.StartIsComplete) Thread.Sleep(10);
        }

        /// <summary>
        /// Runs m on the form's thread and waits for it.
        /// </summary>
        static void OnForm(MethodInvoker m)
        {
            Impl.MainControl.Invoke(m);
        }

        public static void CenterWindow()
        {
            OnForm(delegate { Impl.ChangeFormPos((ScreenWidth() - MainForm().Width) / 2, (ScreenHeight() - MainForm().Height) / 2); });
        }

        public static void SetWindowIsFixedSize(bool isFixed)
        {
            OnForm(delegate
            {
                Impl.SetBorderStyleInternal(isFixed ? FormBorderStyle.FixedSingle : FormBorderStyle.Sizable);
                Impl.SetMaximizeBoxInternal(!isFixed);
            });
        }

        static bool maximized;

        /// <summary>
        /// Under Mono a fixed border holds the window at its size, and the size limits reach the
        /// window manager again only when they change, so both are lifted first.
        /// </summary>
        public static void MaximizeWindow()
        {
            OnForm(delegate
            {
                Impl.SetBorderStyleInternal(FormBorderStyle.Sizable);
                MainForm().MaximumSize = new Size(ScreenWidth() + 1, ScreenHeight() + 1);
                MainForm().MaximumSize = Size.Empty;
                Impl._MaximizeWindow();
                maximized = true;
            });
        }

        /// <summary>
        /// Mono does not see that the window manager has maximized the window, so it would take the
        /// window as normal already; showing the window anew brings back its normal size.
        /// </summary>
        public static void NormalizeWindow()
        {
            OnForm(delegate
            {
                if (maximized)
                {
                    MainForm().Hide();
                    MainForm().Show();
                }
                Impl._NormalizeWindow();
                maximized = false;
            });
        }

        /// <summary>
        /// Shows the back buffer in the window again.
        /// </summary>
        public static void Redraw()
        {
            Impl.MainControl.BeginInvoke(new MethodInvoker(Impl.MainControl.Invalidate));
        }

        /// <summary>
        /// Until UnlockDrawing, drawing goes only into the back buffer.
        /// </summary>
        public static void LockDrawing()
        {
            Impl.NotLockDrawing = false;
        }

        public static void UnlockDrawing()
        {
            Impl.NotLockDrawing = true;
            Redraw();
        }

        static void Draw(Action<Graphics> draw)
        {
            lock (Impl.MainControl) draw(Impl.BitmapGraphics);
            if (Impl.NotLockDrawing) Redraw();
        }

        public static void ClearWindow()
        {
            Draw(g => g.Clear(Color.White));
        }

        public static void SetBrushColor(Color c)
        {
            Impl._Brush.Color = c;
        }

        public static void SetPenColor(Color c)
        {
            Impl._Pen.Color = c;
        }

        public static void SetPenWidth(int width)
        {
            Impl._Pen.Width = width;
        }

        public static void SetFontColor(Color c)
        {
            Impl._Font.Color = c;
        }

        public static void SetFontSize(int size)
        {
            Impl._Font.Size = size;
        }

        /// <summary>
        /// The line pen in the current colour and width; width 0 draws one pixel wide.
        /// </summary>
        static Pen CurrentPen()
        {
            Pen pen = GraphABCHelper.GraphABCHelper._ColorLinePen;
            pen.Color = Impl._Pen.Color;
            pen.Width = Math.Max(1, Impl._Pen.Width);
            return pen;
        }

        /// <summary>
        /// Fills from corner (x1, y1) up to corner (x2, y2), that corner's row and column left out,
        /// with the brush only.
        /// </summary>
        public static void FillRect(int x1, int y1, int x2, int y2)
        {
            Draw(delegate(Graphics g)
            {
                using (var brush = new SolidBrush(Impl._Brush.Color)) g.FillRectangle(brush, x1, y1, x2 - x1, y2 - y1);
            });
        }

        /// <summary>
        /// FillRect, then the outline in the pen along the rectangle's edge pixels.
        /// </summary>
        public static void Rectangle(int x1, int y1, int x2, int y2)
        {
            FillRect(x1, y1, x2, y2);
            Draw(g => g.DrawRectangle(CurrentPen(), x1, y1, x2 - x1 - 1, y2 - y1 - 1));
        }

        public static void Line(int x1, int y1, int x2, int y2)
        {
            Draw(g => g.DrawLine(CurrentPen(), x1, y1, x2, y2));
        }

        static Font CurrentFont()
        {
            return new Font("Arial", Impl._Font.Size);
        }

        /// <summary>
        /// Writes s with its top-left corner at (x, y), in the font's colour over what is there.
        /// </summary>
        public static void TextOut(int x, int y, string s)
        {
            Draw(delegate(Graphics g)
            {
                GraphABCHelper.GraphABCHelper._CurrentTextBrush.Color = Impl._Font.Color;
                using (var font = CurrentFont()) g.DrawString(s, font, GraphABCHelper.GraphABCHelper._CurrentTextBrush, x, y, StringFormat.GenericTypographic);
            });
        }

        static SizeF MeasureText(string s)
        {
            lock (Impl.MainControl)
                using (var font = CurrentFont()) return Impl.BitmapGraphics.MeasureString(s, font, PointF.Empty, StringFormat.GenericTypographic);
        }

        public static int TextWidth(string s)
        {
            return (int)Math.Ceiling(MeasureText(s).Width);
        }

        public static int TextHeight(string s)
        {
            return (int)Math.Ceiling(MeasureText(s).Height);
        }

        /// <summary>
        /// Paints c over the region of the back buffer that holds the colour found at (x, y) and is
        /// joined to it across pixel sides.
        /// </summary>
        public static void FloodFill(int x, int y, Color c)
        {
            lock (Impl.MainControl)
            {
                Bitmap bitmap = Impl.ScreenBitmap;
                int w = bitmap.Width;
                BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, w, bitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                var pixels = new int[w * bitmap.Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                int old = pixels[y * w + x];
                int fill = c.ToArgb();
                var stack = new Stack<int>();
                if (old != fill) stack.Push(y * w + x);
                while (stack.Count > 0)
                {
                    int p = stack.Pop();
                    if (pixels[p] != old) continue;
                    // The run of the old colour along this row, then the rows above and below it.
                    int left = p, right = p, rowStart = p - p % w;
                    while (left > rowStart && pixels[left - 1] == old) left--;
                    while (right < rowStart + w - 1 && pixels[right + 1] == old) right++;
                    for (int i = left; i <= right; i++)
                    {
                        pixels[i] = fill;
                        if (i >= w && pixels[i - w] == old) stack.Push(i - w);
                        if (i + w < pixels.Length && pixels[i + w] == old) stack.Push(i + w);
                    }
                }
                Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
                bitmap.UnlockBits(data);
            }
            if (Impl.NotLockDrawing) Redraw();
        }
    }
}
