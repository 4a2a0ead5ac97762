namespace BlinkPresentationTimer
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        private void InitializeComponent()
        {
            cbT1 = new System.Windows.Forms.CheckBox();
            nudT1m = new System.Windows.Forms.NumericUpDown();
            nudT1s = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            nudT2s = new System.Windows.Forms.NumericUpDown();
            nudT2m = new System.Windows.Forms.NumericUpDown();
            cbT2 = new System.Windows.Forms.CheckBox();
            nudT3s = new System.Windows.Forms.NumericUpDown();
            nudT3m = new System.Windows.Forms.NumericUpDown();
            cbT3 = new System.Windows.Forms.CheckBox();
            btnStart = new System.Windows.Forms.Button();
            btnPause = new System.Windows.Forms.Button();
            btnStop = new System.Windows.Forms.Button();
            pbTime = new System.Windows.Forms.PictureBox();
            pbT1 = new System.Windows.Forms.ProgressBar();
            tlpProgress = new System.Windows.Forms.TableLayoutPanel();
            pbT3 = new System.Windows.Forms.ProgressBar();
            pbT2 = new System.Windows.Forms.ProgressBar();
            btnSoundTest = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)nudT1m).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudT1s).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudT2s).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudT2m).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudT3s).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudT3m).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbTime).BeginInit();
            tlpProgress.SuspendLayout();
            SuspendLayout();
            // 
            // cbT1
            // 
            cbT1.AutoSize = true;
            cbT1.BackColor = System.Drawing.Color.Silver;
            cbT1.Checked = true;
            cbT1.CheckState = System.Windows.Forms.CheckState.Checked;
            cbT1.Location = new System.Drawing.Point(12, 44);
            cbT1.Name = "cbT1";
            cbT1.Size = new System.Drawing.Size(59, 36);
            cbT1.TabIndex = 0;
            cbT1.Text = "T1";
            cbT1.UseVisualStyleBackColor = false;
            cbT1.Click += cbT1_Click;
            // 
            // nudT1m
            // 
            nudT1m.BackColor = System.Drawing.Color.WhiteSmoke;
            nudT1m.Location = new System.Drawing.Point(77, 43);
            nudT1m.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudT1m.Name = "nudT1m";
            nudT1m.Size = new System.Drawing.Size(78, 39);
            nudT1m.TabIndex = 1;
            nudT1m.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudT1m.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudT1m.ValueChanged += nudT1m_ValueChanged;
            // 
            // nudT1s
            // 
            nudT1s.BackColor = System.Drawing.Color.WhiteSmoke;
            nudT1s.Location = new System.Drawing.Point(161, 43);
            nudT1s.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            nudT1s.Minimum = new decimal(new int[] { 1, 0, 0, int.MinValue });
            nudT1s.Name = "nudT1s";
            nudT1s.Size = new System.Drawing.Size(71, 39);
            nudT1s.TabIndex = 2;
            nudT1s.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudT1s.ValueChanged += nudT1s_ValueChanged;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Silver;
            label1.Location = new System.Drawing.Point(77, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(78, 32);
            label1.TabIndex = 3;
            label1.Text = "min.";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Silver;
            label2.Location = new System.Drawing.Point(161, 8);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(71, 32);
            label2.TabIndex = 4;
            label2.Text = "sec.";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudT2s
            // 
            nudT2s.BackColor = System.Drawing.Color.WhiteSmoke;
            nudT2s.Location = new System.Drawing.Point(161, 88);
            nudT2s.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            nudT2s.Minimum = new decimal(new int[] { 1, 0, 0, int.MinValue });
            nudT2s.Name = "nudT2s";
            nudT2s.Size = new System.Drawing.Size(71, 39);
            nudT2s.TabIndex = 7;
            nudT2s.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudT2s.ValueChanged += nudT2s_ValueChanged;
            // 
            // nudT2m
            // 
            nudT2m.BackColor = System.Drawing.Color.WhiteSmoke;
            nudT2m.Location = new System.Drawing.Point(77, 88);
            nudT2m.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudT2m.Name = "nudT2m";
            nudT2m.Size = new System.Drawing.Size(78, 39);
            nudT2m.TabIndex = 6;
            nudT2m.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudT2m.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudT2m.ValueChanged += nudT2m_ValueChanged;
            // 
            // cbT2
            // 
            cbT2.AutoSize = true;
            cbT2.BackColor = System.Drawing.Color.Silver;
            cbT2.Checked = true;
            cbT2.CheckState = System.Windows.Forms.CheckState.Checked;
            cbT2.Location = new System.Drawing.Point(12, 89);
            cbT2.Name = "cbT2";
            cbT2.Size = new System.Drawing.Size(59, 36);
            cbT2.TabIndex = 5;
            cbT2.Text = "T2";
            cbT2.UseVisualStyleBackColor = false;
            cbT2.Click += cbT2_Click;
            // 
            // nudT3s
            // 
            nudT3s.BackColor = System.Drawing.Color.WhiteSmoke;
            nudT3s.Location = new System.Drawing.Point(161, 133);
            nudT3s.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            nudT3s.Minimum = new decimal(new int[] { 1, 0, 0, int.MinValue });
            nudT3s.Name = "nudT3s";
            nudT3s.Size = new System.Drawing.Size(71, 39);
            nudT3s.TabIndex = 10;
            nudT3s.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudT3s.ValueChanged += nudT3s_ValueChanged;
            // 
            // nudT3m
            // 
            nudT3m.BackColor = System.Drawing.Color.WhiteSmoke;
            nudT3m.Location = new System.Drawing.Point(77, 133);
            nudT3m.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudT3m.Name = "nudT3m";
            nudT3m.Size = new System.Drawing.Size(78, 39);
            nudT3m.TabIndex = 9;
            nudT3m.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudT3m.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudT3m.ValueChanged += nudT3m_ValueChanged;
            // 
            // cbT3
            // 
            cbT3.AutoSize = true;
            cbT3.BackColor = System.Drawing.Color.Silver;
            cbT3.Checked = true;
            cbT3.CheckState = System.Windows.Forms.CheckState.Checked;
            cbT3.Location = new System.Drawing.Point(12, 134);
            cbT3.Name = "cbT3";
            cbT3.Size = new System.Drawing.Size(59, 36);
            cbT3.TabIndex = 8;
            cbT3.Text = "T3";
            cbT3.UseVisualStyleBackColor = false;
            cbT3.Click += cbT3_Click;
            // 
            // btnStart
            // 
            btnStart.Location = new System.Drawing.Point(12, 176);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(143, 51);
            btnStart.TabIndex = 11;
            btnStart.Text = "Start";
            btnStart.UseVisualStyleBackColor = true;
            btnStart.Click += btnStart_Click;
            // 
            // btnPause
            // 
            btnPause.Location = new System.Drawing.Point(12, 233);
            btnPause.Name = "btnPause";
            btnPause.Size = new System.Drawing.Size(143, 51);
            btnPause.TabIndex = 12;
            btnPause.Text = "Pause";
            btnPause.UseVisualStyleBackColor = true;
            btnPause.Click += btnPause_Click;
            // 
            // btnStop
            // 
            btnStop.Location = new System.Drawing.Point(12, 290);
            btnStop.Name = "btnStop";
            btnStop.Size = new System.Drawing.Size(143, 51);
            btnStop.TabIndex = 13;
            btnStop.Text = "Stop";
            btnStop.UseVisualStyleBackColor = true;
            btnStop.Click += btnStop_Click;
            // 
            // pbTime
            // 
            pbTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pbTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pbTime.Location = new System.Drawing.Point(238, 8);
            pbTime.Name = "pbTime";
            pbTime.Size = new System.Drawing.Size(521, 392);
            pbTime.TabIndex = 14;
            pbTime.TabStop = false;
            // 
            // pbT1
            // 
            pbT1.Dock = System.Windows.Forms.DockStyle.Fill;
            pbT1.Location = new System.Drawing.Point(1, 0);
            pbT1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            pbT1.Name = "pbT1";
            pbT1.Size = new System.Drawing.Size(247, 29);
            pbT1.TabIndex = 15;
            // 
            // tlpProgress
            // 
            tlpProgress.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlpProgress.ColumnCount = 3;
            tlpProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tlpProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tlpProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tlpProgress.Controls.Add(pbT3, 2, 0);
            tlpProgress.Controls.Add(pbT2, 1, 0);
            tlpProgress.Controls.Add(pbT1, 0, 0);
            tlpProgress.Location = new System.Drawing.Point(12, 406);
            tlpProgress.Name = "tlpProgress";
            tlpProgress.RowCount = 1;
            tlpProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpProgress.Size = new System.Drawing.Size(747, 29);
            tlpProgress.TabIndex = 16;
            // 
            // pbT3
            // 
            pbT3.Dock = System.Windows.Forms.DockStyle.Fill;
            pbT3.Location = new System.Drawing.Point(499, 0);
            pbT3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            pbT3.Name = "pbT3";
            pbT3.Size = new System.Drawing.Size(247, 29);
            pbT3.TabIndex = 17;
            // 
            // pbT2
            // 
            pbT2.Dock = System.Windows.Forms.DockStyle.Fill;
            pbT2.Location = new System.Drawing.Point(250, 0);
            pbT2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            pbT2.Name = "pbT2";
            pbT2.Size = new System.Drawing.Size(247, 29);
            pbT2.TabIndex = 16;
            // 
            // btnSoundTest
            // 
            btnSoundTest.Font = new System.Drawing.Font("Yu Gothic UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            btnSoundTest.Location = new System.Drawing.Point(13, 347);
            btnSoundTest.Name = "btnSoundTest";
            btnSoundTest.Size = new System.Drawing.Size(143, 35);
            btnSoundTest.TabIndex = 17;
            btnSoundTest.Text = "Sound Test";
            btnSoundTest.UseVisualStyleBackColor = true;
            btnSoundTest.Click += btnSoundTest_Click;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Black;
            ClientSize = new System.Drawing.Size(767, 441);
            Controls.Add(btnSoundTest);
            Controls.Add(tlpProgress);
            Controls.Add(pbTime);
            Controls.Add(btnStop);
            Controls.Add(btnPause);
            Controls.Add(btnStart);
            Controls.Add(nudT3s);
            Controls.Add(nudT3m);
            Controls.Add(cbT3);
            Controls.Add(nudT2s);
            Controls.Add(nudT2m);
            Controls.Add(cbT2);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(nudT1s);
            Controls.Add(nudT1m);
            Controls.Add(cbT1);
            Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            MinimumSize = new System.Drawing.Size(700, 420);
            Name = "Form1";
            Text = "Blink Presentation Timer";
            FormClosing += Form1_FormClosing;
            Shown += Form1_Shown;
            SizeChanged += Form1_SizeChanged;
            ((System.ComponentModel.ISupportInitialize)nudT1m).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudT1s).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudT2s).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudT2m).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudT3s).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudT3m).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbTime).EndInit();
            tlpProgress.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox cbT1;
        private System.Windows.Forms.NumericUpDown nudT1m;
        private System.Windows.Forms.NumericUpDown nudT1s;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudT2s;
        private System.Windows.Forms.NumericUpDown nudT2m;
        private System.Windows.Forms.CheckBox cbT2;
        private System.Windows.Forms.NumericUpDown nudT3s;
        private System.Windows.Forms.NumericUpDown nudT3m;
        private System.Windows.Forms.CheckBox cbT3;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.PictureBox pbTime;
        private System.Windows.Forms.ProgressBar pbT1;
        private System.Windows.Forms.TableLayoutPanel tlpProgress;
        private System.Windows.Forms.ProgressBar pbT3;
        private System.Windows.Forms.ProgressBar pbT2;
        private System.Windows.Forms.Button btnSoundTest;
    }
}
