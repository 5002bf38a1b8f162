using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

public sealed partial class LicenseExpiryForm
{
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		backgroundWorker = new System.ComponentModel.BackgroundWorker();
		pictureBox1 = new PictureBox { Name = "pictureBox1", Location = new Point(60, 10), Size = new Size(240, 55), SizeMode = PictureBoxSizeMode.StretchImage, Image = ImageResources.ex() };
		pictureBox2 = new PictureBox { Name = "pictureBox2", Location = new Point(10, 78), Size = new Size(15, 15), SizeMode = PictureBoxSizeMode.StretchImage, Image = ImageResources.ef() };
		pictureBox3 = new PictureBox { Name = "pictureBox3", Location = new Point(10, 192), Size = new Size(15, 15), SizeMode = PictureBoxSizeMode.StretchImage, Image = ImageResources.ef() };
		pictureBox4 = new PictureBox { Name = "pictureBox4", Location = new Point(10, 148), Size = new Size(15, 15), SizeMode = PictureBoxSizeMode.StretchImage, Image = ImageResources.ef() };
		headerLabel = DialogLayout.NewLabel("headerLabel", 30, 72, 320, 26, 11f, FontStyle.Bold);
		activationLabel = DialogLayout.NewLabel("activationLabel", 30, 100, 320, 40, 9.25f, FontStyle.Regular);
		statusLabel = DialogLayout.NewLabel("statusLabel", 30, 144, 320, 40, 9.25f, FontStyle.Bold);
		descriptionLabel = DialogLayout.NewLabel("descriptionLabel", 30, 188, 320, 24, 9.25f, FontStyle.Regular);
		setupLabel = DialogLayout.NewLabel("setupLabel", 40, 216, 230, 22, 9.25f, FontStyle.Regular);
		setupCount = DialogLayout.NewLabel("setupCount", 280, 216, 60, 22, 9.25f, FontStyle.Bold);
		databaseLabel = DialogLayout.NewLabel("databaseLabel", 40, 240, 230, 22, 9.25f, FontStyle.Regular);
		databaseCount = DialogLayout.NewLabel("databaseCount", 280, 240, 60, 22, 9.25f, FontStyle.Bold);
		storageLabel = DialogLayout.NewLabel("storageLabel", 40, 264, 230, 22, 9.25f, FontStyle.Regular);
		storageCount = DialogLayout.NewLabel("storageCount", 280, 264, 60, 22, 9.25f, FontStyle.Bold);
		securityLabel = DialogLayout.NewLabel("securityLabel", 40, 288, 230, 22, 9.25f, FontStyle.Regular);
		securityCount = DialogLayout.NewLabel("securityCount", 280, 288, 60, 22, 9.25f, FontStyle.Bold);
		notificationLabel = DialogLayout.NewLabel("notificationLabel", 40, 312, 230, 22, 9.25f, FontStyle.Regular);
		notificationCount = DialogLayout.NewLabel("notificationCount", 280, 312, 60, 22, 9.25f, FontStyle.Bold);
		closeButton = DialogLayout.NewButton("closeButton", 105, 350);
		SuspendLayout();
		// 
		// the rows: hidden until the constructor gives them a count
		// 
		foreach (Control row in new Control[] { setupLabel, setupCount, databaseLabel, databaseCount, storageLabel, storageCount, securityLabel, securityCount, notificationLabel, notificationCount })
		{
			row.Visible = false;
		}
		// 
		// LicenseExpiryForm
		// 
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		ClientSize = new Size(360, 400);
		Controls.AddRange(new Control[] { pictureBox1, pictureBox2, pictureBox3, pictureBox4, headerLabel, activationLabel, statusLabel, descriptionLabel, setupLabel, setupCount, databaseLabel, databaseCount, storageLabel, storageCount, securityLabel, securityCount, notificationLabel, notificationCount, closeButton });
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "LicenseExpiryForm";
		StartPosition = FormStartPosition.CenterScreen;
		ResumeLayout(false);
	}

	/// <summary>
	/// The close button closes the dialog.
	/// </summary>
	private void SetupComponents()
	{
		AcceptButton = closeButton;
		closeButton.Click += (sender, e) => Close();
	}
}
