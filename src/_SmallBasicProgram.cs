/*
 * Shows a fixed 800 by 790 graphics window with a scaled sky image behind a mountain image and a
 * Main Menu button that ends the program. _Main runs init before subscribing to clicks, and
 * button_clicked checks clicks against the button name init stored.
 */
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

internal sealed class _SmallBasicProgram
{
  static Primitive background_path;
  static Primitive mountain_path;
  
  static Primitive background;
  static Primitive mountain;
  
  static Primitive main_menu_button;

  static void Main() => _Main();

  internal static void _Main()
  {
    SmallBasicApplication.BeginProgram();
    init();
    // Subscribed after init so main_menu_button is already set when a click arrives.
    Controls.ButtonClicked += new SmallBasicCallback(button_clicked);
    
    TextWindow.PauseIfVisible();
    
    SmallBasicApplication.EndProgram();
  }

  internal static void init()
  {
    background_path = Program.Directory + @"\SkyBlueSky.jpg";
    mountain_path = Program.Directory + @"\Everest Route.png";
    
    GraphicsWindow.Width = 800;
    GraphicsWindow.Height = 790;
    GraphicsWindow.CanResize = "False";
    GraphicsWindow.Top = (Desktop.Height / 2) - 400;
    // Centres the window: on a 1920-wide desktop, Left is 960 - 405 = 555.
    GraphicsWindow.Left = (Desktop.Width / 2) - 405;
    
    TextWindow.Title = "Initiating";
    TextWindow.BackgroundColor = "Black";
    TextWindow.ForegroundColor = "White";
    TextWindow.Left = (Desktop.Width / 2) - 330;
    TextWindow.Top = (Desktop.Height / 2) - 150;
    TextWindow.Hide();
    
    background = Shapes.AddImage(background_path);
    Shapes.Zoom(background, 0.7, 0.7);
    Shapes.Move(background, -700, -300);

    // Added after the background so the mountain is drawn on top of it.
    mountain = Shapes.AddImage(mountain_path);
    Shapes.Zoom(mountain, 2, 2);
    Shapes.Move(mountain, 195, 165);

    GraphicsWindow.BrushColor = "Black";
    GraphicsWindow.FontSize = 20;
    // BrushColor and FontSize are set first because the button picks up the current brush and font
    // when it is created.
    main_menu_button = Controls.AddButton("Main Menu", 680, 10);
  }

  internal static void button_clicked()
  {
    // Only the stored Main Menu button ends the program; other clicks are ignored.
    if (Controls.LastClickedButton == main_menu_button) {
      Program.End();
    }
  }
}
