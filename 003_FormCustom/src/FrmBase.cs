/*
 * Gives every derived screen three shared behaviours. F1 opens a topic in a compiled help file.
 * Edit controls turn yellow while focused. Any change to a control's text or check state sets a
 * changed flag and adds an asterisk to the window title. F1 works from any child control because
 * KeyPreview sends keys to the form first. On load, the form walks its whole control tree once to
 * attach the change and focus handlers, after the Load event has run.
 */
using System;
using System.Windows.Forms;
using PacketParser;
using PacketParser.Attendance.Access;
using PacketParser.Entities;

namespace FormCustom
{
	public class FrmBase : Form
	{
		/// <summary>
		/// Relative path, so File.Exists and Help.ShowHelp look for it in the process's current
		/// working directory.
		/// </summary>
		private const string helpfile = "helpHozor.chm";
		/// <summary>
		/// Only the value "Main" enables the per-screen topic lookup in ShowHelp. Any other value
		/// opens the help file with an empty topic string.
		/// </summary>
		public string HelpState { get; set; } = "Main";
		/// <summary>
		/// Set to true on the first change after load. Nothing in this class ever clears it.
		/// </summary>
		protected bool IsFormContentsChanged;
		/// <summary>
		/// When true, changes still set IsFormContentsChanged, but the title is left without the
		/// asterisk.
		/// </summary>
		protected bool NoCheckFormContentsChanged = false;

		public FrmBase() => InitializeComponent();

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// This is reached even when a child control has focus, because KeyPreview is set in
			// InitializeComponent. Handled stops F1 from also reaching that control.
			if (e.KeyCode == System.Windows.Forms.Keys.F1)
			{
				ShowHelp(this, HelpState);
				e.Handled = true;
			}
			else
			{
				base.OnKeyDown(e);
			}
		}

