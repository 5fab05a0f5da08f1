/*
 * Builds the paint window's controls in code: a white canvas panel fills the form, and a small
 * dark palette panel sits on the canvas holding four 32-pixel color swatches. Canvas mouse events
 * and every swatch click are wired to handlers on BasicForm, so this must run before those
 * handlers or the constructor touch the panel fields, which are null until then. Layout is
 * suspended on the form and both panels while children are added, then resumed innermost first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class BasicForm : Form
{
    protected Panel oPanel1;
	protected Panel oPanel2;
	protected PictureBox oPictureBox4;
	protected PictureBox oPictureBox3;
	protected PictureBox oPictureBox2;
	protected PictureBox oPictureBox1;

	public void InitializeForm()
	{
		oPanel1 = new Panel();
		oPanel2 = new Panel();
		oPictureBox4 = new PictureBox();
		oPictureBox3 = new PictureBox();
		oPictureBox2 = new PictureBox();
		oPictureBox1 = new PictureBox();

		this.SuspendLayout();
		this.ClientSize = new Size(952, 560);
		this.Location = new Point(100, 100);
		this.Name = "BasicForm";
		this.Text = "XSharp Paint";

		oPanel1.SuspendLayout();
		oPanel1.BackColor = Color.White;
		// Dock Fill makes the canvas follow the client area, so the size below only matters until
		// docking applies.
		oPanel1.Dock = DockStyle.Fill;
		oPanel1.Location = new Point(0, 0);
		oPanel1.MouseDown += new MouseEventHandler(Panel1_MouseDown);
		oPanel1.MouseMove += new MouseEventHandler(Panel1_MouseMove);
		oPanel1.MouseUp += new MouseEventHandler(Panel1_MouseUp);
		oPanel1.Name = "Panel1";
		oPanel1.Size = new Size(952, 560);
		oPanel1.TabIndex = 0;
		this.Controls.Add(oPanel1);

		oPanel2.SuspendLayout();
		oPanel2.BackColor = Color.FromArgb(85, 85, 85);
		// 768 plus the width 168 ends at 936, leaving a 16-pixel margin in the 952-wide client
		// area; with no Anchor set, the palette keeps this position when the window is resized.
		oPanel2.Location = new Point(768, 8);
		oPanel2.Name = "Panel2";
		oPanel2.Size = new Size(168, 48);
		oPanel2.TabIndex = 0;
		oPanel1.Controls.Add(oPanel2);

		oPictureBox4.BackColor = Color.Blue;
		// All four swatches share one handler, which takes the color from the clicked sender's
		// BackColor.
		oPictureBox4.Click += new EventHandler(PictureBox1_Click);
		// Swatches sit 40 pixels apart (32 wide plus an 8-pixel gap), at x = 8, 48, 88 and 128.
		oPictureBox4.Location = new Point(128, 8);
		oPictureBox4.Name = "PictureBox4";
		oPictureBox4.Size = new Size(32, 32);
		oPanel2.Controls.Add(oPictureBox4);

		oPictureBox3.BackColor = Color.Lime;
		oPictureBox3.Click += new EventHandler(PictureBox1_Click);
		oPictureBox3.Location = new Point(88, 8);
		oPictureBox3.Name = "PictureBox3";
		oPictureBox3.Size = new Size(32, 32);
		oPanel2.Controls.Add(oPictureBox3);

		oPictureBox2.BackColor = Color.Orange;
		oPictureBox2.Click += new EventHandler(PictureBox1_Click);
		oPictureBox2.Location = new Point(48, 8);
		oPictureBox2.Name = "PictureBox2";
		oPictureBox2.Size = new Size(32, 32);
		oPanel2.Controls.Add(oPictureBox2);

		oPictureBox1.BackColor = Color.Red;
		oPictureBox1.Click += new EventHandler(PictureBox1_Click);
		oPictureBox1.Location = new Point(8, 8);
		oPictureBox1.Name = "PictureBox1";
		oPictureBox1.Size = new Size(32, 32);
		oPanel2.Controls.Add(oPictureBox1);

		oPanel2.ResumeLayout();
		oPanel1.ResumeLayout();
		this.ResumeLayout();
	}
}
