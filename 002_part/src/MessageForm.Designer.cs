using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

public sealed partial class MessageForm
{
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		backgroundWorker = new System.ComponentModel.BackgroundWorker();
		titleLabel = new Label { Name = "titleLabel", Location = new Point(10, 10), Size = new Size(340, 26), Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold) };
		messageLabel = DialogLayout.NewLabel("messageLabel", 10, 40, 340, 50, 9.25f, FontStyle.Regular);
		detailLabel = DialogLayout.NewLabel("detailLabel", 10, 94, 340, 50, 9.25f, FontStyle.Regular);
		optionCheckBox = new KryptonCheckBox { Name = "optionCheckBox", Location = new Point(10, 148), Size = new Size(340, 22), TabIndex = 1 };
		okButton = DialogLayout.NewButton("okButton", 105, 176);
		SuspendLayout();
		// 
		// MessageForm
		// 
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		ClientSize = new Size(360, 220);
		Controls.AddRange(new Control[] { titleLabel, messageLabel, detailLabel, optionCheckBox, okButton });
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
		AcceptButton = okButton;
		okButton.Click += (sender, e) => Close();
	}
}
