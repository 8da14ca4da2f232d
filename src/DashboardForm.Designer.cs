using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZenbeLix
{
    public partial class DashboardForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel flowCharacters;
        private Label lblNoCharacters;
        private Timer refreshTimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowCharacters = new System.Windows.Forms.FlowLayoutPanel();
            this.lblNoCharacters = new System.Windows.Forms.Label();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // flowCharacters - one framed panel per active character
            this.flowCharacters.AutoScroll = true;
            this.flowCharacters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowCharacters.Location = new System.Drawing.Point(0, 30);
            this.flowCharacters.Name = "flowCharacters";
            this.flowCharacters.Padding = new System.Windows.Forms.Padding(6);
            this.flowCharacters.Size = new System.Drawing.Size(624, 351);
            this.flowCharacters.TabIndex = 1;
            //
            // lblNoCharacters
            this.lblNoCharacters.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNoCharacters.Location = new System.Drawing.Point(0, 0);
            this.lblNoCharacters.Name = "lblNoCharacters";
            this.lblNoCharacters.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblNoCharacters.Size = new System.Drawing.Size(624, 30);
            this.lblNoCharacters.TabIndex = 0;
            this.lblNoCharacters.Text = "Nenhum personagem ativo.";
            this.lblNoCharacters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // refreshTimer - scans the game windows every few seconds
            this.refreshTimer.Interval = 3000;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);

            // --- Form ---
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.ClientSize = new System.Drawing.Size(624, 381);
            this.Controls.Add(this.flowCharacters);
            this.Controls.Add(this.lblNoCharacters);
            this.ForeColor = System.Drawing.Color.White;
            this.MinimumSize = new System.Drawing.Size(340, 240);
            this.Name = "DashboardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dashboard";
            this.Load += new System.EventHandler(this.DashboardForm_Load);
            this.Resize += new System.EventHandler(this.DashboardForm_Resize);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DashboardForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
