/*
 * A tool window that lists log entries from a LogMessages source in a read-only rich text box and
 * pops up beside an anchor control when the mouse hovers over it. Init subscribes the form to the
 * source's NewLogEntry and ClearAll events. Each new entry is appended with an optional timestamp,
 * operation and file-name prefix, styled by its type with the configurable colors and fonts. Show
 * places the window next to the anchor and starts a 500 ms timer; the timer hides the window once
 * the cursor has left both the anchor and the window. Init and AnchorControl must both be set
 * before Show runs, because Show reads msgs and ComputeLocation reads the anchor.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ZenriLia
{
  public class LogMessagesViewer : Form
  {
    #region Initialize Controls
    private IContainer components;      // componentes necesarios incorporados por el Diseñador de Windows

    /// <summary>
    /// Limpiar los recursos que se estén utilizando.
    /// </summary>
    /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private RichTextBox rtbMsgs;
    private Panel panel1;
    private Label lblInfo;
    private Label lblClose;
    private Label lblClear;
    /// <summary>
    /// rtbMsgs is added before panel1, so the panel is docked first and takes the top strip, and
    /// the text box fills the rest. ControlBox is false, so lblClose is the in-form way to hide the
    /// window.
    /// </summary>
    private void InitializeComponent()
    {
      this.rtbMsgs = new System.Windows.Forms.RichTextBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblInfo = new System.Windows.Forms.Label();
      this.lblClear = new System.Windows.Forms.Label();
      this.lblClose = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // rtbMsgs
      // 
      this.rtbMsgs.BackColor = System.Drawing.Color.Ivory;
      this.rtbMsgs.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.rtbMsgs.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rtbMsgs.Location = new System.Drawing.Point(0, 18);
      this.rtbMsgs.Name = "rtbMsgs";
      this.rtbMsgs.ReadOnly = true;
      this.rtbMsgs.Size = new System.Drawing.Size(392, 222);
      this.rtbMsgs.TabIndex = 0;
      this.rtbMsgs.Text = "";
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.DarkKhaki;
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.lblInfo);
      this.panel1.Controls.Add(this.lblClear);
      this.panel1.Controls.Add(this.lblClose);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(392, 18);
      this.panel1.TabIndex = 1;
      // 
      // lblInfo
      // 
      this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblInfo.ForeColor = System.Drawing.Color.Black;
      this.lblInfo.Location = new System.Drawing.Point(19, 0);
      this.lblInfo.Margin = new System.Windows.Forms.Padding(0);
      this.lblInfo.Name = "lblInfo";
      this.lblInfo.Size = new System.Drawing.Size(352, 16);
      this.lblInfo.TabIndex = 1;
      this.lblInfo.Text = "5 errors, 5000 warnings";
      this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblClear
      // 
      this.lblClear.BackColor = System.Drawing.Color.Beige;
      this.lblClear.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblClear.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblClear.ForeColor = System.Drawing.Color.Black;
      this.lblClear.Location = new System.Drawing.Point(0, 0);
      this.lblClear.Name = "lblClear";
      this.lblClear.Size = new System.Drawing.Size(19, 16);
      this.lblClear.TabIndex = 3;
      this.lblClear.Text = "[]";
      this.lblClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblClear.UseCompatibleTextRendering = true;
      this.lblClear.Click += new System.EventHandler(this.lblClear_Click);
      // 
      // lblClose
      // 
      this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblClose.Dock = System.Windows.Forms.DockStyle.Right;
      this.lblClose.Font = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.lblClose.ForeColor = System.Drawing.Color.Maroon;
      this.lblClose.Location = new System.Drawing.Point(371, 0);
      this.lblClose.Name = "lblClose";
      this.lblClose.Size = new System.Drawing.Size(19, 16);
      this.lblClose.TabIndex = 0;
      this.lblClose.Text = "r";
      this.lblClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.lblClose.UseCompatibleTextRendering = true;
      this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
      // 
      // LogMessagesViewer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(392, 240);
      this.ControlBox = false;
      this.Controls.Add(this.rtbMsgs);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Name = "LogMessagesViewer";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.ResizeBegin += new System.EventHandler(this.LogMessagesViewer_ResizeBegin);
      this.ResizeEnd += new System.EventHandler(this.LogMessagesViewer_ResizeEnd);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #region CustomProperties
    /// <summary>
    /// These per-type colors and fonts are read only by the switch in OnNewLogEntry. Until they are
    /// assigned, the colors are Color.Empty and the fonts are null.
    /// </summary>
    [Category("Appearance")]
    [Description("Foreground color of Info messages")]
    public System.Drawing.Color InfForeColor
    {
      get { return infForeClr; }
      set { infForeClr = value; }
    }
    private System.Drawing.Color infForeClr;

    [Category("Appearance")]
    [Description("Background color of Info messages")]
    public System.Drawing.Color InfBackColor
    {
      get { return infBackClr; }
      set { infBackClr = value; }
    }
    private System.Drawing.Color infBackClr;

    [Category("Appearance")]
    [Description("Foreground color of Title messages")]
    public System.Drawing.Color TitForeColor
    {
      get { return titForeClr; }
      set { titForeClr = value; }
    }
    private System.Drawing.Color titForeClr;

    [Category("Appearance")]
    [Description("Background color of Title messages")]
    public System.Drawing.Color TitBackColor
    {
      get { return titBackClr; }
      set { titBackClr = value; }
    }
    private System.Drawing.Color titBackClr;

    [Category("Appearance")]
    [Description("Foreground color of Warning messages")]
    public System.Drawing.Color WrnForeColor
    {
      get { return wrnForeClr; }
      set { wrnForeClr = value; }
    }
    private System.Drawing.Color wrnForeClr;

    [Category("Appearance")]
    [Description("Background color of Warning messages")]
    public System.Drawing.Color WrnBackColor
    {
      get { return wrnBackClr; }
      set { wrnBackClr = value; }
    }
    private System.Drawing.Color wrnBackClr;

    [Category("Appearance")]
    [Description("Foreground color of Error messages")]
    public System.Drawing.Color ErrForeColor
    {
      get { return errForeClr; }
      set { errForeClr = value; }
    }
    private System.Drawing.Color errForeClr;

    [Category("Appearance")]
    [Description("Background color of Error messages")]
    public System.Drawing.Color ErrBackColor
    {
      get { return errBackClr; }
      set { errBackClr = value; }
    }
    private System.Drawing.Color errBackClr;

    [Category("Appearance")]
    [Description("Font of Info messages")]
    public System.Drawing.Font InfFont
    {
      get { return infFont; }
      set { infFont = value; }
    }
    private System.Drawing.Font infFont;

    [Category("Appearance")]
    [Description("Font of Info messages")]
    public System.Drawing.Font TitFont
    {
      get { return titFont; }
      set { titFont = value; }
    }
    private System.Drawing.Font titFont;

    [Category("Appearance")]
    [Description("Font of Warning messages")]
    public System.Drawing.Font WrnFont
    {
      get { return wrnFont; }
      set { wrnFont = value; }
    }
    private System.Drawing.Font wrnFont;

    [Category("Appearance")]
    [Description("Font of Error messages")]
    public System.Drawing.Font ErrFont
    {
      get { return errFont; }
      set { errFont = value; }
    }
    private System.Drawing.Font errFont;
    #endregion

    #region Event Handling
    private Control anchorControl;
    
    [Category("Appearance")]
    [Description("Font of Error messages")]
    public Control AnchorControl
    {
      get
      {
        return anchorControl;
      }
      set
      {
        // The anchor must already sit on a form, because that form's VisibleChanged event is used
        // to hide this viewer.
        Form frm = value.FindForm();
        if (frm == null) throw new ArgumentException("Can't find control's parent form");
        // The old anchor's handlers are removed before switching, so hover and visibility events
        // from a previous anchor stop reaching this viewer.
        if (anchorControl != null)
        {
          anchorControl.MouseHover -= new System.EventHandler(this.Show);
          anchorControl.FindForm().VisibleChanged -= new System.EventHandler(this.Hide);
        }
        anchorControl = value;
        // Hovering shows the viewer, and any visibility change of the anchor's form, shown or
        // hidden, hides it.
        anchorControl.MouseHover += new System.EventHandler(this.Show);
        anchorControl.FindForm().VisibleChanged += new System.EventHandler(this.Hide);
      }
    }

    /// <summary>
    /// This is a Windows Forms timer, so its ticks run on the UI thread. It runs only between Show
    /// and Hide.
    /// </summary>
    private Timer tmr = new Timer();
    /// <summary>
    /// This field remembers whether the timer was running when a resize began, so ResizeEnd can
    /// restore that state.
    /// </summary>
    private bool tmr_state_on_resize;
    #endregion

    /// <summary>
    /// This string is passed to DateTime.ToString. If it is null or empty, the timestamp prefix is
    /// dropped even when ShowTimestamp is true.
    /// </summary>
    private string dtmFormat = "HH:mm:ss";
    [DefaultValue(typeof(string), "HH:mm:ss")]
    [Category("Behavior")]
    [Description("Date/Time format.")]
    public string TimestampFormat
    {
      get { return dtmFormat; }
      set { dtmFormat = value; }
    }

    private bool showTimestamp = true;
    [DefaultValue(typeof(bool), "true")]
    [Category("Behavior")]
    [Description("Show Timestamp")]
    public bool ShowTimestamp
    {
      get { return showTimestamp; }
      set { showTimestamp = value; }
    }

    private bool showFileName = true;
    [DefaultValue(typeof(bool), "true")]
    [Category("Behavior")]
    [Description("Show File name")]
    public bool ShowFileName
    {
      get { return showFileName; }
      set { showFileName = value; }
    }

    private bool showOperation = true;
    [DefaultValue(typeof(bool), "true")]
    [Category("Behavior")]
    [Description("Show operation")]
    public bool ShowOperation
    {
      get { return showOperation; }
      set { showOperation = value; }
    }

    private LogMessages msgs;

    public LogMessagesViewer()
    {
      InitializeComponent();
      this.Hide();

      // On each tick, CheckForHide decides whether the window should close.
      tmr.Interval = 500;
      tmr.Tick += new System.EventHandler(this.CheckForHide);
    }

    /// <summary>
    /// Init must run before Show, RefreshInfo or lblClear_Click, since all of them use msgs.
    /// Calling ClearAll with null arguments empties the text box and sets the counters label.
    /// </summary>
    internal void Init(LogMessages msgs)
    {
      this.msgs = msgs;
      msgs.ThreadSyncControl = this;
      msgs.NewLogEntry += this.OnNewLogEntry;
      msgs.ClearAll += this.ClearAll;
      this.ClearAll(null, null);
    }

    /// <summary>
    /// Example: with the defaults, Operation "Copy", FileName "a.txt" and Text "done", the box gets
    /// "14:05:09 Copy a.txt " in its own colors, followed by "done" and a newline in the type's
    /// style. outstr starts as null, and appending a string to null yields that string.
    /// </summary>
    void OnNewLogEntry(object sender, LogMessages.NewLogEntryEventArgs e)
    {
      string outstr = null;
      if (this.ShowTimestamp && !string.IsNullOrEmpty(this.TimestampFormat))
      {
        // An entry with no timestamp (DateTime.MinValue) is stamped with the current time.
        outstr += (e.Data.Timestamp == DateTime.MinValue ? DateTime.Now : e.Data.Timestamp).ToString(TimestampFormat) + ' ';
      }
      if (this.ShowOperation && !string.IsNullOrEmpty(e.Data.Operation))
      {
        outstr += e.Data.Operation + ' ';
      }
      if (this.ShowFileName && !string.IsNullOrEmpty(e.Data.FileName))
      {
        outstr += e.Data.FileName + ' ';
      }

      Color fgColor, bgColor;
      Font fnt;
      switch (e.Data.MsgType)
      {
        case LogEntryType.Info:
          fgColor = this.InfForeColor;
          bgColor = this.InfBackColor;
          fnt = this.InfFont;
          break;
        case LogEntryType.Title:
          fgColor = this.TitForeColor;
          bgColor = this.TitBackColor;
          fnt = this.TitFont;
          break;
        case LogEntryType.Warning:
          fgColor = this.WrnForeColor;
          bgColor = this.WrnBackColor;
          fnt = this.WrnFont;
          break;
        case LogEntryType.Error:
          fgColor = this.ErrForeColor;
          bgColor = this.ErrBackColor;
          fnt = this.ErrFont;
          break;
        default:
          // An unknown type throws before the text box is touched.
          throw new ArgumentException("Wrong messge type: " + e.Data.MsgType);
      }
      // preserve previous formatting if user has selected any text
      bool restoreFormatting = rtbMsgs.SelectionStart != rtbMsgs.TextLength || rtbMsgs.SelectionLength != 0;
      Color selFgColor = rtbMsgs.SelectionColor;
      Color selBgColor = rtbMsgs.SelectionBackColor;
      Font selFont = rtbMsgs.SelectionFont;
      int selStart = rtbMsgs.SelectionStart;
      int selLength = rtbMsgs.SelectionLength;
      // Collapsing the selection at the end makes the Selection* styles set below apply to the
      // appended text.
      rtbMsgs.SelectionStart = rtbMsgs.TextLength;
      rtbMsgs.SelectionLength = 0;

      if (!string.IsNullOrEmpty(outstr))
      {
        // The prefix always uses the box's own colors and font, whatever the entry type is.
        rtbMsgs.SelectionColor = rtbMsgs.ForeColor;
        rtbMsgs.SelectionBackColor = rtbMsgs.BackColor;
        rtbMsgs.SelectionFont = rtbMsgs.Font;
        rtbMsgs.AppendText(outstr);
      }

      rtbMsgs.SelectionColor = fgColor;
      rtbMsgs.SelectionBackColor = bgColor;
      // A type whose font is null keeps the current selection font.
      rtbMsgs.SelectionFont = fnt ?? rtbMsgs.SelectionFont;
      rtbMsgs.AppendText(e.Data.Text);
      rtbMsgs.AppendText("\n");

      // This step restores the user's selection. An empty color or null font, which RichTextBox
      // returns for mixed formatting, is left unapplied.
      if (restoreFormatting)
      {
        rtbMsgs.SelectionStart = selStart;
        rtbMsgs.SelectionLength = selLength;
        if (!selFgColor.IsEmpty)
          rtbMsgs.SelectionColor = selFgColor;
        if (!selBgColor.IsEmpty)
          rtbMsgs.SelectionBackColor = selBgColor;
        if (selFont != null)
          rtbMsgs.SelectionFont = selFont;
      }
      else
      {
        // Otherwise the caret stays at the end, so the next entry appends at the tail.
        rtbMsgs.SelectionStart = rtbMsgs.TextLength;
        rtbMsgs.SelectionLength = 0;
      }

      RefreshInfo();
    }

    #region Form Visibility Handling
    /// <summary>
    /// The window's Anchor property is used as the preferred side, defaulting to Top|Left. The code
    /// flips to the opposite side when there is no room. Example: the anchor is at screen X 500
    /// with width 40, and the window is 392 wide. Since 500 &gt; 392, Left becomes 500-392+20 =
    /// 128. At X 300 the window goes right instead, and Left becomes 300+20 = 320.
    /// </summary>
    void ComputeLocation()
    {
      AnchorStyles anc = this.Anchor;
      if (anc == AnchorStyles.None)
        anc = AnchorStyles.Top | AnchorStyles.Left;

      Form frm = AnchorControl.FindForm();

      Point anchorCtrlLocation = AnchorControl.Location;
      // Adding each parent's Location up to the form gives the anchor's position in the form's
      // client coordinates. PointToScreen then converts that point to screen coordinates.
      for (Control ctrl = AnchorControl.Parent; ctrl != frm; ctrl = ctrl.Parent)
        anchorCtrlLocation.Offset(ctrl.Location);
      if (frm != null)
        anchorCtrlLocation = frm.PointToScreen(anchorCtrlLocation);

      if ((anc & AnchorStyles.Left) == AnchorStyles.Left)
      {
        if (anchorCtrlLocation.X > this.Width)
        {
          this.Left = anchorCtrlLocation.X - this.Width + AnchorControl.Width / 2;
          anc &= ~AnchorStyles.Left;
        }
        else
          anc |= AnchorStyles.Right;
      }
      if ((anc & AnchorStyles.Top) == AnchorStyles.Top)
      {
        if (anchorCtrlLocation.Y > this.Height)
        {
          this.Top = anchorCtrlLocation.Y - this.Height + AnchorControl.Height / 2;
          anc &= ~AnchorStyles.Top;
        }
        else
          anc |= AnchorStyles.Bottom;

      }
      if ((anc & AnchorStyles.Right) == AnchorStyles.Right)
      {
        this.Left = anchorCtrlLocation.X + AnchorControl.Width / 2;
      }
      if ((anc & AnchorStyles.Bottom) == AnchorStyles.Bottom)
      {
        this.Top = anchorCtrlLocation.Y + AnchorControl.Height / 2;
      }
      // Fix existing position relative to display's working area
      Screen srn = Screen.FromControl(AnchorControl);
      if (this.Right > srn.WorkingArea.Right)
        this.Left -= this.Right - srn.WorkingArea.Right;
      if (this.Left < 0)
        this.Left = 0;
      if (this.Bottom > srn.WorkingArea.Bottom)
        this.Top -= this.Bottom - srn.WorkingArea.Bottom;
      if (this.Top < 0)
        this.Top = 0;
    }

    /// <summary>
    /// This adapter gives Show an event-handler signature so it can be hooked to the anchor's
    /// MouseHover.
    /// </summary>
    public void Show(object sender, EventArgs e)
    {
      this.Show();
    }
    /// <summary>
    /// Because this method hides Form.Show with new, calls made through a Form-typed reference skip
    /// this check and the timer. The window appears only when the source holds at least one
    /// message.
    /// </summary>
    public new void Show()
    {
      if (msgs.Count > 0)
      {
        ComputeLocation();
        base.Show();
        tmr.Start();
      }
    }

    /// <summary>
    /// The window stays open while the cursor is inside the anchor's screen rectangle grown by 16
    /// px, or inside this window grown by 8 px. Example: for an anchor at (100,200) sized 40x20,
    /// any cursor X from 84 to 156 with Y from 184 to 236 keeps it open.
    /// </summary>
    void CheckForHide(object sender, EventArgs e)
    {
      // check anchor
      Form frm = AnchorControl.FindForm();
      Point anchorCtrlLocation = AnchorControl.Location;
      for (Control ctrl = AnchorControl.Parent; ctrl != frm; ctrl = ctrl.Parent)
        anchorCtrlLocation.Offset(ctrl.Location);
      if (frm != null)
        anchorCtrlLocation = frm.PointToScreen(anchorCtrlLocation);

      // check that the mouse cursor is not inside the Surface
      Point anchorCtrlMouse = Control.MousePosition;
      Point selfMouse = this.Location;
      // Hysteresis for anchor's size (16px)
      if (anchorCtrlMouse.X >= anchorCtrlLocation.X - 16 && anchorCtrlMouse.X <= anchorCtrlLocation.X + AnchorControl.Width + 16
        && anchorCtrlMouse.Y >= anchorCtrlLocation.Y - 16 && anchorCtrlMouse.Y <= anchorCtrlLocation.Y + AnchorControl.Height + 16)
        return;
      // Hysteresis for message window's size (8px)
      if (anchorCtrlMouse.X >= selfMouse.X - 8 && anchorCtrlMouse.X <= selfMouse.X + this.Width + 8
        && anchorCtrlMouse.Y >= selfMouse.Y - 8 && anchorCtrlMouse.Y <= selfMouse.Y + this.Height + 8)
        return;

      Hide();
    }

    /// <summary>
    /// This adapter lets the anchor form's VisibleChanged event hide the viewer.
    /// </summary>
    public void Hide(object sender, EventArgs e)
    {
      this.Hide();
    }

    /// <summary>
    /// The timer is stopped first, so no tick runs against a hidden window. As with Show, calls
    /// made through a Form reference bypass this method.
    /// </summary>
    public new void Hide()
    {
      tmr.Stop();
      base.Hide();
    }
    #endregion

    #region Handling Control Input Events
    /// <summary>
    /// When the arguments set OnlyCounters, the text is kept and only the label is refreshed. Null
    /// or any other arguments clear the text and its undo buffer.
    /// </summary>
    public void ClearAll(object sender, EventArgs e)
    {
      LogMessages.ClearAllEventArgs args = e as LogMessages.ClearAllEventArgs;
      if (args == null || !args.OnlyCounters)
      {
        rtbMsgs.Clear();
        rtbMsgs.ClearUndo();
      }
      RefreshInfo();
    }

    public void RefreshInfo()
    {
      // The counts come from the source, so the label always matches msgs rather than the visible
      // text.
      lblInfo.Text = String.Format("{0} messages. {1} errors, {2} warnings", msgs.Count, msgs.Errors, msgs.Warnings);
    }

    /// <summary>
    /// Hiding only stops the timer, and the next hover over the anchor shows the window again.
    /// </summary>
    private void lblClose_Click(object sender, EventArgs e)
    {
      this.Hide();
    }

    /// <summary>
    /// The timer is paused while the user resizes the window, so CheckForHide cannot close it in
    /// the middle of a drag.
    /// </summary>
    private void LogMessagesViewer_ResizeBegin(object sender, EventArgs e)
    {
      tmr_state_on_resize = tmr.Enabled;
      tmr.Stop();
    }

    private void LogMessagesViewer_ResizeEnd(object sender, EventArgs e)
    {
      tmr.Enabled = tmr_state_on_resize;
    }


    /// <summary>
    /// Only the source is cleared here. The text box changes through the source's ClearAll event,
    /// which the ClearAll method handles.
    /// </summary>
    private void lblClear_Click(object sender, EventArgs e)
    {
      msgs.Clear(false);
    }

    #endregion

  }
}
