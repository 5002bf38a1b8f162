/*
 * Shows a borderless, localized notice window that slides up from the bottom-right corner of the
 * primary screen and offers one button that launches a companion executable. The constructor sets
 * the LocalizedStrings culture before filling the labels, and swaps the button text to the renewal
 * text when the expiry falls within 14 days either side of today. Load parks the form below the
 * screen, and Shown runs slideWorker to raise it while pumping messages. A second worker waits on
 * a per-process named event, and a signal on that event dismisses the form. The form closes from
 * the button, from a left click inside the close area, or from DismissNotice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Diagnostics;
using ComponentFactory.Krypton.Toolkit;
using Setup;
using Microsoft.Win32;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.ComponentModel.Design;

public sealed class ExpiryNoticeForm : KryptonForm {
	readonly int totalCount = -1;
	readonly string messageText = String.Empty;
	/// <summary>
	/// Carries one Y coordinate from the slide worker thread back to the UI thread through
	/// BeginInvoke.
	/// </summary>
	delegate void PositionUpdateDelegate(int move);
	LabelConfig labelConfig;
	IContainer components = null;
	KryptonButton btnMoreInfo;
	/// <summary>
	/// Designer-created, cancellable worker whose DoWork is OnClickedMoveUp; OnShown starts it and
	/// DismissNotice cancels it.
	/// </summary>
	BackgroundWorker slideWorker;
	KryptonWrapLabel lblSplashFoot;
	PictureBox pbLogo;
	PictureBox pbBullet1;
	KryptonWrapLabel lblBullet1;
	PictureBox pbBullet2;
	KryptonWrapLabel lblBullet2;
	PictureBox pbBullet3;
	KryptonWrapLabel lblBullet3;
	PictureBox pbBullet4;
	KryptonWrapLabel lblBullet4;
	KryptonWrapLabel lblEdition;
	public ExpiryNoticeForm(int modules, int plugins, int endpoints, int timeseries, int users, LabelConfig lc) {
		InitializeComponent();
		InitializeBackgroundWorker();
		this.Icon = ImageResources.Main;
		LocalizedStrings.SetCulture(new CultureInfo(Mutual.MyCultureInfo()));
		// Negative counts are treated as zero before summing, so modules -1 with plugins 3 and the
		// rest 0 gives 3.
		int t = endpoints > -1 ? endpoints : 0;
		int p = plugins > -1 ? plugins : 0;
		int m = modules > -1 ? modules : 0;
		int u = users > -1 ? users : 0;
		int ts = timeseries > -1 ? timeseries : 0;
		totalCount = t + p + m + u + ts;
		labelConfig = lc;
		this.Text = LabelSetup.LabelName;
		lblEdition.Text = LocalizedStrings.GetTitleText();
		lblSplashFoot.Text = LocalizedStrings.GetMessageText();
		lblBullet1.Text = LocalizedStrings.GetBullet1Text();
		lblBullet2.Text = LocalizedStrings.GetBullet2Text();
		lblBullet3.Text = LocalizedStrings.GetBullet3Text();
		lblBullet4.Text = LocalizedStrings.GetBullet4Text();
		btnMoreInfo.Text = LocalizedStrings.GetButtonText();
		string mci = Mutual.MyCultureInfo();
		// These cultures get a 9 pt bold button font in place of the 11 pt designer font.
		if (mci == "ru" || mci == "uk" || mci == "zh-CHS" || mci == "zh-CN") {
			btnMoreInfo.StateCommon.Content.ShortText.Font = new Font("微軟正黑體", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
		}
		// Only an expiry from 14 days ago to 14 days ahead keeps the renewal path; 15 or -15
		// clears NeedsRenewal, and MoreInfo then starts the executable with /s.
		if (lc.WillExpireInDays < -14 || lc.WillExpireInDays > 14) {
			labelConfig.NeedsRenewal = false;
		} else {
			if (lc.WillExpireInDays == 0) {
				string.Format(LocalizedStrings.GetExpiresTodayFormat(), LabelSetup.LabelName);
			}
			else if (lc.WillExpireInDays == 1) {
				string.Format(LocalizedStrings.GetExpiresTomorrowFormat(), LabelSetup.LabelName, lc.WillExpireInDays);
			}
			else if (lc.WillExpireInDays > 1) {
				string.Format(LocalizedStrings.GetExpiresInDaysFormat(), LabelSetup.LabelName, lc.WillExpireInDays);
			}
			else {
				string.Format(LocalizedStrings.GetExpiredFormat(), LabelSetup.LabelName);
			}
			// Replaces the button text set above, so inside the window the button shows the
			// renewal text.
			btnMoreInfo.Text = LocalizedStrings.GetRenewButtonText();
		}
	}
	void OnMouseClick(object sender, MouseEventArgs e) {
		// The close area comes from LabelSetup for the current form size; only a left click
		// strictly inside it closes the form, and clicks on its edges are ignored.
		LabelSetup ls = new LabelSetup(this.Size);
		if (e.Button == MouseButtons.Left) {
			if (e.Y > ls.SplashCloseButtonPosTl.Y) {
				if (e.Y < ls.SplashCloseButtonPosBr.Y) {
					if (e.X > ls.SplashCloseButtonPosTl.X) {
						if (e.X < ls.SplashCloseButtonPosBr.X) {
							this.Close();
						}
					}
				}
			}
		}
	}

	void OnMoreInfoClick(object sender, EventArgs e) {
		MoreInfo();
	}

	void MoreInfo() {
		try {
			// Unhooks the click handler, then starts the executable named after LabelNameNoSpace
			// in this assembly's folder, with /r when renewal is needed and /s otherwise. Launch
			// errors are swallowed in both branches, and finally closes the form either way.
			this.MouseClick -= OnMouseClick;
			string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), string.Format("{0}.exe", LabelSetup.LabelNameNoSpace));
			if (labelConfig.NeedsRenewal) {
				try {
					Process.Start(path, "/r");
				} catch (Exception ex) {
				}
			} else {
				Process.Start(path, "/s");
			}
			return;
		} catch {
			return;
		} finally {
			this.Close();
		}
	}

	void Splash_Load(object sender, System.EventArgs e) {
		// Puts the form 10 px from the right edge but below the bottom of the screen, so it stays
		// hidden until the slide moves it up.
		this.DesktopLocation = new Point((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - this.Width) - 10, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height + this.Height);
	}

	/// <summary>
	/// Height of the screen outside the working area; 0 when the two are equal, as with a taskbar
	/// docked at a side.
	/// </summary>
	public static int GetTaskbarHeight() {
		return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
	}

	void OnClickedMoveUp(object sender, DoWorkEventArgs e) {
		Point final = (Point)e.Argument;
		// The slide starts at the taskbar top and rises 10 px every 40 ms. The loop posts one step
		// past final. With a 1080 screen, 40 taskbar and 450 form, it goes 1030, 1020 … 580 and
		// ends at 570. A cancel from DismissNotice ends it early.
		int move = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - GetTaskbarHeight();
		do {
			move = move - 10;
			// The worker thread may not touch the form, so each step is posted to the UI thread.
			this.BeginInvoke(new PositionUpdateDelegate(UpdatePosition), new object[] { move });
			System.Threading.Thread.Sleep(40);
		} while (move >= final.Y && !slideWorker.CancellationPending);
	}

	void UpdatePosition(int move) {
		this.DesktopLocation = new System.Drawing.Point(this.DesktopLocation.X, move);
	}

	void OnShown(object sender, System.EventArgs e) {
		// Target is 10 px from the right edge and 10 px above the bottom of the working area.
		Point final = new Point((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - this.Width) - 10, (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - GetTaskbarHeight()) - this.Height - 10);
		slideWorker.RunWorkerAsync(final);
		// The UI thread stays in this loop, so DoEvents is what lets the posted UpdatePosition
		// calls run; without it the form would not move until the slide ended.
		while (slideWorker.IsBusy) {
			System.Windows.Forms.Application.DoEvents();
			System.Threading.Thread.Sleep(30);
		}
	}

	void InitializeBackgroundWorker() {
		BackgroundWorker worker = new BackgroundWorker();
		worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
		worker.DoWork += new DoWorkEventHandler(worker_DoWork);
		// Starts at construction, before the form is shown.
		worker.RunWorkerAsync();
	}

	void worker_DoWork(object sender, DoWorkEventArgs e) {
		// The event name is Local\ plus this process id, so anything that knows the id can signal
		// it. WaitOne blocks until that signal, and completion then calls DismissNotice.
		string eventName = "Local\\" + System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
		EventWaitHandle eventWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset, eventName);
		eventWaitHandle.WaitOne();
	}

	void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
		DismissNotice();
	}

	public void DismissNotice() {
		try {
			// Cancels only a slide that is running with no cancel already requested; errors are
			// ignored, and the form is closed in every case.
			if (slideWorker != null && slideWorker.IsBusy && !slideWorker.CancellationPending) {
				slideWorker.CancelAsync();
			}
		} catch (Exception ex) {
		}
		this.Close();
	}

	protected override void Dispose(bool disposing) {
		if (disposing && (this.components != null)) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary> Required method for Designer support - do not modify the contents of this method with the code editor. </summary>
	void InitializeComponent() {
		this.btnMoreInfo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
		this.slideWorker = new System.ComponentModel.BackgroundWorker();
		this.lblSplashFoot = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.pbLogo = new System.Windows.Forms.PictureBox();
		this.pbBullet1 = new System.Windows.Forms.PictureBox();
		this.lblBullet1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.pbBullet2 = new System.Windows.Forms.PictureBox();
		this.lblBullet2 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.pbBullet3 = new System.Windows.Forms.PictureBox();
		this.lblBullet3 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.pbBullet4 = new System.Windows.Forms.PictureBox();
		this.lblBullet4 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.lblEdition = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pbBullet1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pbBullet2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pbBullet3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pbBullet4)).BeginInit();
		this.SuspendLayout();
		// 
		// btnMoreInfo
		// 
		this.btnMoreInfo.Location = new System.Drawing.Point(73, 395);
		this.btnMoreInfo.Name = "MoreInfo";
		this.btnMoreInfo.Size = new System.Drawing.Size(150, 35);
		this.btnMoreInfo.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
					| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
					| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
		this.btnMoreInfo.StateCommon.Border.Rounding = 0;
		this.btnMoreInfo.StateCommon.Border.Width = 0;
		this.btnMoreInfo.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
		this.btnMoreInfo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.btnMoreInfo.StateNormal.Back.Image = ImageResources.ButtonNormal;
		this.btnMoreInfo.StateNormal.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
		this.btnMoreInfo.StatePressed.Back.Image = ImageResources.ButtonPressed;
		this.btnMoreInfo.StatePressed.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
		this.btnMoreInfo.StateTracking.Back.Image = ImageResources.ButtonTracking;
		this.btnMoreInfo.StateTracking.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
		this.btnMoreInfo.TabIndex = 58;
		this.btnMoreInfo.Values.Text = "More Details";
		this.btnMoreInfo.Click += new System.EventHandler(this.OnMoreInfoClick);
		// 
		// slideWorker
		// 
		this.slideWorker.WorkerSupportsCancellation = true;
		this.slideWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnClickedMoveUp);
		// 
		// lblSplashFoot
		// 
		this.lblSplashFoot.AutoEllipsis = true;
		this.lblSplashFoot.AutoSize = false;
		this.lblSplashFoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblSplashFoot.ForeColor = System.Drawing.Color.Black;
		this.lblSplashFoot.Location = new System.Drawing.Point(0, 180);
		this.lblSplashFoot.Name = "lblSplashFoot";
		this.lblSplashFoot.Size = new System.Drawing.Size(296, 80);
		this.lblSplashFoot.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblSplashFoot.StateCommon.TextColor = System.Drawing.Color.Black;
		this.lblSplashFoot.Text = "Thank You!";
		this.lblSplashFoot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// pbLogo
		// 
		this.pbLogo.BackColor = System.Drawing.Color.Transparent;
		this.pbLogo.Image = ImageResources.Logo;
		this.pbLogo.Location = new System.Drawing.Point(28, 124);
		this.pbLogo.Name = "pbLogo";
		this.pbLogo.Size = new System.Drawing.Size(240, 55);
		this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pbLogo.TabIndex = 59;
		this.pbLogo.TabStop = false;
		// 
		// pbBullet1
		// 
		this.pbBullet1.BackColor = System.Drawing.Color.Transparent;
		this.pbBullet1.Image = ImageResources.Bullet;
		this.pbBullet1.Location = new System.Drawing.Point(16, 270);
		this.pbBullet1.Margin = new System.Windows.Forms.Padding(0);
		this.pbBullet1.Name = "pb1";
		this.pbBullet1.Size = new System.Drawing.Size(15, 15);
		this.pbBullet1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pbBullet1.TabIndex = 64;
		this.pbBullet1.TabStop = false;
		// 
		// lblBullet1
		// 
		this.lblBullet1.AutoEllipsis = true;
		this.lblBullet1.AutoSize = false;
		this.lblBullet1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblBullet1.ForeColor = System.Drawing.Color.Black;
		this.lblBullet1.Location = new System.Drawing.Point(30, 270);
		this.lblBullet1.Name = "lblModules";
		this.lblBullet1.Size = new System.Drawing.Size(260, 26);
		this.lblBullet1.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblBullet1.StateCommon.TextColor = System.Drawing.Color.Black;
		this.lblBullet1.Text = "Modules Added";
		// 
		// pbBullet2
		// 
		this.pbBullet2.BackColor = System.Drawing.Color.Transparent;
		this.pbBullet2.Image = ImageResources.Bullet;
		this.pbBullet2.Location = new System.Drawing.Point(16, 300);
		this.pbBullet2.Margin = new System.Windows.Forms.Padding(0);
		this.pbBullet2.Name = "pb2";
		this.pbBullet2.Size = new System.Drawing.Size(15, 15);
		this.pbBullet2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pbBullet2.TabIndex = 67;
		this.pbBullet2.TabStop = false;
		// 
		// lblBullet2
		// 
		this.lblBullet2.AutoEllipsis = true;
		this.lblBullet2.AutoSize = false;
		this.lblBullet2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblBullet2.ForeColor = System.Drawing.Color.Black;
		this.lblBullet2.Location = new System.Drawing.Point(30, 300);
		this.lblBullet2.Name = "lblPlugins";
		this.lblBullet2.Size = new System.Drawing.Size(260, 26);
		this.lblBullet2.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblBullet2.StateCommon.TextColor = System.Drawing.Color.Black;
		this.lblBullet2.Text = "Plugins Added";
		// 
		// pbBullet3
		// 
		this.pbBullet3.BackColor = System.Drawing.Color.Transparent;
		this.pbBullet3.Image = ImageResources.Bullet;
		this.pbBullet3.Location = new System.Drawing.Point(16, 330);
		this.pbBullet3.Margin = new System.Windows.Forms.Padding(0);
		this.pbBullet3.Name = "pb3";
		this.pbBullet3.Size = new System.Drawing.Size(15, 15);
		this.pbBullet3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pbBullet3.TabIndex = 70;
		this.pbBullet3.TabStop = false;
		// 
		// lblBullet3
		// 
		this.lblBullet3.AutoEllipsis = true;
		this.lblBullet3.AutoSize = false;
		this.lblBullet3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblBullet3.ForeColor = System.Drawing.Color.Black;
		this.lblBullet3.Location = new System.Drawing.Point(30, 330);
		this.lblBullet3.Name = "lblEndpoints";
		this.lblBullet3.Size = new System.Drawing.Size(260, 26);
		this.lblBullet3.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblBullet3.StateCommon.TextColor = System.Drawing.Color.Black;
		this.lblBullet3.Text = "Endpoints Added";
		// 
		// pbBullet4
		// 
		this.pbBullet4.BackColor = System.Drawing.Color.Transparent;
		this.pbBullet4.Image = ImageResources.Bullet;
		this.pbBullet4.Location = new System.Drawing.Point(16, 360);
		this.pbBullet4.Margin = new System.Windows.Forms.Padding(0);
		this.pbBullet4.Name = "pb4";
		this.pbBullet4.Size = new System.Drawing.Size(15, 15);
		this.pbBullet4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pbBullet4.TabIndex = 73;
		this.pbBullet4.TabStop = false;
		// 
		// lblBullet4
		// 
		this.lblBullet4.AutoEllipsis = true;
		this.lblBullet4.AutoSize = false;
		this.lblBullet4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblBullet4.ForeColor = System.Drawing.Color.Black;
		this.lblBullet4.Location = new System.Drawing.Point(30, 360);
		this.lblBullet4.Name = "lblUsers";
		this.lblBullet4.Size = new System.Drawing.Size(260, 26);
		this.lblBullet4.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblBullet4.StateCommon.TextColor = System.Drawing.Color.Black;
		this.lblBullet4.Text = "Users Supported";
		// 
		// lblEdition
		// 
		this.lblEdition.AutoEllipsis = true;
		this.lblEdition.AutoSize = false;
		this.lblEdition.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
		this.lblEdition.ForeColor = System.Drawing.Color.Black;
		this.lblEdition.Location = new System.Drawing.Point(0, 72);
		this.lblEdition.Name = "lblSplashEdition";
		this.lblEdition.Size = new System.Drawing.Size(296, 40);
		this.lblEdition.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
		this.lblEdition.StateCommon.TextColor = System.Drawing.Color.Black;
		this.lblEdition.Text = "Editon";
		this.lblEdition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// ExpiryNoticeForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackgroundImage = ImageResources.Background;
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.ClientSize = new System.Drawing.Size(296, 450);
		this.Controls.Add(this.lblEdition);
		this.Controls.Add(this.pbBullet4);
		this.Controls.Add(this.lblBullet4);
		this.Controls.Add(this.pbBullet3);
		this.Controls.Add(this.lblBullet3);
		this.Controls.Add(this.pbBullet2);
		this.Controls.Add(this.lblBullet2);
		this.Controls.Add(this.pbBullet1);
		this.Controls.Add(this.lblBullet1);
		this.Controls.Add(this.pbLogo);
		this.Controls.Add(this.lblSplashFoot);
		this.Controls.Add(this.btnMoreInfo);
		this.DoubleBuffered = true;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Name = "i";
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
					| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
					| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
		this.StateCommon.Border.Rounding = 10;
		this.Text = "Splash";
		this.Load += new System.EventHandler(this.Splash_Load);
		this.Shown += new System.EventHandler(this.OnShown);
		this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
		((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pbBullet1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pbBullet2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pbBullet3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pbBullet4)).EndInit();
		this.ResumeLayout(false);

	}
}
