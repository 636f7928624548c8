using System;

namespace FormCustom.ManagementPassword
{
    public partial class FRMSetPass : System.Windows.Forms.Form
    {
        public FRMSetPass()
        {
            try
            {
                // This call is required by the designer.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.Container components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            OK_Button = new System.Windows.Forms.Button();
            OK_Button.Click += new System.EventHandler(OK_Button_Click);
            Cancel_Button = new System.Windows.Forms.Button();
            Cancel_Button.Click += new System.EventHandler(Cancel_Button_Click);
            Label1 = new System.Windows.Forms.Label();
            TXTPas = new System.Windows.Forms.TextBox();
            TXTPas.LostFocus += new System.EventHandler(TXTPas_Leave);
            TXTPas.GotFocus += new System.EventHandler(TXTPas_GotFocus);
            New1 = new System.Windows.Forms.TextBox();
            New1.LostFocus += new System.EventHandler(TXTPas_Leave);
            New1.GotFocus += new System.EventHandler(TXTPas_GotFocus);
            Label2 = new System.Windows.Forms.Label();
            New2 = new System.Windows.Forms.TextBox();
            New2.LostFocus += new System.EventHandler(TXTPas_Leave);
            New2.GotFocus += new System.EventHandler(TXTPas_GotFocus);
            Label3 = new System.Windows.Forms.Label();
            Label4 = new System.Windows.Forms.Label();
            TableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            //TableLayoutPanel1
            //
            TableLayoutPanel1.ColumnCount = 2;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            TableLayoutPanel1.Controls.Add(OK_Button, 0, 0);
            TableLayoutPanel1.Controls.Add(Cancel_Button, 1, 0);
            TableLayoutPanel1.Location = new System.Drawing.Point(8, 114);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            TableLayoutPanel1.Size = new System.Drawing.Size(177, 29);
            TableLayoutPanel1.TabIndex = 7;
            //OK_Button
            //
            OK_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            OK_Button.ForeColor = System.Drawing.Color.White;
            OK_Button.Location = new System.Drawing.Point(92, 3);
            OK_Button.Name = "OK_Button";
            OK_Button.Size = new System.Drawing.Size(82, 23);
            OK_Button.TabIndex = 0;
            OK_Button.Text = "تایید";
            //Cancel_Button
            //
            Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Cancel_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            Cancel_Button.ForeColor = System.Drawing.Color.White;
            Cancel_Button.Location = new System.Drawing.Point(3, 3);
            Cancel_Button.Name = "Cancel_Button";
            Cancel_Button.Size = new System.Drawing.Size(83, 23);
            Cancel_Button.TabIndex = 1;
            Cancel_Button.Text = "انصراف";
            //Label1
            //
            Label1.ForeColor = System.Drawing.Color.Red;
            Label1.Location = new System.Drawing.Point(186, 12);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(100, 23);
            Label1.TabIndex = 0;
            Label1.Text = "رمز فعلی :";
            Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //TXTPas
            //
            TXTPas.Location = new System.Drawing.Point(12, 12);
            TXTPas.Name = "TXTPas";
            TXTPas.Size = new System.Drawing.Size(168, 20);
            TXTPas.TabIndex = 1;
            TXTPas.UseSystemPasswordChar = true;
            //New1
            //
            New1.Location = new System.Drawing.Point(12, 56);
            New1.Name = "New1";
            New1.Size = new System.Drawing.Size(168, 20);
            New1.TabIndex = 4;
            New1.UseSystemPasswordChar = true;
            //Label2
            //
            Label2.ForeColor = System.Drawing.Color.Red;
            Label2.Location = new System.Drawing.Point(185, 56);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(100, 23);
            Label2.TabIndex = 3;
            Label2.Text = "رمز جدید :";
            Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //New2
            //
            New2.Location = new System.Drawing.Point(12, 84);
            New2.Name = "New2";
            New2.Size = new System.Drawing.Size(168, 20);
            New2.TabIndex = 6;
            New2.UseSystemPasswordChar = true;
            //Label3
            //
            Label3.ForeColor = System.Drawing.Color.Red;
            Label3.Location = new System.Drawing.Point(186, 82);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(100, 23);
            Label3.TabIndex = 5;
            Label3.Text = "تکرار رمز :";
            Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //Label4
            //
            Label4.ForeColor = System.Drawing.Color.Red;
            Label4.Location = new System.Drawing.Point(12, 33);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(250, 23);
            Label4.TabIndex = 2;
            Label4.Text = "__________________________________________";
            Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //FRMSetPass
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Black;
            CancelButton = Cancel_Button;
            ClientSize = new System.Drawing.Size(274, 155);
            Controls.Add(New2);
            Controls.Add(Label3);
            Controls.Add(New1);
            Controls.Add(Label2);
            Controls.Add(TXTPas);
            Controls.Add(Label1);
            Controls.Add(TableLayoutPanel1);
            Controls.Add(Label4);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FRMSetPass";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "FRMGetPass";
            Load += new System.EventHandler(FRMSetPass_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(FRMSetPass_KeyDown);
            TableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.Button Cancel_Button;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox TXTPas;
        internal System.Windows.Forms.TextBox New1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox New2;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Button OK_Button;
    }
}
