namespace WelreLix {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using BelmeDex;

    public class mboxwarn_yn : Form {
        private System.ComponentModel.IContainer components;
        private Button btn_yes;
        private Button btn_no;
        private PictureBox pictureBox1;
        private Label lbl_message;

        /// <summary>
        /// These are static, so only one box can be open at a time.
        /// </summary>
        private static mboxwarn_yn mb_work;
        private static string st_button;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.btn_yes = new System.Windows.Forms.Button();
            this.btn_no = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_message = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_yes
            // 
            this.btn_yes.Location = new System.Drawing.Point(68, 97);
            this.btn_yes.Name = "btn_yes";
            this.btn_yes.Size = new System.Drawing.Size(100, 23);
            this.btn_yes.TabIndex = 0;
            this.btn_yes.Text = "Yes";
            this.btn_yes.UseVisualStyleBackColor = true;
            this.btn_yes.Click += new System.EventHandler(this.btn_yes_Click);
            // 
            // btn_no
            // 
            this.btn_no.Location = new System.Drawing.Point(180, 97);
            this.btn_no.Name = "btn_no";
            this.btn_no.Size = new System.Drawing.Size(100, 23);
            this.btn_no.TabIndex = 1;
            this.btn_no.Text = "No";
            this.btn_no.UseVisualStyleBackColor = true;
            this.btn_no.Click += new System.EventHandler(this.btn_no_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = System.Drawing.SystemIcons.Question.ToBitmap();
            this.pictureBox1.Location = new System.Drawing.Point(12, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(53, 53);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // lbl_message
            // 
            this.lbl_message.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(210)))), ((int)(((byte)(223)))));
            this.lbl_message.Location = new System.Drawing.Point(81, 12);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(256, 69);
            this.lbl_message.TabIndex = 7;
            this.lbl_message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mboxwarn_yn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 132);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_no);
            this.Controls.Add(this.btn_yes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "mboxwarn_yn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "mboxwarn_yn";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public mboxwarn_yn() {
            InitializeComponent();
        }
        public static string ShowBox(Form par_form, string par_text, string par_title) {
            main frm_main = null;
            bool topm = false;
            if (par_form != null) {
                // par_form must be a main form, or this cast throws.
                frm_main = (main)par_form;
                topm = frm_main.TopMost;
                // Topmost is turned off while the box is shown so the main form cannot cover it,
                // then restored afterwards.
                frm_main.TopMost = false;
            }
            mb_work = new mboxwarn_yn();
            // Only the Yes button changes this to "YES"; No answers "NO", any other way of
            // closing "CANCEL".
            st_button = "CANCEL";
            mb_work.Text = " " + par_title;
            mb_work.lbl_message.Text = par_text;
            mb_work.ShowDialog();
            mb_work.Dispose();
            if (par_form != null) {
                frm_main.TopMost = topm;
            }
            return st_button;
        }

        private void btn_yes_Click(object sender, EventArgs e) {
            st_button = "YES";
            // Closing the form ends the modal ShowDialog call; under Mono a Dispose here would
            // leave the forms below the box disabled.
            mb_work.Close();
        }

        private void btn_no_Click(object sender, EventArgs e) {
            st_button = "NO";
            mb_work.Close();
        }
    }
}
