/*
 * Shows a fixed-size calculator dialog that only closes, with no value passed back. The
 * calculator's close button, Escape and Enter all set DialogResult.Cancel, so the caller always
 * sees Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PacketParser.Entities;
using SmartAssembly.Attributes;

namespace FormCustom
{
	[Serializable]
	[DoNotPruneType]
	public class FrmCalc : Form
	{
		public FrmCalc()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception error)
			{
				WebErrorLog.ErrorLogInstance.StartLog(error, "", ".ctor");
			}
		}

		private void netCalculator1_CloseClick()
		{
			try
			{
				DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch (Exception error)
			{
				WebErrorLog.ErrorLogInstance.StartLog(error, "", "netCalculator1_CloseClick");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		Softgroup.NetCalculator.NetCalculator netCalculator1;

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.netCalculator1 = new Softgroup.NetCalculator.NetCalculator();
			this.SuspendLayout();
			// 
			// netCalculator1
			// 
			this.netCalculator1.BackColor = System.Drawing.Color.SkyBlue;
			this.netCalculator1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.netCalculator1.Location = new System.Drawing.Point(0, 0);
			this.netCalculator1.Name = "netCalculator1";
			this.netCalculator1.ResultBackColor = System.Drawing.Color.White;
			this.netCalculator1.Size = new System.Drawing.Size(244, 324);
			this.netCalculator1.TabIndex = 0;
			this.netCalculator1.CloseClick += new Softgroup.NetCalculator.NetCalculator.CloseClickEventHandler(this.netCalculator1_CloseClick);
			// 
			// FrmCalc
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(244, 324);
			this.ControlBox = false;
			this.Controls.Add(this.netCalculator1);
			this.KeyPreview = true;
			this.MaximumSize = new System.Drawing.Size(252, 332);
			this.MinimumSize = new System.Drawing.Size(252, 332);
			this.Name = "FrmCalc";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FRMCalc_KeyDown);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// KeyPreview lets this handler see Escape and Enter before the calculator control does.
		/// </summary>
		private void FRMCalc_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				switch (e.KeyCode)
				{
					case Keys.Escape:
						e.Handled = true;
						DialogResult = DialogResult.Cancel;
						this.Close();
						break;
					// Enter closes the dialog the same way as Escape, also returning Cancel.
					case Keys.Return:
						e.Handled = true;
						DialogResult = DialogResult.Cancel;
						this.Close();
						break;
				}
			}
			catch (Exception error)
			{
				WebErrorLog.ErrorLogInstance.StartLog(error, "", "FRMCalc_KeyDown");

			}
		}
	}
}
