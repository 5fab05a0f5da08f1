using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// One class, so that the tests never share the UI at once.
public class PaintTests
{
    [Fact]
    public void StartRunsTheFormUntilOKButtonClickClosesIt()
    {
        BasicForm oForm = null;
        EventHandler oIdle = null;
        oIdle = ( oSender, oArgs ) => {
            Application.Idle -= oIdle;
            oForm = (BasicForm)Application.OpenForms[0];
            oForm.OKButtonClick( oForm, EventArgs.Empty );
        };
        Application.Idle += oIdle;

        Assert.Equal( 0, Functions.Start( new string[0] ) );
        Assert.True( oForm.IsDisposed );
    }

    [Fact]
    public void DragDrawsABlackStrokeAndAMoveAfterReleaseDrawsNothing()
    {
        var oForm = Open();
        try {
            var oCanvas = Find( oForm, "Panel1" );
            Stroke( oCanvas, 200 );
            Raise( oCanvas, "OnMouseMove", new MouseEventArgs( MouseButtons.Left, 0, 200, 300, 0 ) );

            Assert.Equal( Color.Black.ToArgb(), Pixel( oCanvas, 200, 200 ) );
            Assert.Equal( Color.White.ToArgb(), Pixel( oCanvas, 250, 250 ) );
            // A repaint, as when the window is uncovered or restored, keeps the stroke.
            oCanvas.Refresh();
            Assert.Equal( Color.Black.ToArgb(), Pixel( oCanvas, 200, 200 ) );
        } finally {
            oForm.Close();
        }
    }

    [Fact]
    public void ClickOnASwatchColoursTheNextStroke()
    {
        var oForm = Open();
        try {
            var oSwatch = Find( oForm, "PictureBox2" );
            var oCanvas = Find( oForm, "Panel1" );
            Raise( oSwatch, "OnClick", EventArgs.Empty );
            Stroke( oCanvas, 200 );

            Assert.Equal( oSwatch.BackColor.ToArgb(), Pixel( oCanvas, 200, 200 ) );
        } finally {
            oForm.Close();
        }
    }

    static BasicForm Open()
    {
        var oForm = new BasicForm();
        oForm.Show();
        // Pixels are read off the screen, so let the window come up first.
        for (int n = 0; n < 20; n++) {
            Application.DoEvents();
            Thread.Sleep( 20 );
        }
        return oForm;
    }

    static Control Find( Form oForm, string cName )
    {
        return oForm.Controls.Find( cName, true )[0];
    }

    // Raises the control's own event, as the mouse would.
    static void Raise( Control oControl, string cMethod, EventArgs oArgs )
    {
        typeof( Control ).GetMethod( cMethod, BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( oControl, new object[] { oArgs } );
    }

    // Press at x 100, drag to x 300, release: a level stroke at nY.
    static void Stroke( Control oCanvas, int nY )
    {
        Raise( oCanvas, "OnMouseDown", new MouseEventArgs( MouseButtons.Left, 1, 100, nY, 0 ) );
        Raise( oCanvas, "OnMouseMove", new MouseEventArgs( MouseButtons.Left, 0, 300, nY, 0 ) );
        Raise( oCanvas, "OnMouseUp", new MouseEventArgs( MouseButtons.Left, 1, 300, nY, 0 ) );
    }

    // Reads the canvas as the user sees it.
    static int Pixel( Control oCanvas, int nX, int nY )
    {
        using (var oBitmap = new Bitmap( 1, 1 )) {
            using (var oGraphics = Graphics.FromImage( oBitmap ))
                oGraphics.CopyFromScreen( oCanvas.PointToScreen( new Point( nX, nY ) ), Point.Empty, new Size( 1, 1 ) );
            return oBitmap.GetPixel( 0, 0 ).ToArgb();
        }
    }
}
