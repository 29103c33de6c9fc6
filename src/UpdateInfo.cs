/*
 * Shows a fixed-size dialog with a version heading and three heading-and-text pairs stacked at
 * fixed positions over a stretched background image. The constructor builds the controls, then
 * fills every caption, including the window title, from Languages using the given language string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace EController
{
    public class UpdateInfo : Form
    {
        /// <summary>
        /// Nothing in this class adds to this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;

        private Label versionLabel;
        private Label update1Label;
        private Label update1TextLabel;
        private Label update2Label;
        private Label update2TextLabel;
        private Label update3Label;
        private Label update3TextLabel;

        private void InitializeComponent()
        {
            this.versionLabel = new System.Windows.Forms.Label();
            this.update1Label = new System.Windows.Forms.Label();
            this.update1TextLabel = new System.Windows.Forms.Label();
            this.update2Label = new System.Windows.Forms.Label();
            this.update2TextLabel = new System.Windows.Forms.Label();
            this.update3Label = new System.Windows.Forms.Label();
            this.update3TextLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.BackColor = System.Drawing.Color.Transparent;
            this.versionLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.versionLabel.Location = new System.Drawing.Point(12, 12);
            this.versionLabel.Name = "versionLabel";
            // 
            // update1Label
            // 
            this.update1Label.AutoSize = true;
            this.update1Label.BackColor = System.Drawing.Color.Transparent;
            this.update1Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.update1Label.Location = new System.Drawing.Point(12, 44);
            this.update1Label.Name = "update1Label";
            // 
            // update1TextLabel
            // 
            this.update1TextLabel.AutoSize = true;
            this.update1TextLabel.BackColor = System.Drawing.Color.Transparent;
            this.update1TextLabel.Location = new System.Drawing.Point(12, 62);
            this.update1TextLabel.Name = "update1TextLabel";
            // 
            // update2Label
            // 
            this.update2Label.AutoSize = true;
            this.update2Label.BackColor = System.Drawing.Color.Transparent;
            this.update2Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.update2Label.Location = new System.Drawing.Point(12, 160);
            this.update2Label.Name = "update2Label";
            // 
            // update2TextLabel
            // 
            this.update2TextLabel.AutoSize = true;
            this.update2TextLabel.BackColor = System.Drawing.Color.Transparent;
            this.update2TextLabel.Location = new System.Drawing.Point(12, 178);
            this.update2TextLabel.Name = "update2TextLabel";
            // 
            // update3Label
            // 
            this.update3Label.AutoSize = true;
            this.update3Label.BackColor = System.Drawing.Color.Transparent;
            this.update3Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.update3Label.Location = new System.Drawing.Point(12, 206);
            this.update3Label.Name = "update3Label";
            // 
            // update3TextLabel
            // 
            this.update3TextLabel.AutoSize = true;
            this.update3TextLabel.BackColor = System.Drawing.Color.Transparent;
            this.update3TextLabel.Location = new System.Drawing.Point(12, 224);
            this.update3TextLabel.Name = "update3TextLabel";
            // 
            // UpdateInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::EController.Properties.Resources.backTextureAbout;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(480, 266);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.update1Label);
            this.Controls.Add(this.update1TextLabel);
            this.Controls.Add(this.update2Label);
            this.Controls.Add(this.update2TextLabel);
            this.Controls.Add(this.update3Label);
            this.Controls.Add(this.update3TextLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed children are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public UpdateInfo(String language)
        {
            // Must run first, because the label fields stay null until InitializeComponent creates
            // them.
            InitializeComponent();

            Languages languageClass = new Languages();
            Text = languageClass.getUpdateInfoToolStripMenuItemText(language);
            versionLabel.Text = languageClass.getVersionLabel(language);
            update1Label.Text = languageClass.getUpdate1LabelText(language);
            update1TextLabel.Text = languageClass.getUpdate1TextLabelText(language);
            update2Label.Text = languageClass.getUpdate2LabelText(language);
            update2TextLabel.Text = languageClass.getUpdate2TextLabelText(language);
            update3Label.Text = languageClass.getUpdate3LabelText(language);
            update3TextLabel.Text = languageClass.getUpdate3TextLabelText(language);
        }
    }
}
