using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

public sealed partial class LicenseExpiryForm
{
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		backgroundWorker = new System.ComponentModel.BackgroundWorker();
		pictureBox1 = new PictureBox();
		pictureBox2 = new PictureBox();
		pictureBox3 = new PictureBox();
		pictureBox4 = new PictureBox();
		headerLabel = new KryptonWrapLabel();
		activationLabel = new KryptonWrapLabel();
		statusLabel = new KryptonWrapLabel();
		descriptionLabel = new KryptonWrapLabel();
		setupLabel = new KryptonWrapLabel();
		setupCount = new KryptonWrapLabel();
		databaseLabel = new KryptonWrapLabel();
		databaseCount = new KryptonWrapLabel();
		storageLabel = new KryptonWrapLabel();
		storageCount = new KryptonWrapLabel();
		securityLabel = new KryptonWrapLabel();
		securityCount = new KryptonWrapLabel();
		notificationLabel = new KryptonWrapLabel();
		notificationCount = new KryptonWrapLabel();
		closeButton = new KryptonButton();
		((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
		SuspendLayout();
		// 
		// pictureBox1
		// 
		pictureBox1.Image = ImageResources.Logo;
		pictureBox1.Location = new Point(60, 10);
		pictureBox1.Name = "pictureBox1";
		pictureBox1.Size = new Size(240, 55);
		pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// pictureBox2
		// 
		pictureBox2.Image = ImageResources.Bullet;
		pictureBox2.Location = new Point(10, 78);
		pictureBox2.Name = "pictureBox2";
		pictureBox2.Size = new Size(15, 15);
		pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// pictureBox3
		// 
		pictureBox3.Image = ImageResources.Bullet;
		pictureBox3.Location = new Point(10, 192);
		pictureBox3.Name = "pictureBox3";
		pictureBox3.Size = new Size(15, 15);
		pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// pictureBox4
		// 
		pictureBox4.Image = ImageResources.Bullet;
		pictureBox4.Location = new Point(10, 148);
		pictureBox4.Name = "pictureBox4";
		pictureBox4.Size = new Size(15, 15);
		pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// headerLabel
		// 
		headerLabel.AutoSize = false;
		headerLabel.Location = new Point(30, 72);
		headerLabel.Name = "headerLabel";
		headerLabel.Size = new Size(320, 26);
		headerLabel.StateCommon.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
		headerLabel.StateCommon.TextColor = Color.Black;
		// 
		// activationLabel
		// 
		activationLabel.AutoSize = false;
		activationLabel.Location = new Point(30, 100);
		activationLabel.Name = "activationLabel";
		activationLabel.Size = new Size(320, 40);
		activationLabel.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		activationLabel.StateCommon.TextColor = Color.Black;
		// 
		// statusLabel
		// 
		statusLabel.AutoSize = false;
		statusLabel.Location = new Point(30, 144);
		statusLabel.Name = "statusLabel";
		statusLabel.Size = new Size(320, 40);
		statusLabel.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		statusLabel.StateCommon.TextColor = Color.Black;
		// 
		// descriptionLabel
		// 
		descriptionLabel.AutoSize = false;
		descriptionLabel.Location = new Point(30, 188);
		descriptionLabel.Name = "descriptionLabel";
		descriptionLabel.Size = new Size(320, 24);
		descriptionLabel.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		descriptionLabel.StateCommon.TextColor = Color.Black;
		// 
		// setupLabel
		// 
		setupLabel.AutoSize = false;
		setupLabel.Location = new Point(40, 216);
		setupLabel.Name = "setupLabel";
		setupLabel.Size = new Size(230, 22);
		setupLabel.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		setupLabel.StateCommon.TextColor = Color.Black;
		setupLabel.Visible = false;
		// 
		// setupCount
		// 
		setupCount.AutoSize = false;
		setupCount.Location = new Point(280, 216);
		setupCount.Name = "setupCount";
		setupCount.Size = new Size(60, 22);
		setupCount.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		setupCount.StateCommon.TextColor = Color.Black;
		setupCount.Visible = false;
		// 
		// databaseLabel
		// 
		databaseLabel.AutoSize = false;
		databaseLabel.Location = new Point(40, 240);
		databaseLabel.Name = "databaseLabel";
		databaseLabel.Size = new Size(230, 22);
		databaseLabel.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		databaseLabel.StateCommon.TextColor = Color.Black;
		databaseLabel.Visible = false;
		// 
		// databaseCount
		// 
		databaseCount.AutoSize = false;
		databaseCount.Location = new Point(280, 240);
		databaseCount.Name = "databaseCount";
		databaseCount.Size = new Size(60, 22);
		databaseCount.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		databaseCount.StateCommon.TextColor = Color.Black;
		databaseCount.Visible = false;
		// 
		// storageLabel
		// 
		storageLabel.AutoSize = false;
		storageLabel.Location = new Point(40, 264);
		storageLabel.Name = "storageLabel";
		storageLabel.Size = new Size(230, 22);
		storageLabel.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		storageLabel.StateCommon.TextColor = Color.Black;
		storageLabel.Visible = false;
		// 
		// storageCount
		// 
		storageCount.AutoSize = false;
		storageCount.Location = new Point(280, 264);
		storageCount.Name = "storageCount";
		storageCount.Size = new Size(60, 22);
		storageCount.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		storageCount.StateCommon.TextColor = Color.Black;
		storageCount.Visible = false;
		// 
		// securityLabel
		// 
		securityLabel.AutoSize = false;
		securityLabel.Location = new Point(40, 288);
		securityLabel.Name = "securityLabel";
		securityLabel.Size = new Size(230, 22);
		securityLabel.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		securityLabel.StateCommon.TextColor = Color.Black;
		securityLabel.Visible = false;
		// 
		// securityCount
		// 
		securityCount.AutoSize = false;
		securityCount.Location = new Point(280, 288);
		securityCount.Name = "securityCount";
		securityCount.Size = new Size(60, 22);
		securityCount.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		securityCount.StateCommon.TextColor = Color.Black;
		securityCount.Visible = false;
		// 
		// notificationLabel
		// 
		notificationLabel.AutoSize = false;
		notificationLabel.Location = new Point(40, 312);
		notificationLabel.Name = "notificationLabel";
		notificationLabel.Size = new Size(230, 22);
		notificationLabel.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		notificationLabel.StateCommon.TextColor = Color.Black;
		notificationLabel.Visible = false;
		// 
		// notificationCount
		// 
		notificationCount.AutoSize = false;
		notificationCount.Location = new Point(280, 312);
		notificationCount.Name = "notificationCount";
		notificationCount.Size = new Size(60, 22);
		notificationCount.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		notificationCount.StateCommon.TextColor = Color.Black;
		notificationCount.Visible = false;
		// 
		// closeButton
		// 
		closeButton.Location = new Point(105, 350);
		closeButton.Name = "closeButton";
		closeButton.Size = new Size(150, 35);
		closeButton.StateCommon.Border.Width = 0;
		closeButton.StateCommon.Content.ShortText.Color1 = Color.White;
		closeButton.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
		closeButton.StateNormal.Back.Image = ImageResources.ButtonNormal;
		closeButton.StatePressed.Back.Image = ImageResources.ButtonPressed;
		closeButton.StateTracking.Back.Image = ImageResources.ButtonTracking;
		closeButton.TabIndex = 0;
		// 
		// LicenseExpiryForm
		// 
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		ClientSize = new Size(360, 400);
		Controls.Add(pictureBox1);
		Controls.Add(pictureBox2);
		Controls.Add(pictureBox3);
		Controls.Add(pictureBox4);
		Controls.Add(headerLabel);
		Controls.Add(activationLabel);
		Controls.Add(statusLabel);
		Controls.Add(descriptionLabel);
		Controls.Add(setupLabel);
		Controls.Add(setupCount);
		Controls.Add(databaseLabel);
		Controls.Add(databaseCount);
		Controls.Add(storageLabel);
		Controls.Add(storageCount);
		Controls.Add(securityLabel);
		Controls.Add(securityCount);
		Controls.Add(notificationLabel);
		Controls.Add(notificationCount);
		Controls.Add(closeButton);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "LicenseExpiryForm";
		StartPosition = FormStartPosition.CenterScreen;
		((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
		ResumeLayout(false);

	}

	/// <summary>
	/// The close button closes the dialog.
	/// </summary>
	private void SetupComponents()
	{
		closeButton.Click += closeButton_Click;
	}

	private void closeButton_Click(object sender, EventArgs e)
	{
		Close();
	}
}
