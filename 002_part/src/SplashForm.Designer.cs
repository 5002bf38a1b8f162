using System.Windows.Forms;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

public sealed partial class SplashForm
{

    private System.ComponentModel.IContainer components;
    private KryptonButton actionButton;
    private System.ComponentModel.BackgroundWorker slideWorker;
    private KryptonWrapLabel titleLabel;
    private KryptonWrapLabel messageLabel;
    private PictureBox bullet1Picture;
    private KryptonWrapLabel bullet1Label;
    private PictureBox bullet2Picture;
    private KryptonWrapLabel bullet2Label;
    private PictureBox bullet3Picture;
    private KryptonWrapLabel bullet3Label;
    private PictureBox bullet4Picture;
    private KryptonWrapLabel bullet4Label;
    private PictureBox logoPicture;

    private void InitializeComponent()
    {
        actionButton = new KryptonButton();
        slideWorker = new System.ComponentModel.BackgroundWorker();
        titleLabel = new KryptonWrapLabel();
        messageLabel = new KryptonWrapLabel();
        bullet1Picture = new PictureBox();
        bullet1Label = new KryptonWrapLabel();
        bullet2Picture = new PictureBox();
        bullet2Label = new KryptonWrapLabel();
        bullet3Picture = new PictureBox();
        bullet3Label = new KryptonWrapLabel();
        bullet4Picture = new PictureBox();
        bullet4Label = new KryptonWrapLabel();
        logoPicture = new PictureBox();
        ((System.ComponentModel.ISupportInitialize)bullet1Picture).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bullet2Picture).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bullet3Picture).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bullet4Picture).BeginInit();
        ((System.ComponentModel.ISupportInitialize)logoPicture).BeginInit();
        SuspendLayout();
        // 
        // actionButton
        // 
        actionButton.Location = new Point(73, 395);
        actionButton.Name = StringLookup.GetString(182006532);
        actionButton.Size = new Size(150, 35);
        actionButton.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        actionButton.StateCommon.Border.Rounding = 0;
        actionButton.StateCommon.Border.Width = 0;
        actionButton.StateCommon.Content.ShortText.Color1 = Color.White;
        actionButton.StateCommon.Content.ShortText.Font = new Font(StringLookup.GetString(182001993), 11f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
        actionButton.StateNormal.Back.Image = ImageResources.ButtonNormal;
        actionButton.StateNormal.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
        actionButton.StatePressed.Back.Image = ImageResources.ButtonPressed;
        actionButton.StatePressed.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
        actionButton.StateTracking.Back.Image = ImageResources.ButtonTracking;
        actionButton.StateTracking.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
        actionButton.TabIndex = 58;
        actionButton.Values.Text = StringLookup.GetString(182007225);
        actionButton.Click += ActionButton_Click;
        // 
        // slideWorker
        // 
        slideWorker.WorkerSupportsCancellation = true;
        slideWorker.DoWork += SlideWorker_DoWork;
        // 
        // titleLabel
        // 
        titleLabel.AutoEllipsis = true;
        titleLabel.AutoSize = false;
        titleLabel.Font = new Font(StringLookup.GetString(182006640), 11f, FontStyle.Bold);
        titleLabel.ForeColor = Color.Black;
        titleLabel.Location = new Point(0, 72);
        titleLabel.Name = StringLookup.GetString(182007210);
        titleLabel.Size = new Size(296, 40);
        titleLabel.StateCommon.Font = new Font(StringLookup.GetString(182006640), 11f, FontStyle.Bold);
        titleLabel.StateCommon.TextColor = Color.Black;
        titleLabel.Text = StringLookup.GetString(182007181);
        titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // messageLabel
        // 
        messageLabel.AutoEllipsis = true;
        messageLabel.AutoSize = false;
        messageLabel.Font = new Font(StringLookup.GetString(182006640), 11f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
        messageLabel.ForeColor = Color.Black;
        messageLabel.Location = new Point(0, 180);
        messageLabel.Name = StringLookup.GetString(182006867);
        messageLabel.Size = new Size(296, 80);
        messageLabel.StateCommon.Font = new Font(StringLookup.GetString(182006640), 11f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
        messageLabel.StateCommon.TextColor = Color.Black;
        messageLabel.Text = StringLookup.GetString(182006837);
        messageLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // bullet1Picture
        // 
        bullet1Picture.BackColor = Color.Transparent;
        bullet1Picture.Image = ImageResources.Bullet;
        bullet1Picture.Location = new Point(16, 270);
        bullet1Picture.Margin = new Padding(0);
        bullet1Picture.Name = StringLookup.GetString(182001764);
        bullet1Picture.Size = new Size(15, 15);
        bullet1Picture.SizeMode = PictureBoxSizeMode.StretchImage;
        bullet1Picture.TabIndex = 64;
        bullet1Picture.TabStop = false;
        // 
        // bullet1Label
        // 
        bullet1Label.AutoEllipsis = true;
        bullet1Label.AutoSize = false;
        bullet1Label.Font = new Font(StringLookup.GetString(182006640), 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
        bullet1Label.ForeColor = Color.Black;
        bullet1Label.Location = new Point(30, 270);
        bullet1Label.Name = StringLookup.GetString(182007025);
        bullet1Label.Size = new Size(260, 26);
        bullet1Label.StateCommon.Font = new Font(StringLookup.GetString(182006640), 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
        bullet1Label.StateCommon.TextColor = Color.Black;
        bullet1Label.Text = StringLookup.GetString(182007009);
        // 
        // bullet2Picture
        // 
        bullet2Picture.BackColor = Color.Transparent;
        bullet2Picture.Image = ImageResources.Bullet;
        bullet2Picture.Location = new Point(16, 300);
        bullet2Picture.Margin = new Padding(0);
        bullet2Picture.Name = StringLookup.GetString(182001754);
        bullet2Picture.Size = new Size(15, 15);
        bullet2Picture.SizeMode = PictureBoxSizeMode.StretchImage;
        bullet2Picture.TabIndex = 67;
        bullet2Picture.TabStop = false;
        // 
        // bullet2Label
        // 
        bullet2Label.AutoEllipsis = true;
        bullet2Label.AutoSize = false;
        bullet2Label.Font = new Font(StringLookup.GetString(182006640), 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
        bullet2Label.ForeColor = Color.Black;
        bullet2Label.Location = new Point(30, 300);
        bullet2Label.Name = StringLookup.GetString(182006978);
        bullet2Label.Size = new Size(260, 26);
        bullet2Label.StateCommon.Font = new Font(StringLookup.GetString(182006640), 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
        bullet2Label.StateCommon.TextColor = Color.Black;
        bullet2Label.Text = StringLookup.GetString(182006962);
        // 
        // bullet3Picture
        // 
        bullet3Picture.BackColor = Color.Transparent;
        bullet3Picture.Image = ImageResources.Bullet;
        bullet3Picture.Location = new Point(16, 330);
        bullet3Picture.Margin = new Padding(0);
        bullet3Picture.Name = StringLookup.GetString(182001736);
        bullet3Picture.Size = new Size(15, 15);
        bullet3Picture.SizeMode = PictureBoxSizeMode.StretchImage;
        bullet3Picture.TabIndex = 70;
        bullet3Picture.TabStop = false;
        // 
        // bullet3Label
        // 
        bullet3Label.AutoEllipsis = true;
        bullet3Label.AutoSize = false;
        bullet3Label.Font = new Font(StringLookup.GetString(182006640), 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
        bullet3Label.ForeColor = Color.Black;
        bullet3Label.Location = new Point(30, 330);
        bullet3Label.Name = StringLookup.GetString(182006920);
        bullet3Label.Size = new Size(260, 26);
        bullet3Label.StateCommon.Font = new Font(StringLookup.GetString(182006640), 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
        bullet3Label.StateCommon.TextColor = Color.Black;
        bullet3Label.Text = StringLookup.GetString(182007674);
        // 
        // bullet4Picture
        // 
        bullet4Picture.BackColor = Color.Transparent;
        bullet4Picture.Image = ImageResources.Bullet;
        bullet4Picture.Location = new Point(16, 360);
        bullet4Picture.Margin = new Padding(0);
        bullet4Picture.Name = StringLookup.GetString(182001726);
        bullet4Picture.Size = new Size(15, 15);
        bullet4Picture.SizeMode = PictureBoxSizeMode.StretchImage;
        bullet4Picture.TabIndex = 73;
        bullet4Picture.TabStop = false;
        // 
        // bullet4Label
        // 
        bullet4Label.AutoEllipsis = true;
        bullet4Label.AutoSize = false;
        bullet4Label.Font = new Font(StringLookup.GetString(182006640), 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
        bullet4Label.ForeColor = Color.Black;
        bullet4Label.Location = new Point(30, 360);
        bullet4Label.Name = StringLookup.GetString(182007643);
        bullet4Label.Size = new Size(260, 26);
        bullet4Label.StateCommon.Font = new Font(StringLookup.GetString(182006640), 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
        bullet4Label.StateCommon.TextColor = Color.Black;
        bullet4Label.Text = StringLookup.GetString(182007626);
        // 
        // logoPicture
        // 
        logoPicture.BackColor = Color.Transparent;
        logoPicture.Image = ImageResources.Logo;
        logoPicture.Location = new Point(28, 124);
        logoPicture.Name = StringLookup.GetString(182007595);
        logoPicture.Size = new Size(240, 55);
        logoPicture.SizeMode = PictureBoxSizeMode.StretchImage;
        logoPicture.TabIndex = 81;
        logoPicture.TabStop = false;
        // 
        // SplashForm
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackgroundImage = ImageResources.Background;
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(296, 450);
        Controls.Add(logoPicture);
        Controls.Add(bullet4Picture);
        Controls.Add(bullet4Label);
        Controls.Add(bullet3Picture);
        Controls.Add(bullet3Label);
        Controls.Add(bullet2Picture);
        Controls.Add(bullet2Label);
        Controls.Add(bullet1Picture);
        Controls.Add(bullet1Label);
        Controls.Add(messageLabel);
        Controls.Add(titleLabel);
        Controls.Add(actionButton);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = StringLookup.GetString(182007579);
        StartPosition = FormStartPosition.Manual;
        StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        StateCommon.Border.Rounding = 10;
        Text = StringLookup.GetString(182007557);
        Load += SplashForm_Load;
        Shown += SplashForm_Shown;
        MouseClick += SplashForm_MouseClick;
        ((System.ComponentModel.ISupportInitialize)bullet1Picture).EndInit();
        ((System.ComponentModel.ISupportInitialize)bullet2Picture).EndInit();
        ((System.ComponentModel.ISupportInitialize)bullet3Picture).EndInit();
        ((System.ComponentModel.ISupportInitialize)bullet4Picture).EndInit();
        ((System.ComponentModel.ISupportInitialize)logoPicture).EndInit();
        ResumeLayout(false);

    }


}