		/// <summary>
		/// Picks the help topic from the sender's Name and not its Text, so the asterisk added to
		/// the title never changes the lookup. Several screen names share one topic, for example
		/// "FRMUsers" and "FRMUserMain" both give "UsersMain".
		/// </summary>
		public void ShowHelp(System.Windows.Forms.Control sender, string pState)
		{
			try
			{
				string HelpNavigatorString = "";
				// With no help file present, F1 does nothing at all.
				if (!System.IO.File.Exists(helpfile))
					return;

				string FrmName = sender.Name;
				// Names with no matching case leave HelpNavigatorString empty, and the file is
				// still opened.
				if (pState == "Main")
					switch (FrmName)
					{
						case "FRMUserMain":
						case "FRMUsers":
							// Each case passes the access-level object for its area with a key
							// string. The Text of the returned value becomes the topic.
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Users>(AccessLevelClass.Instance.Users, "UsersMain").Text;
							break;
						case "FRMDeviceMain":
						case "FRMDevice":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Device>(AccessLevelClass.Instance.Device, "DeviceMain").Text;
							break;
						case "FRMCompanyMain":
						case "FRMCompany":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Company>(AccessLevelClass.Instance.Company, "CompanyMain").Text;
							break;
						case "FRMHolidayMain":
						case "FRMHoliday":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Vacation>(AccessLevelClass.Instance.Vacation, "VacationHolidays").Text;
							break;
						case "FRMShiftMain":
						case "FRMCrtShift1":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Shift>(AccessLevelClass.Instance.Shift, "ShiftMain").Text;
							break;
						case "FRMCrtShiftNormal":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Shift>(AccessLevelClass.Instance.Shift, "ShiftNormal").Text;
							break;
						case "FRMCrtShiftShenavar":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Shift>(AccessLevelClass.Instance.Shift, "ShiftShenavar").Text;
							break;
						case "FRMCrtShiftCircle1":
						case "FrmCreateShift":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Shift>(AccessLevelClass.Instance.Shift, "ShiftCircle").Text;
							break;
						case "FRMCrtShiftCircle2":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Shift>(AccessLevelClass.Instance.Shift, "ShiftCirclePage2").Text;
							break;
						case "FRMShift":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Shift>(AccessLevelClass.Instance.Shift, "ShiftUpdate").Text;
							break;
						case "FrmShiftProgrammable":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Shift>(AccessLevelClass.Instance.Shift, "ShiftProgrammable").Text;
							break;
						case "DefMorakhasiTypeMain":
						case "DefMorakhasiType":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Vacation>(AccessLevelClass.Instance.Vacation, "VacationDefine").Text;
							break;
						case "FRMSelectPersonel":
						case "FRMPersonel":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Personnel>(AccessLevelClass.Instance.Personnel, "PersonnelMain").Text;
							break;
						case "FRMHardwareCode":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Personnel>(AccessLevelClass.Instance.Personnel, "PersonnelHardWareCodeCust").Text;
							break;
						case "FrmHesabList":
						case "FrmHesab":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<CodeingHesab>(AccessLevelClass.Instance.CodeingHesab, "CodeingHesabMain").Text;
							break;
						case "FrmGharardadList":
						case "FRMGharardad":
						case "FRMGharardadDet":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Gharardad>(AccessLevelClass.Instance.Gharardad, "GharardadMain").Text;
							break;
						case "FrmBaseYearsSalaryList":
						case "FrmBaseYearsSalary":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<BaseYearsSalary>(AccessLevelClass.Instance.BaseYearsSalary, "BaseYearsSalaryMain").Text;
							break;
						case "RPTTaradod_Full":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Taradod>(AccessLevelClass.Instance.Taradod, "TaradodMain").Text;
							break;
						case "FRMATT_TaradodDet":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Taradod>(AccessLevelClass.Instance.Taradod, "TaradodEditManagement").Text;
							break;
						case "FrmGetDecision":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Taradod>(AccessLevelClass.Instance.Taradod, "TaradodChangeTypeTaradod").Text;
							break;
						case "RPTTaradod_Full_All":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Taradod>(AccessLevelClass.Instance.Taradod, "TaradodReportTaradodPersonnelOnADay").Text;
							break;
						case "RPTManage":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Taradod>(AccessLevelClass.Instance.Taradod, "TaradodReportAmarPersonnel").Text;
							break;
						case "FRMMorakhasiDailyMain":
						case "FRMMorakhasiDaily":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Vacation>(AccessLevelClass.Instance.Vacation, "VacationMain").Text;
							break;
						case "FrmTypeTaradodList":
						case "FrmTypeTaradod":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Taradod>(AccessLevelClass.Instance.Taradod, "TaradodDefine").Text;
							break;
						case "FrmReportMorakhasi":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Vacation>(AccessLevelClass.Instance.Vacation, "VacationReport").Text;
							break;


						case "FrmFishHoghogh":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<BillPrice>(AccessLevelClass.Instance.BillPrice, "BillPriceMain").Text;
							break;
						case "FrmFishList":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<BillPrice>(AccessLevelClass.Instance.BillPrice, "BillPriceReport").Text;
							break;

						case "FRMSanadMain":
						case "FrmSanad":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Accounting>(AccessLevelClass.Instance.Accounting, "AccountingMain").Text;
							break;
						case "FRMRPTGenMain":
						case "FRMRPTGen":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Reports>(AccessLevelClass.Instance.Reports, "ReportsGozareshSazPoya").Text;
							break;
						case "FrmLogUserList":
						case "FrmLogUser":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Users>(AccessLevelClass.Instance.Users, "UsersReportLogs").Text;
							break;
						case "FrmRecieveData":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<Taradod>(AccessLevelClass.Instance.Taradod, "TaradodReciveDataOffLine").Text;
							break;
						case "FRMSetPass":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<SoftwareSetting>(AccessLevelClass.Instance.SoftwareSetting, "ChangePassword").Text;
							break;
						case "FRMSetting":
							HelpNavigatorString = Utilities.GetExtentionHelpURLAttr<SoftwareSetting>(AccessLevelClass.Instance.SoftwareSetting, "SoftwareSettingMain").Text;
							break;
					}

				// HelpNavigator.Topic treats the string as a topic path inside the help file.
				Help.ShowHelp(sender, helpfile, HelpNavigator.Topic,
						HelpNavigatorString);
			}
			catch (Exception error)
			{
				// Any failure in the lookup or the viewer is logged under "ShowHelp" and not
				// rethrown, so F1 never crashes the screen.
				WebErrorLog.ErrorLogInstance.StartLog(error, "", "ShowHelp");
			}
		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Runs after base.OnLoad has raised Load. Values that derived forms fill in during
			// Load are set before the handlers exist, so they do not mark the form changed.
			AddControlChanged(Controls);
		}

