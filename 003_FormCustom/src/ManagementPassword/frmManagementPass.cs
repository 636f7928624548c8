/*
 * Borderless dialog that asks for the manager password and compares the typed text with
 * CLSSystem.GlobalManagerPass. A match sets DialogResult to OK and closes the dialog. A mismatch
 * shows an error box and keeps the dialog open. Return in the box fires the OK button, and Escape
 * anywhere on the form fires Cancel. The box is yellow while it holds focus. Unlike GlobalPass,
 * the value checked here is a constant, so no stored setting changes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PacketParser.Entities;

namespace FormCustom.ManagementPassword;

public class frmManagementPass : Form
{
    internal TextBox TXTPas;

    internal Label Label1;

    internal TableLayoutPanel TableLayoutPanel1;

    internal Button OK_Button;

    internal Button Cancel_Button;

    private IContainer components;

    public frmManagementPass()
    {
        InitializeComponent();
    }

    private void OK_Button_Click(object sender, EventArgs e)
    {
        try
        {
            var text = TXTPas.Text;
            // GlobalManagerPass is a fixed string, so only that exact text passes. The comparison
            // is ordinal and case-sensitive.
            if (text == (string)CLSSystem.GlobalManagerPass)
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

    private void TXTPas_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            // Return reuses the OK handler, so keyboard and mouse confirmation run the same check.
            if (e.KeyCode == Keys.Return)
                OK_Button.PerformClick();
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex, "");
        }
    }

    private void TXTPas_Enter(object sender, EventArgs e)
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

    private void TXTPas_Leave(object sender, EventArgs e)
    {
        try
        {
            TXTPas.BackColor = Color.White;
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex, "");
        }
    }

    private void frmManagementPass_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches this handler even while
            // the text box has focus.
            if (e.KeyCode == Keys.Escape)
                Cancel_Button.PerformClick();
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex, "");
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        TXTPas = new TextBox();
        Label1 = new Label();
        TableLayoutPanel1 = new TableLayoutPanel();
        OK_Button = new Button();
        Cancel_Button = new Button();
        TableLayoutPanel1.SuspendLayout();
        SuspendLayout();

        TXTPas.Location = new Point(14, 9);
        TXTPas.Name = "TXTPas";
        TXTPas.Size = new Size(168, 20);
        TXTPas.TabIndex = 5;
        TXTPas.UseSystemPasswordChar = true;
        TXTPas.Enter += TXTPas_Enter;
        TXTPas.KeyDown += TXTPas_KeyDown;
        TXTPas.Leave += TXTPas_Leave;

        Label1.ForeColor = Color.Red;
        Label1.Location = new Point(188, 9);
        Label1.Name = "Label1";
        Label1.Size = new Size(100, 23);
        Label1.TabIndex = 4;
        Label1.Text = "رمز مدیریت :";
        Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        TableLayoutPanel1.ColumnCount = 2;
        TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        TableLayoutPanel1.Controls.Add(OK_Button, 0, 0);
        TableLayoutPanel1.Controls.Add(Cancel_Button, 1, 0);
        TableLayoutPanel1.Location = new Point(9, 34);
        TableLayoutPanel1.Name = "TableLayoutPanel1";
        TableLayoutPanel1.RowCount = 1;
        TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        TableLayoutPanel1.Size = new Size(177, 29);
        TableLayoutPanel1.TabIndex = 6;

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

        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.Black;
        ClientSize = new Size(256, 74);
        Controls.Add(TXTPas);
        Controls.Add(Label1);
        Controls.Add(TableLayoutPanel1);
        FormBorderStyle = FormBorderStyle.None;
        KeyPreview = true;
        Name = "frmManagementPass";
        RightToLeft = RightToLeft.Yes;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "frmManagementPass";
        KeyDown += frmManagementPass_KeyDown;
        TableLayoutPanel1.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
