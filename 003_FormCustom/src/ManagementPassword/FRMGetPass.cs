/*
 * Borderless dialog that asks for a password and compares the typed text with
 * CLSSystem.GlobalPass. On a match it sets DialogResult to OK and closes. Otherwise it shows an
 * error box and stays open for another try. Cancel sets DialogResult to Cancel and closes. The
 * text box turns yellow while it has focus and white when it loses focus. A label shows the same
 * default literal that GlobalPass falls back to.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using PacketParser.Entities;

namespace FormCustom.ManagementPassword;

public class FRMGetPass : Form
{
    internal TableLayoutPanel TableLayoutPanel1;

    internal Button OK_Button;

    internal Button Cancel_Button;

    internal Label Label1;

    internal TextBox TXTPas;

    internal Label Label2;

    private Container components;

    public FRMGetPass()
    {
        try
        {
            InitializeComponent();
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex, "");
        }
    }

    private void OK_Button_Click(object sender, EventArgs e)
    {
        try
        {
            var text = TXTPas.Text;
            // GlobalPass is read again on every attempt, so a value saved after the form opened is
            // used. The string comparison is ordinal and case-sensitive.
            if (text == (string)CLSSystem.GlobalPass)
            {
                base.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("رمز وارد شده صحیح نیست", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex, "");
        }
    }

    private void Cancel_Button_Click(object sender, EventArgs e)
    {
        try
        {
            base.DialogResult = DialogResult.Cancel;
            Close();
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex, "");
        }
    }

    private void TXTPas_GotFocus(object sender, EventArgs e)
    {
        try
        {
            TXTPas.BackColor = Color.Yellow;
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex, "");
        }
    }

    private void TXTPas_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            // Return is routed through the OK button, so the same check runs as for a mouse click.
            if (e.KeyCode == Keys.Return)
                OK_Button.PerformClick();
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex, "");
        }
    }

    private void TXTPas_LostFocus(object sender, EventArgs e)
    {
        TXTPas.BackColor = Color.White;
    }

    private void TXTPas_TextChanged(object sender, EventArgs e)
    {
    }

    private void FRMGetPass_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is on, so the form sees keys before the text box. This handler tests
        // Keys.Cancel, while Escape is handled through CancelButton.
        if (e.KeyCode == Keys.Cancel)
            Cancel_Button.PerformClick();
    }

    private void FRMGetPass_Load(object sender, EventArgs e)
    {
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
                components.Dispose();
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        TableLayoutPanel1 = new TableLayoutPanel();
        OK_Button = new Button();
        Cancel_Button = new Button();
        Label1 = new Label();
        TXTPas = new TextBox();
        Label2 = new Label();
        TableLayoutPanel1.SuspendLayout();
        SuspendLayout();

        TableLayoutPanel1.ColumnCount = 2;
        TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        TableLayoutPanel1.Controls.Add(OK_Button, 0, 0);
        TableLayoutPanel1.Controls.Add(Cancel_Button, 1, 0);
        TableLayoutPanel1.Location = new Point(7, 60);
        TableLayoutPanel1.Name = "TableLayoutPanel1";
        TableLayoutPanel1.RowCount = 1;
        TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        TableLayoutPanel1.Size = new Size(177, 29);
        TableLayoutPanel1.TabIndex = 2;

        OK_Button.Dock = DockStyle.Fill;
        OK_Button.ForeColor = Color.White;
        OK_Button.Location = new Point(92, 3);
        OK_Button.Name = "OK_Button";
        OK_Button.Size = new Size(82, 23);
        OK_Button.TabIndex = 0;
        OK_Button.Text = "تایید";
        OK_Button.Click += OK_Button_Click;

        Cancel_Button.DialogResult = DialogResult.Cancel;
        Cancel_Button.Dock = DockStyle.Fill;
        Cancel_Button.ForeColor = Color.White;
        Cancel_Button.Location = new Point(3, 3);
        Cancel_Button.Name = "Cancel_Button";
        Cancel_Button.Size = new Size(83, 23);
        Cancel_Button.TabIndex = 1;
        Cancel_Button.Text = "انصراف";
        Cancel_Button.Click += Cancel_Button_Click;

        Label1.ForeColor = Color.Red;
        Label1.Location = new Point(186, 12);
        Label1.Name = "Label1";
        Label1.Size = new Size(100, 23);
        Label1.TabIndex = 0;
        Label1.Text = "رمز مدیریت :";
        Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        TXTPas.Location = new Point(12, 12);
        TXTPas.Name = "TXTPas";
        TXTPas.Size = new Size(168, 20);
        TXTPas.TabIndex = 1;
        TXTPas.UseSystemPasswordChar = true;
        TXTPas.TextChanged += TXTPas_TextChanged;
        TXTPas.GotFocus += TXTPas_GotFocus;
        TXTPas.KeyDown += TXTPas_KeyDown;
        TXTPas.LostFocus += TXTPas_LostFocus;

        Label2.ForeColor = Color.White;
        Label2.Location = new Point(12, 35);
        Label2.Name = "Label2";
        Label2.Size = new Size(169, 23);
        Label2.TabIndex = 3;
        Label2.Text = "05155501234 پیش فرض : ";
        Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        AcceptButton = OK_Button;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.Black;
        CancelButton = Cancel_Button;
        ClientSize = new Size(256, 99);
        Controls.Add(Label2);
        Controls.Add(TXTPas);
        Controls.Add(Label1);
        Controls.Add(TableLayoutPanel1);
        FormBorderStyle = FormBorderStyle.None;
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FRMGetPass";
        RightToLeft = RightToLeft.Yes;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "FRMGetPass";
        Load += FRMGetPass_Load;
        KeyDown += FRMGetPass_KeyDown;
        TableLayoutPanel1.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
