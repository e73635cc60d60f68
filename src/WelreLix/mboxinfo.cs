/*
 * Shows a fixed-size modal information box, either as one centred message or as four rows of short
 * keys beside explanations, and tells the caller whether OK was pressed. Each ShowBox call builds
 * a new form and keeps it, along with the result, in static fields that the OK handler writes to.
 * It then runs the form modally, disposes it and returns the result. A passed main form loses
 * TopMost while the box is open.
 */
namespace WelreLix {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.ComponentModel;
    using BelmeDex;

    public class mboxinfo : Form {
        private System.ComponentModel.IContainer components;
        private Button btn_ok;
        private PictureBox pictureBox1;
        private Label lbl_message;
        private Label lbl_abb_1;
        private Label lbl_abb_2;
        private Label lbl_abb_3;
        private Label lbl_abb_4;
        private Label lbl_exp_4;
        private Label lbl_exp_3;
        private Label lbl_exp_2;
        private Label lbl_exp_1;

        /// <summary>
        /// The form currently shown by ShowBox; btn_ok_Click closes it through this field.
        /// </summary>
        private static mboxinfo mb_work;
        /// <summary>
        /// Result returned by ShowBox: "CANCEL" by default, replaced by "YES" when OK is clicked.
        /// </summary>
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mboxinfo));
            this.btn_ok = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_message = new System.Windows.Forms.Label();
            this.lbl_abb_1 = new System.Windows.Forms.Label();
            this.lbl_abb_2 = new System.Windows.Forms.Label();
            this.lbl_abb_3 = new System.Windows.Forms.Label();
            this.lbl_abb_4 = new System.Windows.Forms.Label();
            this.lbl_exp_4 = new System.Windows.Forms.Label();
            this.lbl_exp_3 = new System.Windows.Forms.Label();
            this.lbl_exp_2 = new System.Windows.Forms.Label();
            this.lbl_exp_1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(124, 97);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(100, 23);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(53, 53);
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
            // lbl_abb_1
            // 
            this.lbl_abb_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(210)))), ((int)(((byte)(223)))));
            this.lbl_abb_1.Location = new System.Drawing.Point(81, 12);
            this.lbl_abb_1.Name = "lbl_abb_1";
            this.lbl_abb_1.Size = new System.Drawing.Size(44, 17);
            this.lbl_abb_1.TabIndex = 8;
            this.lbl_abb_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_abb_1.Visible = false;
            // 
            // lbl_abb_2
            // 
            this.lbl_abb_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(210)))), ((int)(((byte)(223)))));
            this.lbl_abb_2.Location = new System.Drawing.Point(81, 29);
            this.lbl_abb_2.Name = "lbl_abb_2";
            this.lbl_abb_2.Size = new System.Drawing.Size(44, 17);
            this.lbl_abb_2.TabIndex = 9;
            this.lbl_abb_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_abb_2.Visible = false;
            // 
            // lbl_abb_3
            // 
            this.lbl_abb_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(210)))), ((int)(((byte)(223)))));
            this.lbl_abb_3.Location = new System.Drawing.Point(81, 46);
            this.lbl_abb_3.Name = "lbl_abb_3";
            this.lbl_abb_3.Size = new System.Drawing.Size(44, 17);
            this.lbl_abb_3.TabIndex = 10;
            this.lbl_abb_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_abb_3.Visible = false;
            // 
            // lbl_abb_4
            // 
            this.lbl_abb_4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(210)))), ((int)(((byte)(223)))));
            this.lbl_abb_4.Location = new System.Drawing.Point(81, 63);
            this.lbl_abb_4.Name = "lbl_abb_4";
            this.lbl_abb_4.Size = new System.Drawing.Size(44, 17);
            this.lbl_abb_4.TabIndex = 11;
            this.lbl_abb_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_abb_4.Visible = false;
            // 
            // lbl_exp_4
            // 
            this.lbl_exp_4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_exp_4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(210)))), ((int)(((byte)(223)))));
            this.lbl_exp_4.Location = new System.Drawing.Point(131, 63);
            this.lbl_exp_4.Name = "lbl_exp_4";
            this.lbl_exp_4.Size = new System.Drawing.Size(206, 17);
            this.lbl_exp_4.TabIndex = 15;
            this.lbl_exp_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_exp_4.Visible = false;
            // 
            // lbl_exp_3
            // 
            this.lbl_exp_3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_exp_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(210)))), ((int)(((byte)(223)))));
            this.lbl_exp_3.Location = new System.Drawing.Point(131, 46);
            this.lbl_exp_3.Name = "lbl_exp_3";
            this.lbl_exp_3.Size = new System.Drawing.Size(206, 17);
            this.lbl_exp_3.TabIndex = 14;
            this.lbl_exp_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_exp_3.Visible = false;
            // 
            // lbl_exp_2
            // 
            this.lbl_exp_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_exp_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(210)))), ((int)(((byte)(223)))));
            this.lbl_exp_2.Location = new System.Drawing.Point(131, 29);
            this.lbl_exp_2.Name = "lbl_exp_2";
            this.lbl_exp_2.Size = new System.Drawing.Size(206, 17);
            this.lbl_exp_2.TabIndex = 13;
            this.lbl_exp_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_exp_2.Visible = false;
            // 
            // lbl_exp_1
            // 
            this.lbl_exp_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_exp_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(210)))), ((int)(((byte)(223)))));
            this.lbl_exp_1.Location = new System.Drawing.Point(131, 12);
            this.lbl_exp_1.Name = "lbl_exp_1";
            this.lbl_exp_1.Size = new System.Drawing.Size(206, 17);
            this.lbl_exp_1.TabIndex = 12;
            this.lbl_exp_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_exp_1.Visible = false;
            // 
            // mboxinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 132);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_exp_4);
            this.Controls.Add(this.lbl_exp_3);
            this.Controls.Add(this.lbl_exp_2);
            this.Controls.Add(this.lbl_exp_1);
            this.Controls.Add(this.lbl_abb_4);
            this.Controls.Add(this.lbl_abb_3);
            this.Controls.Add(this.lbl_abb_2);
            this.Controls.Add(this.lbl_abb_1);
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "mboxinfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "mboxinfo";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public mboxinfo() {
            InitializeComponent();
        }
        public static string ShowBox(Form par_form, string par_text, string par_title) {
            main frm_main = null;
            bool topm = false;
            if (par_form != null) {
                // Any non-null par_form must be a main form, or this cast throws
                // InvalidCastException.
                frm_main = (main)par_form;
                topm = frm_main.TopMost;
                // A topmost parent would stay above the box, so TopMost is cleared while the
                // dialog runs and restored from topm once it closes.
                frm_main.TopMost = false;
            }
            mb_work = new mboxinfo();
            // Any way of closing the box that does not go through btn_ok_Click leaves this value.
            st_button = "CANCEL";
            mb_work.Text = " " + par_title;
            mb_work.lbl_message.Text = par_text;
            mb_work.ShowDialog();
            // A form shown with ShowDialog is not disposed by closing, so it is freed here.
            mb_work.Dispose();
            if (par_form != null) {
                frm_main.TopMost = topm;
            }
            return st_button;
        }
        public static string ShowBox(Form par_form, string par_text, string par_title, bool par_spec) {
            // In this overload par_form is required: it is cast to main and its TopMost is read
            // without a null check.
            main frm_main = (main)par_form;
            bool topm = frm_main.TopMost;
            frm_main.TopMost = false;

            mb_work = new mboxinfo();
            mb_work.lbl_message.Visible = false;
            mb_work.lbl_abb_1.Visible = true;
            mb_work.lbl_abb_2.Visible = true;
            mb_work.lbl_abb_3.Visible = true;
            mb_work.lbl_abb_4.Visible = true;
            mb_work.lbl_exp_1.Visible = true;
            mb_work.lbl_exp_2.Visible = true;
            mb_work.lbl_exp_3.Visible = true;
            mb_work.lbl_exp_4.Visible = true;
            // par_text needs at least eight '|'-separated fields, each row's key followed by its
            // explanation, or the indexing below throws IndexOutOfRangeException;
            // "A|Alpha|B|Beta|C|Gamma|D|Delta" puts A beside Alpha in row 1 and D beside Delta in
            // row 4.
            string[] ls_parts = par_text.Split('|');
            mb_work.lbl_abb_1.Text = ls_parts[0];
            mb_work.lbl_abb_2.Text = ls_parts[2];
            mb_work.lbl_abb_3.Text = ls_parts[4];
            mb_work.lbl_abb_4.Text = ls_parts[6];
            mb_work.lbl_exp_1.Text = ls_parts[1];
            mb_work.lbl_exp_2.Text = ls_parts[3];
            mb_work.lbl_exp_3.Text = ls_parts[5];
            mb_work.lbl_exp_4.Text = ls_parts[7];

            st_button = "CANCEL";
            mb_work.Text = " " + par_title;
            mb_work.lbl_message.Text = par_text;
            mb_work.ShowDialog();
            mb_work.Dispose();

            frm_main.TopMost = topm;
            return st_button;
        }

        private void btn_ok_Click(object sender, EventArgs e) {
            st_button = "YES";
            // Closing the form ends the modal ShowDialog call; under Mono a Dispose here would
            // leave the forms below the box disabled.
            mb_work.Close();
        }
    }
}
