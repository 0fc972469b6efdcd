#pragma warning disable 1591

using Torderel.Framework.Windows.Forms.Properties;

namespace Torderel.Framework.Windows.Forms
{
    partial class DataSecurityDialog
    {
        /// <summary>
        ///  Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            baseTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            btnOk = new System.Windows.Forms.Button();
            baseTableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // baseTableLayoutPanel1
            // 
            baseTableLayoutPanel1.AutoSize = true;
            baseTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            baseTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(243, 242, 239);
            baseTableLayoutPanel1.ColumnCount = 2;
            baseTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            baseTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            baseTableLayoutPanel1.Controls.Add(label1, 0, 0);
            baseTableLayoutPanel1.Controls.Add(label2, 0, 1);
            baseTableLayoutPanel1.Controls.Add(label3, 1, 1);
            baseTableLayoutPanel1.Controls.Add(label4, 0, 2);
            baseTableLayoutPanel1.Controls.Add(label5, 1, 2);
            baseTableLayoutPanel1.Controls.Add(label6, 0, 3);
            baseTableLayoutPanel1.Controls.Add(label7, 1, 3);
            baseTableLayoutPanel1.Controls.Add(label8, 0, 4);
            baseTableLayoutPanel1.Controls.Add(label9, 0, 5);
            baseTableLayoutPanel1.Controls.Add(label10, 1, 5);
            baseTableLayoutPanel1.Controls.Add(btnOk, 1, 6);
            baseTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            baseTableLayoutPanel1.Location = new System.Drawing.Point(15, 15);
            baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            baseTableLayoutPanel1.RowCount = 8;
            baseTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            baseTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            baseTableLayoutPanel1.Size = new System.Drawing.Size(740, 270);
            baseTableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            baseTableLayoutPanel1.SetColumnSpan(label1, 2);
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(0, 0);
            label1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(0, 16);
            label1.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(0, 26);
            label2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(11, 13);
            label2.TabIndex = 1;
            label2.Text = LocalizableResources.ExceptionDialogStar;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(11, 26);
            label3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(0, 13);
            label3.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(0, 49);
            label4.Margin = new System.Windows.Forms.Padding(0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(11, 13);
            label4.TabIndex = 3;
            label4.Text = LocalizableResources.ExceptionDialogStar;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(11, 49);
            label5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(0, 13);
            label5.TabIndex = 4;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(0, 72);
            label6.Margin = new System.Windows.Forms.Padding(0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(11, 13);
            label6.TabIndex = 5;
            label6.Text = LocalizableResources.ExceptionDialogStar;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(11, 72);
            label7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(0, 13);
            label7.TabIndex = 6;
            // 
            // label8
            // 
            label8.AutoSize = true;
            baseTableLayoutPanel1.SetColumnSpan(label8, 2);
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label8.Location = new System.Drawing.Point(0, 105);
            label8.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(0, 16);
            label8.TabIndex = 7;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(0, 131);
            label9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(11, 13);
            label9.TabIndex = 8;
            label9.Text = LocalizableResources.ExceptionDialogStar;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(11, 131);
            label10.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(0, 13);
            label10.TabIndex = 9;
            // 
            // btnOk
            // 
            btnOk.AutoSize = true;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnOk.Dock = System.Windows.Forms.DockStyle.Right;
            btnOk.Location = new System.Drawing.Point(657, 157);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(80, 23);
            btnOk.TabIndex = 2;
            btnOk.Text = LocalizableResources.ExceptionDialogErrorReportSendOK;
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // ExceptionReportSendDialog
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnOk;
            ClientSize = new System.Drawing.Size(770, 285);
            Controls.Add(baseTableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            BackColor = System.Drawing.Color.FromArgb(243, 242, 239);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExceptionReportSendDialog";
            Padding = new System.Windows.Forms.Padding(15, 15, 15, 0);
            Text = LocalizableResources.ExceptionDialogDatenschutzCaption;
            Load += DataSecurityDialog_Load;
            baseTableLayoutPanel1.ResumeLayout(false);
            baseTableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnOk;
    }
}
#pragma warning restore 1591
