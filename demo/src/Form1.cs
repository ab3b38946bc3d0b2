/*
 * Drives one OPOS line display control through its life cycle from a single form, logging each
 * call's return value to a list box. The Open button opens the device by the name typed in Text1,
 * claims it, enables it, and logs its capabilities. The Check Health button sends brightness,
 * DirectIO, clear, health-check and text calls. The Close and Exit buttons release and close the
 * device. The statistics button passes the names in txtRetrieveSt to RetrieveStatistics, writes
 * the returned text to demo.xml beside the program and then shows the RetrieveStBrowser form.
 * Nothing enforces the order of these steps; the user's button order sets it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace demo
{
	/// <summary>
	/// Every handler reaches the device only through Caldanex_LD1, so all device state is the
	/// control's own state.
	/// </summary>
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal class Form1 : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// ActiveX controls such as the OPOS control need a single-threaded apartment, so Main must
		/// keep this attribute.
		/// </summary>
		[System.STAThread()]
		public static void Main()
		{
			Application.Run(My.MyProject.Forms.Form1);
		}
		
		/// <summary>
		/// Each handler sets ob to Caldanex_LD1 before using it, so it only ever refers to the
		/// form's one control.
		/// </summary>
		AxOposLineDisplay_CCO.AxOPOSLineDisplay ob = null;
		/// <summary>
		/// Passed by reference as the numeric argument of every DirectIO call in Command1_Click, so
		/// the device may change it between calls.
		/// </summary>
		int aa;
		/// <summary>
		/// Passed by reference as the string argument of the same DirectIO calls; like aa it is
		/// reset only once per click, not between calls.
		/// </summary>
		string bb;
		
		
		public Form1() : base()
		{
			// Load runs after the constructor finishes, so wiring it before InitializeComponent
			// still lets Form1_Load see the created text box.
			this.Load += Form1_Load;
			InitializeComponent();
		}
		
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}

		public virtual System.Windows.Forms.TextBox Text1
		{
			get
			{
				return this._Text1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Text1 = value;
			}
		}

		public virtual System.Windows.Forms.ListBox List1
		{
			get
			{
				return this._List1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._List1 = value;
			}
		}

		public virtual System.Windows.Forms.Button cmdRetrieveSt
		{
			get
			{
				return this._cmdRetrieveSt;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Unhooking from the old button before storing the new one keeps a replaced button
				// from still firing cmdRetrieveSt_Click; the other button properties use the same
				// pattern.
				if (this._cmdRetrieveSt != null)
				{
					this._cmdRetrieveSt.Click -= this.cmdRetrieveSt_Click;
				}
				this._cmdRetrieveSt = value;
				if (this._cmdRetrieveSt != null)
				{
					this._cmdRetrieveSt.Click += this.cmdRetrieveSt_Click;
				}
			}
		}
		
		public virtual System.Windows.Forms.TextBox txtRetrieveSt
		{
			get
			{
				return this._txtRetrieveSt;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtRetrieveSt = value;
			}
		}

		public virtual System.Windows.Forms.GroupBox Frame5
		{
			get
			{
				return this._Frame5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Frame5 = value;
			}
		}

		public virtual System.Windows.Forms.Button Command4
		{
			get
			{
				return this._Command4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._Command4 != null)
				{
					this._Command4.Click -= this.Command4_Click;
				}
				this._Command4 = value;
				if (this._Command4 != null)
				{
					this._Command4.Click += this.Command4_Click;
				}
			}
		}
		
		public virtual System.Windows.Forms.Button Command3
		{
			get
			{
				return this._Command3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._Command3 != null)
				{
					this._Command3.Click -= this.Command3_Click;
				}
				this._Command3 = value;
				if (this._Command3 != null)
				{
					this._Command3.Click += this.Command3_Click;
				}
			}
		}
		
		public virtual System.Windows.Forms.Button Command2
		{
			get
			{
				return this._Command2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._Command2 != null)
				{
					this._Command2.Click -= this.Command2_Click;
				}
				this._Command2 = value;
				if (this._Command2 != null)
				{
					this._Command2.Click += this.Command2_Click;
				}
			}
		}
		
		public virtual System.Windows.Forms.Button Command1
		{
			get
			{
				return this._Command1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._Command1 != null)
				{
					this._Command1.Click -= this.Command1_Click;
				}
				this._Command1 = value;
				if (this._Command1 != null)
				{
					this._Command1.Click += this.Command1_Click;
				}
			}
		}
		
		public virtual AxOposLineDisplay_CCO.AxOPOSLineDisplay Caldanex_LD1
		{
			get
			{
				return this._Caldanex_LD1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same swap pattern for the device control, so StatusUpdateEvent stays bound to
				// whichever control the property currently holds.
				if (this._Caldanex_LD1 != null)
				{
					this._Caldanex_LD1.StatusUpdateEvent -= this.Caldanex_LD1_StatusUpdateEvent;
				}
				this._Caldanex_LD1 = value;
				if (this._Caldanex_LD1 != null)
				{
					this._Caldanex_LD1.StatusUpdateEvent += this.Caldanex_LD1_StatusUpdateEvent;
				}
			}
		}
		
		public virtual System.Windows.Forms.Label Label1
		{
			get
			{
				return this._Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label1 = value;
			}
		}
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTip1;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.Text1 = new System.Windows.Forms.TextBox();
			this.List1 = new System.Windows.Forms.ListBox();
			this.Frame5 = new System.Windows.Forms.GroupBox();
			this.cmdRetrieveSt = new System.Windows.Forms.Button();
			this.txtRetrieveSt = new System.Windows.Forms.TextBox();
			this.Command4 = new System.Windows.Forms.Button();
			this.Command3 = new System.Windows.Forms.Button();
			this.Command2 = new System.Windows.Forms.Button();
			this.Command1 = new System.Windows.Forms.Button();
			this.Caldanex_LD1 = new AxOposLineDisplay_CCO.AxOPOSLineDisplay();
			this.Label1 = new System.Windows.Forms.Label();
			this.Frame5.SuspendLayout();
			this.SuspendLayout();
			this.ToolTip1.Active = true;
			((System.ComponentModel.ISupportInitialize) this.Caldanex_LD1).BeginInit();
			this.Text = "Caldanex Line Display OPOS Control Demo";
			this.ClientSize = new System.Drawing.Size(480, 449);
			this.Location = new System.Drawing.Point(4, 24);
			this.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.ControlBox = true;
			this.Enabled = true;
			this.KeyPreview = false;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = true;
			this.HelpButton = false;
			this.WindowState = System.Windows.Forms.FormWindowState.Normal;
			this.Name = "Form1";
			this.Text1.AutoSize = false;
			this.Text1.Size = new System.Drawing.Size(105, 25);
			this.Text1.Location = new System.Drawing.Point(208, 8);
			this.Text1.TabIndex = 8;
			this.Text1.Text = "LD Demo";
			this.Text1.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.Text1.AcceptsReturn = true;
			this.Text1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.Text1.BackColor = System.Drawing.SystemColors.Window;
			this.Text1.CausesValidation = true;
			this.Text1.Enabled = true;
			this.Text1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Text1.HideSelection = true;
			this.Text1.ReadOnly = false;
			this.Text1.MaxLength = 0;
			this.Text1.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.Text1.Multiline = false;
			this.Text1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Text1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Text1.TabStop = true;
			this.Text1.Visible = true;
			this.Text1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Text1.Name = "Text1";
			this.List1.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.List1.Size = new System.Drawing.Size(321, 263);
			this.List1.Location = new System.Drawing.Point(24, 48);
			this.List1.TabIndex = 7;
			this.List1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.List1.BackColor = System.Drawing.SystemColors.Window;
			this.List1.CausesValidation = true;
			this.List1.Enabled = true;
			this.List1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.List1.IntegralHeight = true;
			this.List1.Cursor = System.Windows.Forms.Cursors.Default;
			this.List1.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.List1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.List1.Sorted = false;
			this.List1.TabStop = true;
			this.List1.Visible = true;
			this.List1.MultiColumn = false;
			this.List1.Name = "List1";
			this.Frame5.Text = "Device Statistics";
			this.Frame5.Size = new System.Drawing.Size(456, 120);
			this.Frame5.Location = new System.Drawing.Point(8, 320);
			this.Frame5.TabIndex = 4;
			this.Frame5.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.Frame5.BackColor = System.Drawing.SystemColors.Control;
			this.Frame5.Enabled = true;
			this.Frame5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame5.Visible = true;
			this.Frame5.Name = "Frame5";
			this.cmdRetrieveSt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cmdRetrieveSt.Text = "Retrieve Statistics";
			this.cmdRetrieveSt.Size = new System.Drawing.Size(113, 29);
			this.cmdRetrieveSt.Location = new System.Drawing.Point(8, 88);
			this.cmdRetrieveSt.TabIndex = 6;
			this.cmdRetrieveSt.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.cmdRetrieveSt.BackColor = System.Drawing.SystemColors.Control;
			this.cmdRetrieveSt.CausesValidation = true;
			this.cmdRetrieveSt.Enabled = true;
			this.cmdRetrieveSt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdRetrieveSt.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdRetrieveSt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdRetrieveSt.TabStop = true;
			this.cmdRetrieveSt.Name = "cmdRetrieveSt";
			this.txtRetrieveSt.AutoSize = false;
			this.txtRetrieveSt.Size = new System.Drawing.Size(425, 59);
			this.txtRetrieveSt.Location = new System.Drawing.Point(16, 24);
			this.txtRetrieveSt.Multiline = true;
			this.txtRetrieveSt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRetrieveSt.TabIndex = 5;
			this.txtRetrieveSt.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.txtRetrieveSt.AcceptsReturn = true;
			this.txtRetrieveSt.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtRetrieveSt.BackColor = System.Drawing.SystemColors.Window;
			this.txtRetrieveSt.CausesValidation = true;
			this.txtRetrieveSt.Enabled = true;
			this.txtRetrieveSt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtRetrieveSt.HideSelection = true;
			this.txtRetrieveSt.ReadOnly = false;
			this.txtRetrieveSt.MaxLength = 0;
			this.txtRetrieveSt.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtRetrieveSt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtRetrieveSt.TabStop = true;
			this.txtRetrieveSt.Visible = true;
			this.txtRetrieveSt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtRetrieveSt.Name = "txtRetrieveSt";
			this.Command4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Command4.Text = "Close";
			this.Command4.Size = new System.Drawing.Size(81, 33);
			this.Command4.Location = new System.Drawing.Point(376, 144);
			this.Command4.TabIndex = 3;
			this.Command4.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.Command4.BackColor = System.Drawing.SystemColors.Control;
			this.Command4.CausesValidation = true;
			this.Command4.Enabled = true;
			this.Command4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Command4.Cursor = System.Windows.Forms.Cursors.Default;
			this.Command4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Command4.TabStop = true;
			this.Command4.Name = "Command4";
			this.Command3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Command3.Text = "Open";
			this.Command3.Size = new System.Drawing.Size(81, 33);
			this.Command3.Location = new System.Drawing.Point(376, 48);
			this.Command3.TabIndex = 2;
			this.Command3.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.Command3.BackColor = System.Drawing.SystemColors.Control;
			this.Command3.CausesValidation = true;
			this.Command3.Enabled = true;
			this.Command3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Command3.Cursor = System.Windows.Forms.Cursors.Default;
			this.Command3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Command3.TabStop = true;
			this.Command3.Name = "Command3";
			this.Command2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Command2.Text = "Exit";
			this.Command2.Size = new System.Drawing.Size(81, 33);
			this.Command2.Location = new System.Drawing.Point(376, 192);
			this.Command2.TabIndex = 1;
			this.Command2.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.Command2.BackColor = System.Drawing.SystemColors.Control;
			this.Command2.CausesValidation = true;
			this.Command2.Enabled = true;
			this.Command2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Command2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Command2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Command2.TabStop = true;
			this.Command2.Name = "Command2";
			this.Command1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Command1.Text = "Check Health";
			this.AcceptButton = this.Command1;
			this.Command1.Size = new System.Drawing.Size(81, 33);
			this.Command1.Location = new System.Drawing.Point(376, 96);
			this.Command1.TabIndex = 0;
			this.Command1.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.Command1.BackColor = System.Drawing.SystemColors.Control;
			this.Command1.CausesValidation = true;
			this.Command1.Enabled = true;
			this.Command1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Command1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Command1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Command1.TabStop = true;
			this.Command1.Name = "Command1";
			this.Caldanex_LD1.OcxState = ((System.Windows.Forms.AxHost.State) (resources.GetObject("Caldanex_LD1.OcxState")));
			this.Caldanex_LD1.Location = new System.Drawing.Point(400, 256);
			this.Caldanex_LD1.Name = "Caldanex_LD1";
			this.Label1.Text = "Line Display Device Name:";
			this.Label1.Size = new System.Drawing.Size(161, 17);
			this.Label1.Location = new System.Drawing.Point(48, 16);
			this.Label1.TabIndex = 9;
			this.Label1.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.Label1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Enabled = true;
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.UseMnemonic = true;
			this.Label1.Visible = true;
			this.Label1.AutoSize = false;
			this.Label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Label1.Name = "Label1";
			this.Controls.Add(this.Text1);
			this.Controls.Add(this.List1);
			this.Controls.Add(this.Frame5);
			this.Controls.Add(this.Command4);
			this.Controls.Add(this.Command3);
			this.Controls.Add(this.Command2);
			this.Controls.Add(this.Command1);
			this.Controls.Add(this.Caldanex_LD1);
			this.Controls.Add(this.Label1);
			this.Frame5.Controls.Add(this.cmdRetrieveSt);
			this.Frame5.Controls.Add(this.txtRetrieveSt);
			((System.ComponentModel.ISupportInitialize) this.Caldanex_LD1).EndInit();
			this.Frame5.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void cmdRetrieveSt_Click(object eventSender, System.EventArgs eventArgs)
		{
			string StatisticsBuffer, ErrorMsg;
			string xmlFileName;
			
			// RetrieveStatistics takes this by reference: it goes in as the comma-separated
			// statistic names from the text box and comes back holding the device's XML report.
			StatisticsBuffer = txtRetrieveSt.Text;
			
			ErrorMsg = "";
			xmlFileName = "";
			
			Caldanex_LD1.RetrieveStatistics(ref StatisticsBuffer);
			// Any nonzero ResultCode counts as failure; the method then returns before touching
			// the file, so an earlier demo.xml is left as it was.
			if (Caldanex_LD1.ResultCode != 0)
			{
				ErrorMsg = "RetrieveStatistics method error." + "\r\n" + "\r\n";
				ErrorMsg = ErrorMsg + "ResultCode = " + Caldanex_LD1.ResultCode + "\r\n";
				ErrorMsg = ErrorMsg + "ResultCodeExtended = " + Caldanex_LD1.ResultCodeExtended;
				Interaction.MsgBox(ErrorMsg, MsgBoxStyle.Exclamation, "CashDrawer");
				return;
			}
			
			// use in this sample, in order to shorten the program.
			xmlFileName = My.MyProject.Application.Info.DirectoryPath + "\\demo.xml";
			// for release,delete the previous vision of xml file
			ErrorMsg = FileSystem.Dir(xmlFileName, FileAttribute.Normal);
			
			// Dir returns the matched file name only when the file exists, so Kill runs only on a
			// present file.
			if ((ErrorMsg.CompareTo("")) != 0)
			{
				// Binary mode does not truncate an existing file, so without this delete a shorter
				// report would leave old bytes at the end.
				FileSystem.Kill(xmlFileName);
			}
			
			// open xml file, save to file
			FileSystem.FileOpen(1, xmlFileName, OpenMode.Binary, OpenAccess.Write);
			
			// File number 1 is used for the open, put and close, so it must not already be open
			// elsewhere in the program.
			FileSystem.FilePut(1, StatisticsBuffer);
			
			FileSystem.FileClose(1);
			// The browser form is shown only after FileClose, so the file is complete on disk when
			// it opens.
			My.MyProject.Forms.RetrieveStBrowser.Show();
		}

		private void Command3_Click(object eventSender, System.EventArgs eventArgs)
		{
			ob = Caldanex_LD1;
			// Text1 supplies the device name (initially "LD Demo"); Conversion.Str turns each
			// numeric result into text with a leading space for non-negative values.
			List1.Items.Add("ob.Open() " + Conversion.Str(Caldanex_LD1.Open(Text1.Text)));
			System.Windows.Forms.Application.DoEvents();
			// The 300 argument is the claim timeout in milliseconds; DoEvents between the blocking
			// calls lets the list repaint after each step.
			List1.Items.Add("ob.Claim() " + Conversion.Str(Caldanex_LD1.ClaimDevice(300)));
			System.Windows.Forms.Application.DoEvents();
			List1.Items.Add("Claimed " + Conversion.Str(ob.Claimed));
			// Enabling is attempted after the claim, as OPOS requires for exclusive-use devices;
			// if the claim failed, the logged DeviceEnabled value shows whether it took effect.
			ob.DeviceEnabled = true;
			
			List1.Items.Add("DeviceEnabled " + Conversion.Str(ob.DeviceEnabled));
			List1.Items.Add("CapCharacterSet " + Conversion.Str(ob.CapCharacterSet));
			List1.Items.Add("CapBlinkRate " + Conversion.Str(ob.CapBlinkRate));
			List1.Items.Add("CapCursorType " + Conversion.Str(ob.CapCursorType));
			List1.Items.Add("CapBrightness " + Conversion.Str(ob.CapBrightness));
			List1.Items.Add("OpenResult " + Conversion.Str(ob.OpenResult));
			
			List1.Items.Add("BlinkRate " + Conversion.Str(ob.BlinkRate));
			List1.Items.Add("CursorType " + Conversion.Str(ob.CursorType));
			List1.Items.Add("GlyphList " + ob.CustomGlyphList);
			List1.Items.Add("GlyphHeight " + Conversion.Str(ob.GlyphHeight));
			List1.Items.Add("ResultCode " + Conversion.Str(ob.ResultCode));
			List1.Items.Add("cslist " + ob.CharacterSetList);
			List1.Items.Add("CharacterSet " + Conversion.Str(ob.CharacterSet));
			// The statistics button works only when the device reports CapStatisticsReporting.
			cmdRetrieveSt.Enabled = Caldanex_LD1.CapStatisticsReporting;
			// Selecting the last item scrolls the list so the newest entry is visible.
			List1.SelectedIndex = List1.Items.Count - 1;
			System.Windows.Forms.Application.DoEvents();
			
		}

		private void Command1_Click(object eventSender, System.EventArgs eventArgs)
		{
			ob = Caldanex_LD1;
			// Resetting these here gives every click the same DirectIO inputs; within the sequence
			// each later call receives whatever the previous call wrote back.
			aa = 0;
			bb = "no use";
			
			ob.DeviceBrightness = 70;
			
			System.Windows.Forms.Application.DoEvents();
			// 6976, 7938, 8020 and 8021 are device-specific DirectIO command codes; only their
			// return values are logged.
			List1.Items.Add("ob.Init()" + Conversion.Str(ob.DirectIO(6976, ref aa, ref bb))); // 初始化
			
			System.Windows.Forms.Application.DoEvents();
			List1.Items.Add("ob.ClearText()" + Conversion.Str(ob.ClearText())); // 清除文本
			
			System.Windows.Forms.Application.DoEvents();
			List1.Items.Add("ob.checkhealth()" + Conversion.Str(ob.CheckHealth(2))); // health
			
			System.Windows.Forms.Application.DoEvents();
			List1.Items.Add("ob.VSMode()" + Conversion.Str(ob.DirectIO(7938, ref aa, ref bb)));
			
			System.Windows.Forms.Application.DoEvents();
			List1.Items.Add("ob.SetCounter()" + Conversion.Str(ob.DirectIO(8020, ref aa, ref bb)));
			
			System.Windows.Forms.Application.DoEvents();
			List1.Items.Add("ob.DispCounter()" + Conversion.Str(ob.DirectIO(8021, ref aa, ref bb)));
			
			System.Windows.Forms.Application.DoEvents();
			// Writes the sample text at row 1, column 0, with attribute 0.
			List1.Items.Add("ob.DisplayTextAt()" + Conversion.Str(ob.DisplayTextAt(1, 0, "Caldanex OPOS Demo ", 0)));
			
			System.Windows.Forms.Application.DoEvents();
			List1.SelectedIndex = List1.Items.Count - 1;
		}

		private void Command4_Click(object eventSender, System.EventArgs eventArgs)
		{
			ob = Caldanex_LD1; // 释放和关闭设备
			// ReleaseDevice runs before Close so the claim from Command3_Click ends before the
			// device is closed; each result is logged even if the device was never opened.
			List1.Items.Add("ob.Release()" + Conversion.Str(ob.ReleaseDevice()));
			List1.Items.Add("ob.Close()" + Conversion.Str(ob.Close()));
			List1.SelectedIndex = List1.Items.Count - 1;
			// The blank entry separates this session's log from the next Open.
			List1.Items.Add("");
			
		}

		private void Command2_Click(object eventSender, System.EventArgs eventArgs)
		{
			//退出
			Command4_Click(this.Command4, new System.EventArgs());
			
			// EndApp stops the program at once, so the release and close above must finish before
			// it runs.
			Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
			
		}
		
		private void Form1_Load(object eventSender, System.EventArgs eventArgs)
		{
			// The statistic names a user can edit before retrieving; this exact text is what
			// cmdRetrieveSt_Click sends to the device.
			txtRetrieveSt.Text = "UnifiedPOSVersion,DeviceCategory,ManufacturerName,ModelName,SerialNumber,ManufacturerDate,MechanicalRevision,FirmwareRevision,Interface,InstallationDate,HoursPoweredCount,CommunicationErrorCount,OnlineTransitionCount";
		}
		
		private void Caldanex_LD1_StatusUpdateEvent(object eventSender, AxOposLineDisplay_CCO._IOPOSLineDisplayEvents_StatusUpdateEventEvent eventArgs)
		{
			// Status updates arrive whenever the control raises them, so they interleave with the
			// button logs in arrival order.
			List1.Items.Add("SU-->" + Conversion.Str(eventArgs.data));
			List1.SelectedIndex = List1.Items.Count - 1;
		}

		private System.Windows.Forms.TextBox _Text1;

		private System.Windows.Forms.ListBox _List1;

		private System.Windows.Forms.Button _cmdRetrieveSt;

		private System.Windows.Forms.TextBox _txtRetrieveSt;

		private System.Windows.Forms.GroupBox _Frame5;

		private System.Windows.Forms.Button _Command4;

		private System.Windows.Forms.Button _Command3;

		private System.Windows.Forms.Button _Command2;

		private System.Windows.Forms.Button _Command1;

		private AxOposLineDisplay_CCO.AxOPOSLineDisplay _Caldanex_LD1;

		private System.Windows.Forms.Label _Label1;
	}
}
