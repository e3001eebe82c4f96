// Stand-in for the Small Basic library, on Windows Forms.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  /// <summary>
  /// Imitates part of the Small Basic library on Windows Forms: the graphics window is one shared
  /// Form, shapes and buttons are controls added to it under the name "Control" plus the current
  /// control count, later calls look them up by that name, and EndProgram runs the form.
  /// </summary>
  public delegate void SmallBasicCallback();

  public struct Primitive
  {
    string text;
    public static implicit operator Primitive(string text) => new Primitive { text = text };
    public static implicit operator string(Primitive value) => value.text;
  }

  public static class Program
  {
    public static string Directory => Application.StartupPath;
    public static void End() => System.Environment.Exit(0);
  }

  public static class Desktop
  {
    public static int Width => Screen.PrimaryScreen.Bounds.Width;
    public static int Height => Screen.PrimaryScreen.Bounds.Height;
  }

  public static class GraphicsWindow
  {
    internal static Form Form = new Form { StartPosition = FormStartPosition.Manual };
    public static int Width { set { Form.ClientSize = new Size(value, Form.ClientSize.Height); } }
    public static int Height { set { Form.ClientSize = new Size(Form.ClientSize.Width, value); } }
    public static string CanResize { set { if (value == "False") Form.FormBorderStyle = FormBorderStyle.FixedSingle; } }
    public static int Top { set { Form.Top = value; } }
    public static int Left { set { Form.Left = value; } }
    public static string BrushColor;
    public static int FontSize;

    internal static string Add(Control control)
    {
      control.Name = "Control" + Form.Controls.Count;
      Form.Controls.Add(control);
      control.BringToFront();
      return control.Name;
    }
  }

  public static class Shapes
  {
    public static string AddImage(string path)
    {
      var image = new Bitmap(path.Replace('\\', '/'));
      return GraphicsWindow.Add(new PictureBox { Image = image, Size = image.Size, SizeMode = PictureBoxSizeMode.StretchImage });
    }

    public static void Zoom(string name, double x, double y)
    {
      var shape = GraphicsWindow.Form.Controls[name];
      shape.Size = new Size((int)(shape.Width * x), (int)(shape.Height * y));
    }

    public static void Move(string name, int x, int y) => GraphicsWindow.Form.Controls[name].Location = new Point(x, y);
  }

  public static class Controls
  {
    public static event SmallBasicCallback ButtonClicked;
    public static string LastClickedButton;

    public static string AddButton(string caption, int left, int top)
    {
      var button = new Button { Text = caption, Location = new Point(left, top), AutoSize = true, ForeColor = Color.FromName(GraphicsWindow.BrushColor), Font = new Font(FontFamily.GenericSansSerif, GraphicsWindow.FontSize, GraphicsUnit.Pixel) };
      button.Click += delegate { LastClickedButton = button.Name; ButtonClicked?.Invoke(); };
      return GraphicsWindow.Add(button);
    }
  }

  public static class TextWindow
  {
    public static string Title, BackgroundColor, ForegroundColor;
    public static int Left, Top;
    /// <summary>
    /// This stub's Hide does nothing, whereas Small Basic's TextWindow.Hide hides the text window.
    /// </summary>
    public static void Hide() { }
    public static void PauseIfVisible() { }
  }
}

namespace Microsoft.SmallBasic.Library.Internal
{
  public static class SmallBasicApplication
  {
    public static void BeginProgram() { }
    public static void EndProgram() => Application.Run(GraphicsWindow.Form);
  }
}
