using System.Drawing;
using System.Windows.Forms;

public sealed partial class HoverButton
{
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		imagePanel = new WheelToggleFlowPanel();
		myImage = new PictureBox();
		textLabel = new Label();
		((System.ComponentModel.ISupportInitialize)myImage).BeginInit();
		imagePanel.SuspendLayout();
		SuspendLayout();
		// 
		// imagePanel
		// 
		imagePanel.BackColor = Color.Transparent;
		imagePanel.Controls.Add(myImage);
		imagePanel.Controls.Add(textLabel);
		imagePanel.Dock = DockStyle.Fill;
		imagePanel.Name = "imagePanel";
		imagePanel.Padding = new Padding(8, 6, 0, 0);
		imagePanel.WrapContents = false;
		// 
		// myImage
		// 
		myImage.BackColor = Color.Transparent;
		myImage.Margin = new Padding(0, 0, 6, 0);
		myImage.Name = "myImage";
		myImage.Size = new Size(22, 22);
		myImage.SizeMode = PictureBoxSizeMode.StretchImage;
		myImage.TabStop = false;
		// 
		// textLabel
		// 
		textLabel.AutoSize = true;
		textLabel.BackColor = Color.Transparent;
		textLabel.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
		textLabel.Margin = new Padding(0, 3, 0, 0);
		textLabel.Name = "textLabel";
		// 
		// HoverButton
		// 
		BackgroundImageLayout = ImageLayout.Stretch;
		Controls.Add(imagePanel);
		Name = "HoverButton";
		Size = new Size(150, 35);
		((System.ComponentModel.ISupportInitialize)myImage).EndInit();
		imagePanel.ResumeLayout(false);
		imagePanel.PerformLayout();
		ResumeLayout(false);
	}

	/// <summary>
	/// A click on a child is passed on as a click on the button itself, at the same place.
	/// </summary>
	private void HoverButton_MouseClick(object sender, MouseEventArgs e)
	{
		Point location = PointToClient(((Control)sender).PointToScreen(e.Location));
		OnMouseClick(new MouseEventArgs(e.Button, e.Clicks, location.X, location.Y, e.Delta));
	}
}
