using System;

namespace PathNumber
{
    partial class PathNumber
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox ConfigurationGroup;
        private System.Windows.Forms.GroupBox PathGroup;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label AccLabel;
        private System.Windows.Forms.TextBox AccText;
        private System.Windows.Forms.TextBox StringBox;
        private System.Windows.Forms.NotifyIcon TrayIcon;
        private System.Windows.Forms.TextBox PostText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox WarText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox CharText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.TextBox PathBox;
        private System.Windows.Forms.Button CharButton;
        private System.Windows.Forms.Button AccButton;
        private System.Windows.Forms.Button PostButton;
        private System.Windows.Forms.Button WarButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathNumber));
            this.ConfigurationGroup = new System.Windows.Forms.GroupBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.PathBox = new System.Windows.Forms.TextBox();
            this.StringBox = new System.Windows.Forms.TextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.PathGroup = new System.Windows.Forms.GroupBox();
            this.PostButton = new System.Windows.Forms.Button();
            this.WarButton = new System.Windows.Forms.Button();
            this.AccButton = new System.Windows.Forms.Button();
            this.CharButton = new System.Windows.Forms.Button();
            this.PostText = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.WarText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CharText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.AccText = new System.Windows.Forms.TextBox();
            this.AccLabel = new System.Windows.Forms.Label();
            this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.ConfigurationGroup.SuspendLayout();
            this.PathGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConfigurationGroup
            // 
            this.ConfigurationGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ConfigurationGroup.Controls.Add(this.BrowseButton);
            this.ConfigurationGroup.Controls.Add(this.PathBox);
            this.ConfigurationGroup.Controls.Add(this.StringBox);
            this.ConfigurationGroup.Controls.Add(this.NameLabel);
            this.ConfigurationGroup.Location = new System.Drawing.Point(1, 1);
            this.ConfigurationGroup.Name = "ConfigurationGroup";
            this.ConfigurationGroup.Size = new System.Drawing.Size(291, 84);
            this.ConfigurationGroup.TabIndex = 0;
            this.ConfigurationGroup.TabStop = false;
            this.ConfigurationGroup.Text = "Configuration";
            // 
            // BrowseButton
            // 
            this.BrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseButton.Location = new System.Drawing.Point(204, 19);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(81, 20);
            this.BrowseButton.TabIndex = 9;
            this.BrowseButton.Text = "Browse";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.SelectFolder);
            // 
            // PathBox
            // 
            this.PathBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PathBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PathBox.Location = new System.Drawing.Point(6, 19);
            this.PathBox.Name = "PathBox";
            this.PathBox.ReadOnly = true;
            this.PathBox.Size = new System.Drawing.Size(191, 20);
            this.PathBox.TabIndex = 8;
            this.PathBox.Text = "Select the server folder (optional)";
            this.PathBox.WordWrap = false;
            // 
            // StringBox
            // 
            this.StringBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.StringBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StringBox.Location = new System.Drawing.Point(6, 58);
            this.StringBox.Name = "StringBox";
            this.StringBox.Size = new System.Drawing.Size(279, 20);
            this.StringBox.TabIndex = 7;
            this.StringBox.WordWrap = false;
            this.StringBox.TextChanged += new System.EventHandler(this.OnType);
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(3, 42);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(98, 13);
            this.NameLabel.TabIndex = 6;
            this.NameLabel.Text = "Character/Account";
            // 
            // PathGroup
            // 
            this.PathGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PathGroup.Controls.Add(this.PostButton);
            this.PathGroup.Controls.Add(this.WarButton);
            this.PathGroup.Controls.Add(this.AccButton);
            this.PathGroup.Controls.Add(this.CharButton);
            this.PathGroup.Controls.Add(this.PostText);
            this.PathGroup.Controls.Add(this.label3);
            this.PathGroup.Controls.Add(this.WarText);
            this.PathGroup.Controls.Add(this.label2);
            this.PathGroup.Controls.Add(this.CharText);
            this.PathGroup.Controls.Add(this.label1);
            this.PathGroup.Controls.Add(this.AccText);
            this.PathGroup.Controls.Add(this.AccLabel);
            this.PathGroup.Location = new System.Drawing.Point(1, 91);
            this.PathGroup.Name = "PathGroup";
            this.PathGroup.Size = new System.Drawing.Size(291, 105);
            this.PathGroup.TabIndex = 2;
            this.PathGroup.TabStop = false;
            this.PathGroup.Text = "Path";
            // 
            // PostButton
            // 
            this.PostButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PostButton.Enabled = false;
            this.PostButton.Location = new System.Drawing.Point(266, 80);
            this.PostButton.Name = "PostButton";
            this.PostButton.Size = new System.Drawing.Size(21, 20);
            this.PostButton.TabIndex = 14;
            this.PostButton.Text = ">";
            this.PostButton.UseVisualStyleBackColor = true;
            this.PostButton.Click += new System.EventHandler(this.ShowPostbox);
            // 
            // WarButton
            // 
            this.WarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WarButton.Enabled = false;
            this.WarButton.Location = new System.Drawing.Point(266, 57);
            this.WarButton.Name = "WarButton";
            this.WarButton.Size = new System.Drawing.Size(21, 20);
            this.WarButton.TabIndex = 13;
            this.WarButton.Text = ">";
            this.WarButton.UseVisualStyleBackColor = true;
            this.WarButton.Click += new System.EventHandler(this.ShowWarehouse);
            // 
            // AccButton
            // 
            this.AccButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AccButton.Enabled = false;
            this.AccButton.Location = new System.Drawing.Point(266, 34);
            this.AccButton.Name = "AccButton";
            this.AccButton.Size = new System.Drawing.Size(21, 20);
            this.AccButton.TabIndex = 12;
            this.AccButton.Text = ">";
            this.AccButton.UseVisualStyleBackColor = true;
            this.AccButton.Click += new System.EventHandler(this.ShowAccount);
            // 
            // CharButton
            // 
            this.CharButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CharButton.Enabled = false;
            this.CharButton.Location = new System.Drawing.Point(266, 11);
            this.CharButton.Name = "CharButton";
            this.CharButton.Size = new System.Drawing.Size(21, 20);
            this.CharButton.TabIndex = 10;
            this.CharButton.Text = ">";
            this.CharButton.UseVisualStyleBackColor = true;
            this.CharButton.Click += new System.EventHandler(this.ShowCharacter);
            // 
            // PostText
            // 
            this.PostText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PostText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PostText.Location = new System.Drawing.Point(41, 80);
            this.PostText.Name = "PostText";
            this.PostText.ReadOnly = true;
            this.PostText.Size = new System.Drawing.Size(223, 20);
            this.PostText.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Post.";
            // 
            // WarText
            // 
            this.WarText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.WarText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WarText.Location = new System.Drawing.Point(41, 57);
            this.WarText.Name = "WarText";
            this.WarText.ReadOnly = true;
            this.WarText.Size = new System.Drawing.Size(223, 20);
            this.WarText.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "War.";
            // 
            // CharText
            // 
            this.CharText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CharText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CharText.Location = new System.Drawing.Point(41, 11);
            this.CharText.Name = "CharText";
            this.CharText.ReadOnly = true;
            this.CharText.Size = new System.Drawing.Size(223, 20);
            this.CharText.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Char.";
            // 
            // AccText
            // 
            this.AccText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.AccText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AccText.Location = new System.Drawing.Point(41, 34);
            this.AccText.Name = "AccText";
            this.AccText.ReadOnly = true;
            this.AccText.Size = new System.Drawing.Size(223, 20);
            this.AccText.TabIndex = 5;
            // 
            // AccLabel
            // 
            this.AccLabel.AutoSize = true;
            this.AccLabel.Location = new System.Drawing.Point(3, 39);
            this.AccLabel.Name = "AccLabel";
            this.AccLabel.Size = new System.Drawing.Size(29, 13);
            this.AccLabel.TabIndex = 4;
            this.AccLabel.Text = "Acc.";
            // 
            // TrayIcon
            // 
            this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayIcon.Icon")));
            this.TrayIcon.Text = "Folder number";
            this.TrayIcon.Visible = true;
            this.TrayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrayRestore);
            // 
            // PathNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 196);
            this.Controls.Add(this.PathGroup);
            this.Controls.Add(this.ConfigurationGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "PathNumber";
            this.Text = "Folder number 1.0.0 - by Quadaro :)";
            this.Resize += new System.EventHandler(this.TrayMinimize);
            this.ConfigurationGroup.ResumeLayout(false);
            this.ConfigurationGroup.PerformLayout();
            this.PathGroup.ResumeLayout(false);
            this.PathGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
