using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

public sealed partial class MessageForm
{
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		backgroundWorker = new System.ComponentModel.BackgroundWorker();
		titleLabel = new Label();
		messageLabel = new KryptonWrapLabel();
		detailLabel = new KryptonWrapLabel();
		optionCheckBox = new KryptonCheckBox();
		okButton = new KryptonButton();
		SuspendLayout();
		// 
		// titleLabel
		// 
		titleLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
		titleLabel.Location = new Point(10, 10);
		titleLabel.Name = "titleLabel";
		titleLabel.Size = new Size(340, 26);
		// 
		// messageLabel
		// 
		messageLabel.AutoSize = false;
		messageLabel.Location = new Point(10, 40);
		messageLabel.Name = "messageLabel";
		messageLabel.Size = new Size(340, 50);
		messageLabel.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		messageLabel.StateCommon.TextColor = Color.Black;
		// 
		// detailLabel
		// 
		detailLabel.AutoSize = false;
		detailLabel.Location = new Point(10, 94);
		detailLabel.Name = "detailLabel";
		detailLabel.Size = new Size(340, 50);
		detailLabel.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		detailLabel.StateCommon.TextColor = Color.Black;
		// 
		// optionCheckBox
		// 
		optionCheckBox.Location = new Point(10, 148);
		optionCheckBox.Name = "optionCheckBox";
		optionCheckBox.Size = new Size(340, 22);
		optionCheckBox.TabIndex = 1;
		// 
		// okButton
		// 
		okButton.Location = new Point(105, 176);
		okButton.Name = "okButton";
		okButton.Size = new Size(150, 35);
		okButton.StateCommon.Border.Width = 0;
		okButton.StateCommon.Content.ShortText.Color1 = Color.White;
		okButton.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
		okButton.StateNormal.Back.Image = ImageResources.ButtonNormal;
		okButton.StatePressed.Back.Image = ImageResources.ButtonPressed;
		okButton.StateTracking.Back.Image = ImageResources.ButtonTracking;
		okButton.TabIndex = 0;
		// 
		// MessageForm
		// 
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		ClientSize = new Size(360, 220);
		Controls.Add(titleLabel);
		Controls.Add(messageLabel);
		Controls.Add(detailLabel);
		Controls.Add(optionCheckBox);
		Controls.Add(okButton);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "MessageForm";
		StartPosition = FormStartPosition.CenterScreen;
		ResumeLayout(false);

	}

	/// <summary>
	/// The OK button closes the message.
	/// </summary>
	private void SetupComponents()
	{
		okButton.Click += okButton_Click;
	}

	private void okButton_Click(object sender, EventArgs e)
	{
		Close();
	}
}
