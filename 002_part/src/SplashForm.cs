/*
 * Shows a borderless popup that slides up from the bottom-right of the primary screen and offers
 * one button that starts a setup program. The constructor starts a background listener on a named
 * event, then localizes the labels and chooses the button text from the days left in the config.
 * Load parks the form below the screen, and Shown runs a worker that raises it in 10 px steps
 * while pumping messages. The form closes from a click in the close area, from the button after
 * the launch, or when the named event is signalled.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Drawing;
using Setup;
using ComponentFactory.Krypton.Toolkit;

public sealed partial class SplashForm : KryptonForm
{
    #region Variabili

    /// <summary>
    /// Lets the slide worker hand each new top to the UI thread through BeginInvoke.
    /// </summary>
    private delegate void SetFormTopCallback(int top);
    private readonly int totalCount;
    private readonly string caption;
    private LabelConfig labelConfig;

    #endregion

    #region Costruttore

    public SplashForm(int firstCount, int secondCount, int thirdCount, int fourthCount, int fifthCount, LabelConfig config)
    {
        InitializeComponent();
        StartCloseSignalListener();
        Icon = ImageResources.Main;
        LocalizedStrings.SetCulture(new CultureInfo(Mutual.MyCultureInfo()));
        // Negative counts become 0 before summing, so 2, -1, 3, 0 and -5 give a total of 5.
        int safeThird = thirdCount > -1 ? thirdCount : 0;
        int safeSecond = secondCount > -1 ? secondCount : 0;
        int safeFirst = firstCount > -1 ? firstCount : 0;
        int safeFourth = fourthCount > -1 ? fourthCount : 0;
        int safeFifth = fifthCount > -1 ? fifthCount : 0;
        totalCount = safeThird + safeSecond + safeFirst + safeFourth + safeFifth;
        labelConfig = config;
        Text = LabelSetup.LabelName;
        titleLabel.Text = LocalizedStrings.GetTitleText();
        messageLabel.Text = LocalizedStrings.GetMessageText();
        bullet1Label.Text = LocalizedStrings.GetBullet1Text();
        bullet2Label.Text = LocalizedStrings.GetBullet2Text();
        bullet3Label.Text = LocalizedStrings.GetBullet3Text();
        bullet4Label.Text = LocalizedStrings.GetBullet4Text();
        actionButton.Text = LocalizedStrings.GetButtonText();
        var culture = Mutual.MyCultureInfo();
        // These four cultures get an 8 pt button font instead of the designer's 11 pt.
        if (culture == StringLookup.GetString(182005903) || culture == StringLookup.GetString(182005894) || culture == StringLookup.GetString(182006649) || culture == StringLookup.GetString(182007252))
            actionButton.StateCommon.Content.ShortText.Font = new Font(StringLookup.GetString(182006640), 8F, FontStyle.Bold, GraphicsUnit.Point, 204);
        // Outside -14..14 days the method returns early, so the button keeps the normal text and
        // only configs within two weeks of expiry get the renew text below.
        if (config.WillExpireInDays < -14 || config.WillExpireInDays > 14)
        {
            labelConfig.NeedsRenewal = false;
            return;
        }
        else if (config.WillExpireInDays == 0)
        {
            string.Format(LocalizedStrings.GetExpiresTodayFormat(), LabelSetup.LabelName);
        }
        else if (config.WillExpireInDays == 1)
        {
            string.Format(LocalizedStrings.GetExpiresTomorrowFormat(), LabelSetup.LabelName, config.WillExpireInDays);
        }
        else if (config.WillExpireInDays > 1)
        {
            string.Format(LocalizedStrings.GetExpiresInDaysFormat(), LabelSetup.LabelName, config.WillExpireInDays);
        }
        else
        {
            string.Format(LocalizedStrings.GetExpiredFormat(), LabelSetup.LabelName);
        }
        actionButton.Text = LocalizedStrings.GetRenewButtonText();
    }

    #endregion

    #region Eventi

    /// <summary>
    /// Closes only on a left click strictly inside the rectangle that LabelSetup works out from the
    /// form's current size; points on its edges are ignored.
    /// </summary>
    private void SplashForm_MouseClick(object sender, MouseEventArgs e)
    {
        LabelSetup layout = new LabelSetup(this.Size);
        if (e.Button == MouseButtons.Left)
        {
            if (e.Y > layout.SplashCloseButtonPosTl.Y)
            {
                if (e.Y < layout.SplashCloseButtonPosBr.Y)
                {
                    if (e.X > layout.SplashCloseButtonPosTl.X)
                    {
                        if (e.X < layout.SplashCloseButtonPosBr.X)
                        {
                            Close();
                        }
                    }
                }
            }
        }
    }

    private void ActionButton_Click(object sender, EventArgs e)
    {
        LaunchSetupAndClose();
    }

    /// <summary>
    /// Every failure is swallowed, and the finally block closes the form whether or not the process
    /// started.
    /// </summary>
    private void LaunchSetupAndClose()
    {
        try
        {
            // Detached first so the close area stops reacting while the launch is in progress.
            this.MouseClick -= SplashForm_MouseClick;
            // The setup executable is looked for next to this assembly, under a name built from
            // the label name without spaces.
            string setupPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), string.Format(StringLookup.GetString(182006625), LabelSetup.LabelNameNoSpace));
            if (labelConfig.NeedsRenewal)
            {
                try
                {
                    Process.Start(setupPath, StringLookup.GetString(182006615));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                Process.Start(setupPath, StringLookup.GetString(182007247));
            }
        }
        catch
        {
        }
        finally
        {
            Close();
        }
    }

    private void SplashForm_Load(object sender, EventArgs e)
    {
        // Puts the form right-aligned 10 px from the screen edge but entirely below the bottom of
        // the screen, so it is hidden until the slide raises it.
        this.DesktopLocation = new Point(Screen.PrimaryScreen.Bounds.Width - this.Width - 10, Screen.PrimaryScreen.Bounds.Height + this.Height);
    }

    /// <summary>
    /// The screen height minus the working-area height, which is the space taken at the top or
    /// bottom of the primary screen.
    /// </summary>
    public static int GetTaskbarHeight()
    {
        return Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
    }

    /// <summary>
    /// Runs off the UI thread, so each position change is posted with BeginInvoke instead of moving
    /// the form directly.
    /// </summary>
    private void SlideWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        Point target = (Point)e.Argument;
        // The slide starts at the top of the taskbar and moves 10 px every 40 ms. With start 1040
        // and target 580, the last top posted is 570, because the check runs after the step. A
        // cancel from the close path ends it early.
        int top = Screen.PrimaryScreen.Bounds.Height - GetTaskbarHeight();
        do
        {
            top -= 10;
            this.BeginInvoke(new SetFormTopCallback(SetFormTop), top);
            Thread.Sleep(40);
        }
        while (top >= target.Y && !slideWorker.CancellationPending);
    }

    /// <summary>
    /// Only the vertical position changes; X stays where Load put it.
    /// </summary>
    private void SetFormTop(int top)
    {
        this.DesktopLocation = new Point(this.DesktopLocation.X, top);
    }

    /// <summary>
    /// On a 1920x1080 screen with a 40 px taskbar and a 296x450 form, the target is (1614, 580),
    /// which leaves a 10 px gap above the taskbar.
    /// </summary>
    private void SplashForm_Shown(object sender, EventArgs e)
    {
        Point target = new Point(Screen.PrimaryScreen.Bounds.Width - this.Width - 10, Screen.PrimaryScreen.Bounds.Height - GetTaskbarHeight() - this.Height - 10);
        slideWorker.RunWorkerAsync(target);
        // The handler keeps pumping messages until the slide ends, so the posted position updates
        // get processed.
        while (slideWorker.IsBusy)
        {
            Application.DoEvents();
            Thread.Sleep(30);
        }
    }

    /// <summary>
    /// Started from the constructor, so the listener is waiting before the form is shown.
    /// </summary>
    private void StartCloseSignalListener()
    {
        BackgroundWorker worker = new BackgroundWorker();
        worker.RunWorkerCompleted += CloseSignalWorker_RunWorkerCompleted;
        worker.DoWork += CloseSignalWorker_DoWork;
        worker.RunWorkerAsync();
    }

    private void CloseSignalWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Appending the process id lets another process signal this particular instance.
        string eventName = StringLookup.GetString(182002157) + Process.GetCurrentProcess().Id;
        // Blocks until the event is set; when it is set, the worker completes and the completion
        // handler closes the form.
        new EventWaitHandle(false, EventResetMode.ManualReset, eventName).WaitOne();
    }

    private void CloseSignalWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        CancelWorkerAndClose();
    }

    #endregion

    #region Metodi

    /// <summary>
    /// A running slide is asked to stop before the form closes; the slide loop checks for this
    /// after each step.
    /// </summary>
    public void CancelWorkerAndClose()
    {
        try
        {
            if (slideWorker != null && slideWorker.IsBusy && !slideWorker.CancellationPending)
                slideWorker.CancelAsync();
        }
        catch (Exception)
        {
        }

        this.Close();
    }

    /// <summary>
    /// Disposes the designer's component container before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

}//SplashForm