		/// <summary>
		/// Recurses into every nested container, so controls inside panels and group boxes are
		/// covered. Calling it twice on the same controls attaches every handler twice.
		/// </summary>
		protected void AddControlChanged(System.Windows.Forms.Control.ControlCollection pobj)
		{
			foreach (System.Windows.Forms.Control c in pobj)
			{
				// Every control, labels included, gets a change handler. Check boxes use
				// CheckedChanged because ticking one does not change its Text. Radio buttons do too.
				if (c is CheckBox cb)
					cb.CheckedChanged += new EventHandler(c_ControlChanged);
				else if (c is RadioButton rb)
					rb.CheckedChanged += new EventHandler(c_ControlChanged);
				else
					c.TextChanged += new EventHandler(c_ControlChanged);

				System.Type tp = c.GetType();
				// The type must match exactly, so subclasses of these types get change tracking
				// but no focus highlight.
				if (tp == typeof(TextBox) ||
						tp == typeof(DevComponents.DotNetBar.Controls.TextBoxX) ||
						tp == typeof(ComboBox) ||
						tp == typeof(DevComponents.DotNetBar.Controls.ComboBoxEx) ||
						tp == typeof(NumericUpDown) ||
						tp == typeof(DevComponents.DotNetBar.Controls.MaskedTextBoxAdv) ||
						tp == typeof(System.Windows.Forms.CheckBox) ||
						tp == typeof(CurrencyTextBox.CurrencyTextBox) ||
						tp == typeof(CurrencyTextBox.FarsiDate))
				{
					c.Leave += new EventHandler(c_OnLeave);
					c.Enter += new EventHandler(c_OnEnter);
				}
				// Recursion happens after the control's own handlers are attached, depth-first
				// through the tree.
				AddControlChanged(c.Controls);
			}
		}

		private void c_OnEnter(object sender, EventArgs e)
		{
			System.Windows.Forms.Control obj = (System.Windows.Forms.Control)sender;
			obj.BackColor = System.Drawing.Color.Yellow;
		}
		/// <summary>
		/// Always resets to white, whatever background the control had before it got focus.
		/// </summary>
		private void c_OnLeave(object sender, EventArgs e)
		{
			System.Windows.Forms.Control obj = (System.Windows.Forms.Control)sender;
			obj.BackColor = System.Drawing.Color.White;
		}

		/// <summary>
		/// Shared by every hooked control, so one edit anywhere marks the whole form.
		/// </summary>
		private void c_ControlChanged(object sender, EventArgs e)
		{
			IsFormContentsChanged = true;
			if (!NoCheckFormContentsChanged)
				if (!this.Text.EndsWith("*"))
					this.Text = this.Text + "*";
		}

		private void FrmBase_Load(object sender, EventArgs e)
		{

		}

		protected override void Dispose(bool disposing)
		{
			// components stays null unless designer code creates it, so the check avoids a null
			// call.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FrmBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 561);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.KeyPreview = true;
			this.Name = "FrmBase";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Text = "FrmBase";
			this.Load += new EventHandler(this.FrmBase_Load);
			this.ResumeLayout(false);
		}
	}
}
