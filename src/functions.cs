/*
 * Starts a Windows Forms message loop on a BasicForm and holds the form's drawing logic. Pressing
 * on the canvas records a start point, each move while pressed draws a segment from the last point
 * to the current one into the background bitmap and repaints that area, and releasing clears the
 * point. A swatch click changes the color of the single shared pen, so it applies to every later
 * stroke.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public static class Functions
{
    [STAThread]
    static public int Main( string[] asCmdLine )
    {
        return Start( asCmdLine );
    }

    [STAThread]
    static public int Start( string[] asCmdLine )
    {
        // Nothing changes this value, so Start returns 0.
        int nRetVal = 0;
        Application.EnableVisualStyles();
        Application.DoEvents();

        var form = new BasicForm();
		Application.Run( form);
		
        return nRetVal;
    }
}

public partial class BasicForm : Form
{
    /// <summary>
    /// Draws into the canvas background bitmap.
    /// </summary>
    Graphics g;
    bool moving;
    Pen pen;
    /// <summary>
    /// -1 in x and y means no stroke is in progress.
    /// </summary>
    int x = -1;
    int y = -1;

    public BasicForm()
    {
        InitializeForm();

        // Strokes go into an image as large as the screen, which the canvas paints as its
        // background, so covering, restoring or enlarging the window loses none.
        oPanel1.BackgroundImage = new Bitmap( SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height );
        g = Graphics.FromImage( oPanel1.BackgroundImage );
        g.SmoothingMode = SmoothingMode.AntiAlias;

        // Strokes are black until a swatch is clicked.
        pen = new Pen(Color.Black, 5);
        pen.StartCap = pen.EndCap = LineCap.Round;
    }
    public void OKButtonClick( object sender, System.EventArgs e)
    {
        Close();
    }

    public void PictureBox1_Click( object sender, System.EventArgs e)
    {
        var pb = (PictureBox)sender;
        pen.Color = pb.BackColor;
    }

    public void Panel1_MouseDown( object sender, MouseEventArgs e)
    {
        moving = true;
        x = e.X;
        y = e.Y;
        oPanel1.Cursor = Cursors.Cross;
    }

    public void Panel1_MouseUp( object sender, MouseEventArgs e)
    {
        moving = false;
        x = -1;
        y = -1;
        oPanel1.Cursor = Cursors.Default;
    }

    public void Panel1_MouseMove( object sender, MouseEventArgs e)
    {
        // The -1 check skips moves when no start point has been recorded.
        if (moving && x != -1 && y!=-1) {
            g.DrawLine(pen, new Point(x, y), e.Location);
            // Repaint only the segment's box, widened by the pen, to show it at once.
            var oBox = Rectangle.FromLTRB( Math.Min( x, e.X ), Math.Min( y, e.Y ), Math.Max( x, e.X ), Math.Max( y, e.Y ) );
            // Example: a segment from (10,20) to (30,25) gives the box (10,20)-(30,25), and
            // inflating by 5 makes it (5,15)-(35,30), which covers the line's width and round
            // caps.
            oBox.Inflate( (int)pen.Width, (int)pen.Width );
            oPanel1.Invalidate( oBox );
            // Update paints the invalidated area now instead of waiting for the next paint
            // message.
            oPanel1.Update();
            // The end point becomes the next segment's start, so segments join into one continuous
            // stroke.
            x = e.X;
            y = e.Y;
        }
    }
}
