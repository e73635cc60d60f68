/*
 * A settings and account dialog built on a main form: it signs users in and out, creates accounts,
 * edits the signed-in user's data, manages who may view whose database, and edits general options.
 * Most state lives on frm_main (users, permissions, grants, blacklists, languages, the active
 * user), and this form mostly reads it, calls its methods, and updates controls. Account changes
 * go through frm_main.fn_webrequest and are recognised by marker text in the reply. The
 * bl_inside_call and bl_user_call flags stop change handlers from cascading while the code itself
 * sets controls. A user counts as signed in only when _activeuser is non-null with a non-zero
 * index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using Microsoft.Win32;
using System.Runtime.InteropServices;


namespace BelmeDex
{
    /// <summary>
    /// Dialog whose constructor needs the main form, because nearly every handler reads or writes
    /// members of frm_main.
    /// </summary>
    public class settings : Form
    {
        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		/// <summary>
		/// Opens or creates the per-user Windows Run key. A value named BelmeDex holding the
		/// executable path makes Windows start the program at logon; pr_formclosing writes or
		/// deletes that value.
		/// </summary>
		RegistryKey rk_startwithwindows = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

        private System.ComponentModel.IContainer components = null;

        private TabControl tbc_system;
        private TabPage tbp_login;
        private CheckBox chb_save_user;
        private CheckBox chb_save_passw;
        private TabPage tbp_user_data;
        private TabPage tbp_new_user;
        private Label labelset70;
        private ComboBox cbx_new_language;
        private Label labelset6;
        private Label labelset9;
        private Button btn_create_user;
        private TextBox tbx_new_passw_2;
        private TextBox tbx_new_passw_1;
        private Label labelset10;
        private TextBox tbx_new_email;
        private TextBox tbx_new_user;
        private Label labelset11;
        private CheckBox chb_capitalise_author;
        private CheckBox chb_start_with_windows;
        private CheckBox chb_capitalise_first;
        private CheckBox chb_always_save_geom;
        private CheckBox chb_topmost;
        private Label labelset71;
        private ComboBox cbx_gen_language;
        private CheckBox chb_save_geom;
        private Label labelset17;
        private PictureBox pbx_logo;
        private CheckBox chb_auto_login;
        private Label labelset14;
        private Label labelset13;
        private TextBox tbx_corr_passw_2;
        private TextBox tbx_corr_passw_1;
        private Label labelset12;
        private TextBox tbx_corr_email;
        private Label labelset16;
        private TextBox tbx_corr_user;
        private Button btn_update;
        private Label labelset58;
        private ComboBox cbx_language;
        private Label labelset7;
        private Label labelset15;
        private TextBox tbx_forgot_pass_email;
        private Button btn_login;
        private Button btn_forgot_passw;
        private ComboBox cbx_user;
        private Button btn_logout;
        private TextBox tbx_passw;
        /// <summary>
        /// True between KeyDown and KeyUp in cbx_user, so a selection made by arrow keys does not
        /// jump focus to the password box.
        /// </summary>
        public bool bl_keys;
		/// <summary>
		/// When false, pr_formclosing cancels any close; WndProc forces it true at session end.
		/// </summary>
		public bool bl_close = true;
        /// <summary>
        /// Set while the code itself changes checkboxes or combo text, so the matching handlers
        /// return early instead of cascading or writing values back.
        /// </summary>
        public bool bl_inside_call;
        /// <summary>
        /// Set while a stored user's flags and password are loaded, so chb_user_CheckedChanged and
        /// tbx_passw_TextChanged do not record those values as typed by the user.
        /// </summary>
        public bool bl_user_call;
        /// <summary>
        /// bl_save_user, bl_save_passw and bl_auto_login remember the checkbox choices the user
        /// made by hand; cbx_user_TextChanged restores them when the typed name matches no stored
        /// user.
        /// </summary>
        public bool bl_save_user;
        public bool bl_save_passw;
        public bool bl_auto_login;
		/// <summary>
		/// Last password typed by hand, restored into tbx_passw when the name in cbx_user stops
		/// matching a stored user.
		/// </summary>
		public string st_gem_passw = "";
        private PictureBox pbx_eye_con;
        private PictureBox pbx_eye_mod_b;
        private PictureBox pbx_eye_mod_a;
        private PictureBox pbx_eye_new_a;
        private PictureBox pbx_eye_new_b;
        private Label labelset8;
        private CheckBox chb_show_eye;
        private Label labelset75;
        private Label lbl_capslock_login;
        private Label lbl_capslock_mod;
        private Label lbl_capslock_new;
        private Label labelset74;
        private Timer tm_flash_text;
        private TabPage tbp_permits;
        private TabControl tbc_permits;
        private TabPage tbp_intern;
        private Button btn_search_perm;
        private Button btn_clear_perm;
        private Button btn_delete_perm;
        private Button btn_store_perm;
        private Label lbl_mypermit_count;
        private Label labelset1;
        private Label labelset56;
        private Label labelset55;
        private TextBox tbx_mypermit;
        private ListBox lbx_mypermit;
        private Label labelset46;
        private TabPage tbp_extern;
        private Button btn_grant_to_blacklist;
        private Button btn_grant_clear;
        private Button btn_grant_to_whitelist;
        private SplitContainer splitContainer6;
        private Label lbl_grants_count;
        private Label labelset57;
        private ListBox lbx_grants;
        private TextBox tbx_grant;
        private Label labelset2;
        private Label labelset60;
        private Label lbl_grants_bl_count;
        private Label labelset64;
        private Label labelset63;
        private ListBox lbx_grants_bl;
        private Label labelset59;
        private Button btn_grant_search;
        private TextBox tbx_mypermit_count_frame;
        private TextBox tbx_grants_count_frame;
        private TextBox tbx_grants_bl_count_frame;
        private TabPage tbp_about;
        private TabPage tbp_generel;
        private Button btn_remove_user;
        /// <summary>
        /// Main form reference; it holds the user list, permissions, languages and the web and
        /// login helpers.
        /// </summary>
        main frm_main;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds six top-level tabs (login, modify data, new user, permits with two sub-tabs,
        /// general, about). Several controls share one handler, and those handlers tell the
        /// controls apart by Name, so renaming a control silently breaks them. Most action buttons
        /// start disabled until validation enables them. The Caps Lock timer starts enabled with a
        /// 350 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(settings));
            this.tbc_system = new System.Windows.Forms.TabControl();
            this.tbp_login = new System.Windows.Forms.TabPage();
            this.lbl_capslock_login = new System.Windows.Forms.Label();
            this.pbx_eye_con = new System.Windows.Forms.PictureBox();
            this.labelset7 = new System.Windows.Forms.Label();
            this.labelset15 = new System.Windows.Forms.Label();
            this.tbx_forgot_pass_email = new System.Windows.Forms.TextBox();
            this.btn_login = new System.Windows.Forms.Button();
            this.btn_forgot_passw = new System.Windows.Forms.Button();
            this.cbx_user = new System.Windows.Forms.ComboBox();
            this.btn_logout = new System.Windows.Forms.Button();
            this.chb_save_user = new System.Windows.Forms.CheckBox();
            this.chb_auto_login = new System.Windows.Forms.CheckBox();
            this.tbx_passw = new System.Windows.Forms.TextBox();
            this.chb_save_passw = new System.Windows.Forms.CheckBox();
            this.labelset8 = new System.Windows.Forms.Label();
            this.tbp_user_data = new System.Windows.Forms.TabPage();
            this.lbl_capslock_mod = new System.Windows.Forms.Label();
            this.pbx_eye_mod_b = new System.Windows.Forms.PictureBox();
            this.pbx_eye_mod_a = new System.Windows.Forms.PictureBox();
            this.labelset58 = new System.Windows.Forms.Label();
            this.cbx_language = new System.Windows.Forms.ComboBox();
            this.btn_update = new System.Windows.Forms.Button();
            this.labelset14 = new System.Windows.Forms.Label();
            this.labelset13 = new System.Windows.Forms.Label();
            this.tbx_corr_passw_2 = new System.Windows.Forms.TextBox();
            this.tbx_corr_passw_1 = new System.Windows.Forms.TextBox();
            this.labelset12 = new System.Windows.Forms.Label();
            this.tbx_corr_email = new System.Windows.Forms.TextBox();
            this.labelset16 = new System.Windows.Forms.Label();
            this.tbx_corr_user = new System.Windows.Forms.TextBox();
            this.tbp_new_user = new System.Windows.Forms.TabPage();
            this.lbl_capslock_new = new System.Windows.Forms.Label();
            this.pbx_eye_new_b = new System.Windows.Forms.PictureBox();
            this.pbx_eye_new_a = new System.Windows.Forms.PictureBox();
            this.labelset70 = new System.Windows.Forms.Label();
            this.cbx_new_language = new System.Windows.Forms.ComboBox();
            this.labelset6 = new System.Windows.Forms.Label();
            this.labelset9 = new System.Windows.Forms.Label();
            this.btn_create_user = new System.Windows.Forms.Button();
            this.tbx_new_passw_2 = new System.Windows.Forms.TextBox();
            this.tbx_new_passw_1 = new System.Windows.Forms.TextBox();
            this.labelset10 = new System.Windows.Forms.Label();
            this.tbx_new_email = new System.Windows.Forms.TextBox();
            this.tbx_new_user = new System.Windows.Forms.TextBox();
            this.labelset11 = new System.Windows.Forms.Label();
            this.tbp_permits = new System.Windows.Forms.TabPage();
            this.tbc_permits = new System.Windows.Forms.TabControl();
            this.tbp_intern = new System.Windows.Forms.TabPage();
            this.lbl_mypermit_count = new System.Windows.Forms.Label();
            this.tbx_mypermit_count_frame = new System.Windows.Forms.TextBox();
            this.btn_search_perm = new System.Windows.Forms.Button();
            this.btn_clear_perm = new System.Windows.Forms.Button();
            this.btn_delete_perm = new System.Windows.Forms.Button();
            this.btn_store_perm = new System.Windows.Forms.Button();
            this.labelset1 = new System.Windows.Forms.Label();
            this.labelset56 = new System.Windows.Forms.Label();
            this.labelset55 = new System.Windows.Forms.Label();
            this.tbx_mypermit = new System.Windows.Forms.TextBox();
            this.lbx_mypermit = new System.Windows.Forms.ListBox();
            this.labelset46 = new System.Windows.Forms.Label();
            this.tbp_extern = new System.Windows.Forms.TabPage();
            this.btn_grant_search = new System.Windows.Forms.Button();
            this.btn_grant_to_blacklist = new System.Windows.Forms.Button();
            this.btn_grant_clear = new System.Windows.Forms.Button();
            this.btn_grant_to_whitelist = new System.Windows.Forms.Button();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.lbl_grants_count = new System.Windows.Forms.Label();
            this.tbx_grants_count_frame = new System.Windows.Forms.TextBox();
            this.labelset2 = new System.Windows.Forms.Label();
            this.tbx_grant = new System.Windows.Forms.TextBox();
            this.labelset60 = new System.Windows.Forms.Label();
            this.lbx_grants = new System.Windows.Forms.ListBox();
            this.labelset57 = new System.Windows.Forms.Label();
            this.lbl_grants_bl_count = new System.Windows.Forms.Label();
            this.tbx_grants_bl_count_frame = new System.Windows.Forms.TextBox();
            this.labelset63 = new System.Windows.Forms.Label();
            this.lbx_grants_bl = new System.Windows.Forms.ListBox();
            this.labelset64 = new System.Windows.Forms.Label();
            this.labelset59 = new System.Windows.Forms.Label();
            this.tbp_generel = new System.Windows.Forms.TabPage();
            this.chb_show_eye = new System.Windows.Forms.CheckBox();
            this.chb_capitalise_author = new System.Windows.Forms.CheckBox();
            this.chb_start_with_windows = new System.Windows.Forms.CheckBox();
            this.chb_capitalise_first = new System.Windows.Forms.CheckBox();
            this.chb_always_save_geom = new System.Windows.Forms.CheckBox();
            this.chb_topmost = new System.Windows.Forms.CheckBox();
            this.labelset71 = new System.Windows.Forms.Label();
            this.cbx_gen_language = new System.Windows.Forms.ComboBox();
            this.chb_save_geom = new System.Windows.Forms.CheckBox();
            this.tbp_about = new System.Windows.Forms.TabPage();
            this.labelset74 = new System.Windows.Forms.Label();
            this.labelset17 = new System.Windows.Forms.Label();
            this.labelset75 = new System.Windows.Forms.Label();
            this.pbx_logo = new System.Windows.Forms.PictureBox();
            this.tm_flash_text = new System.Windows.Forms.Timer(this.components);
            this.btn_remove_user = new System.Windows.Forms.Button();
            this.tbc_system.SuspendLayout();
            this.tbp_login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_eye_con)).BeginInit();
            this.tbp_user_data.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_eye_mod_b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_eye_mod_a)).BeginInit();
            this.tbp_new_user.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_eye_new_b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_eye_new_a)).BeginInit();
            this.tbp_permits.SuspendLayout();
            this.tbc_permits.SuspendLayout();
            this.tbp_intern.SuspendLayout();
            this.tbp_extern.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tbp_generel.SuspendLayout();
            this.tbp_about.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // tbc_system
            // 
            this.tbc_system.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbc_system.Controls.Add(this.tbp_login);
            this.tbc_system.Controls.Add(this.tbp_user_data);
            this.tbc_system.Controls.Add(this.tbp_new_user);
            this.tbc_system.Controls.Add(this.tbp_permits);
            this.tbc_system.Controls.Add(this.tbp_generel);
            this.tbc_system.Controls.Add(this.tbp_about);
            this.tbc_system.Location = new System.Drawing.Point(12, 54);
            this.tbc_system.Name = "tbc_system";
            this.tbc_system.SelectedIndex = 0;
            this.tbc_system.Size = new System.Drawing.Size(460, 295);
            this.tbc_system.TabIndex = 0;
            // 
            // tbp_login
            // 
            this.tbp_login.BackColor = System.Drawing.SystemColors.Control;
            this.tbp_login.Controls.Add(this.btn_remove_user);
            this.tbp_login.Controls.Add(this.lbl_capslock_login);
            this.tbp_login.Controls.Add(this.pbx_eye_con);
            this.tbp_login.Controls.Add(this.labelset7);
            this.tbp_login.Controls.Add(this.labelset15);
            this.tbp_login.Controls.Add(this.tbx_forgot_pass_email);
            this.tbp_login.Controls.Add(this.btn_login);
            this.tbp_login.Controls.Add(this.btn_forgot_passw);
            this.tbp_login.Controls.Add(this.cbx_user);
            this.tbp_login.Controls.Add(this.btn_logout);
            this.tbp_login.Controls.Add(this.chb_save_user);
            this.tbp_login.Controls.Add(this.chb_auto_login);
            this.tbp_login.Controls.Add(this.tbx_passw);
            this.tbp_login.Controls.Add(this.chb_save_passw);
            this.tbp_login.Controls.Add(this.labelset8);
            this.tbp_login.Location = new System.Drawing.Point(4, 22);
            this.tbp_login.Name = "tbp_login";
            this.tbp_login.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_login.Size = new System.Drawing.Size(452, 269);
            this.tbp_login.TabIndex = 0;
            this.tbp_login.Text = "Connection";
            // 
            // lbl_capslock_login
            // 
            this.lbl_capslock_login.AutoSize = true;
            this.lbl_capslock_login.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.lbl_capslock_login.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_capslock_login.ForeColor = System.Drawing.Color.Red;
            this.lbl_capslock_login.Location = new System.Drawing.Point(249, 83);
            this.lbl_capslock_login.Name = "lbl_capslock_login";
            this.lbl_capslock_login.Size = new System.Drawing.Size(127, 16);
            this.lbl_capslock_login.TabIndex = 26;
            this.lbl_capslock_login.Text = "Caps Lock is ON!";
            this.lbl_capslock_login.Visible = false;
            // 
            // pbx_eye_con
            // 
            this.pbx_eye_con.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbx_eye_con.Location = new System.Drawing.Point(387, 57);
            this.pbx_eye_con.Name = "pbx_eye_con";
            this.pbx_eye_con.Size = new System.Drawing.Size(27, 18);
            this.pbx_eye_con.TabIndex = 10;
            this.pbx_eye_con.TabStop = false;
            this.pbx_eye_con.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbx_MouseDown);
            this.pbx_eye_con.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbx_MouseUp);
            // 
            // labelset7
            // 
            this.labelset7.AutoSize = true;
            this.labelset7.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset7.Location = new System.Drawing.Point(6, 9);
            this.labelset7.Name = "labelset7";
            this.labelset7.Size = new System.Drawing.Size(60, 13);
            this.labelset7.TabIndex = 0;
            this.labelset7.Text = "UserName:";
            // 
            // labelset15
            // 
            this.labelset15.AutoSize = true;
            this.labelset15.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset15.Location = new System.Drawing.Point(6, 172);
            this.labelset15.Name = "labelset15";
            this.labelset15.Size = new System.Drawing.Size(38, 13);
            this.labelset15.TabIndex = 5;
            this.labelset15.Text = "E-mail:";
            // 
            // tbx_forgot_pass_email
            // 
            this.tbx_forgot_pass_email.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_forgot_pass_email.Location = new System.Drawing.Point(93, 169);
            this.tbx_forgot_pass_email.Name = "tbx_forgot_pass_email";
            this.tbx_forgot_pass_email.Size = new System.Drawing.Size(332, 20);
            this.tbx_forgot_pass_email.TabIndex = 8;
            this.tbx_forgot_pass_email.TextChanged += new System.EventHandler(this.tbx_forgot_pass_email_TextChanged);
            // 
            // btn_login
            // 
            this.btn_login.Enabled = false;
            this.btn_login.Location = new System.Drawing.Point(93, 115);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new System.Drawing.Size(100, 23);
            this.btn_login.TabIndex = 6;
            this.btn_login.Text = "Log In";
            this.btn_login.UseVisualStyleBackColor = true;
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            // 
            // btn_forgot_passw
            // 
            this.btn_forgot_passw.Enabled = false;
            this.btn_forgot_passw.Location = new System.Drawing.Point(93, 195);
            this.btn_forgot_passw.Name = "btn_forgot_passw";
            this.btn_forgot_passw.Size = new System.Drawing.Size(100, 23);
            this.btn_forgot_passw.TabIndex = 9;
            this.btn_forgot_passw.Text = "Forgot PassWord";
            this.btn_forgot_passw.UseVisualStyleBackColor = true;
            this.btn_forgot_passw.Click += new System.EventHandler(this.btn_forgot_passw_Click);
            // 
            // cbx_user
            // 
            this.cbx_user.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx_user.FormattingEnabled = true;
            this.cbx_user.Location = new System.Drawing.Point(93, 6);
            this.cbx_user.Name = "cbx_user";
            this.cbx_user.Size = new System.Drawing.Size(332, 21);
            this.cbx_user.Sorted = true;
            this.cbx_user.TabIndex = 1;
            this.cbx_user.SelectedIndexChanged += new System.EventHandler(this.cbx_user_SelectedIndexChanged);
            this.cbx_user.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_passw_KeyPress);
            this.cbx_user.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbx_user_KeyUp);
            this.cbx_user.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbx_user_KeyDown);
            this.cbx_user.TextChanged += new System.EventHandler(this.cbx_user_TextChanged);
            // 
            // btn_logout
            // 
            this.btn_logout.Enabled = false;
            this.btn_logout.Location = new System.Drawing.Point(199, 115);
            this.btn_logout.Name = "btn_logout";
            this.btn_logout.Size = new System.Drawing.Size(100, 23);
            this.btn_logout.TabIndex = 7;
            this.btn_logout.Tag = "";
            this.btn_logout.Text = "Log Out";
            this.btn_logout.UseVisualStyleBackColor = true;
            this.btn_logout.Click += new System.EventHandler(this.btn_logout_Click);
            // 
            // chb_save_user
            // 
            this.chb_save_user.AutoSize = true;
            this.chb_save_user.Location = new System.Drawing.Point(93, 33);
            this.chb_save_user.Name = "chb_save_user";
            this.chb_save_user.Size = new System.Drawing.Size(104, 17);
            this.chb_save_user.TabIndex = 2;
            this.chb_save_user.Text = "Save UserName";
            this.chb_save_user.UseVisualStyleBackColor = true;
            this.chb_save_user.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chb_KeyPress);
            this.chb_save_user.CheckedChanged += new System.EventHandler(this.chb_user_CheckedChanged);
            // 
            // chb_auto_login
            // 
            this.chb_auto_login.AutoSize = true;
            this.chb_auto_login.Location = new System.Drawing.Point(222, 33);
            this.chb_auto_login.Name = "chb_auto_login";
            this.chb_auto_login.Size = new System.Drawing.Size(102, 17);
            this.chb_auto_login.TabIndex = 3;
            this.chb_auto_login.Text = "Automatic Login";
            this.chb_auto_login.UseVisualStyleBackColor = true;
            this.chb_auto_login.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chb_KeyPress);
            this.chb_auto_login.CheckedChanged += new System.EventHandler(this.chb_user_CheckedChanged);
            // 
            // tbx_passw
            // 
            this.tbx_passw.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_passw.Location = new System.Drawing.Point(93, 56);
            this.tbx_passw.Name = "tbx_passw";
            this.tbx_passw.Size = new System.Drawing.Size(332, 20);
            this.tbx_passw.TabIndex = 4;
            this.tbx_passw.UseSystemPasswordChar = true;
            this.tbx_passw.TextChanged += new System.EventHandler(this.tbx_passw_TextChanged);
            this.tbx_passw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_passw_KeyPress);
            this.tbx_passw.EnabledChanged += new System.EventHandler(this.tbx_EnabledChanged);
            // 
            // chb_save_passw
            // 
            this.chb_save_passw.AutoSize = true;
            this.chb_save_passw.Location = new System.Drawing.Point(93, 82);
            this.chb_save_passw.Name = "chb_save_passw";
            this.chb_save_passw.Size = new System.Drawing.Size(103, 17);
            this.chb_save_passw.TabIndex = 5;
            this.chb_save_passw.Text = "Save PassWord";
            this.chb_save_passw.UseVisualStyleBackColor = true;
            this.chb_save_passw.CheckedChanged += new System.EventHandler(this.chb_user_CheckedChanged);
            // 
            // labelset8
            // 
            this.labelset8.AutoSize = true;
            this.labelset8.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset8.Location = new System.Drawing.Point(6, 59);
            this.labelset8.Name = "labelset8";
            this.labelset8.Size = new System.Drawing.Size(59, 13);
            this.labelset8.TabIndex = 0;
            this.labelset8.Text = "PassWord:";
            // 
            // tbp_user_data
            // 
            this.tbp_user_data.BackColor = System.Drawing.SystemColors.Control;
            this.tbp_user_data.Controls.Add(this.lbl_capslock_mod);
            this.tbp_user_data.Controls.Add(this.pbx_eye_mod_b);
            this.tbp_user_data.Controls.Add(this.pbx_eye_mod_a);
            this.tbp_user_data.Controls.Add(this.labelset58);
            this.tbp_user_data.Controls.Add(this.cbx_language);
            this.tbp_user_data.Controls.Add(this.btn_update);
            this.tbp_user_data.Controls.Add(this.labelset14);
            this.tbp_user_data.Controls.Add(this.labelset13);
            this.tbp_user_data.Controls.Add(this.tbx_corr_passw_2);
            this.tbp_user_data.Controls.Add(this.tbx_corr_passw_1);
            this.tbp_user_data.Controls.Add(this.labelset12);
            this.tbp_user_data.Controls.Add(this.tbx_corr_email);
            this.tbp_user_data.Controls.Add(this.labelset16);
            this.tbp_user_data.Controls.Add(this.tbx_corr_user);
            this.tbp_user_data.Location = new System.Drawing.Point(4, 22);
            this.tbp_user_data.Name = "tbp_user_data";
            this.tbp_user_data.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_user_data.Size = new System.Drawing.Size(452, 269);
            this.tbp_user_data.TabIndex = 2;
            this.tbp_user_data.Text = "Modify Personal Data";
            // 
            // lbl_capslock_mod
            // 
            this.lbl_capslock_mod.AutoSize = true;
            this.lbl_capslock_mod.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.lbl_capslock_mod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_capslock_mod.ForeColor = System.Drawing.Color.Red;
            this.lbl_capslock_mod.Location = new System.Drawing.Point(280, 152);
            this.lbl_capslock_mod.Name = "lbl_capslock_mod";
            this.lbl_capslock_mod.Size = new System.Drawing.Size(127, 16);
            this.lbl_capslock_mod.TabIndex = 27;
            this.lbl_capslock_mod.Text = "Caps Lock is ON!";
            this.lbl_capslock_mod.Visible = false;
            // 
            // pbx_eye_mod_b
            // 
            this.pbx_eye_mod_b.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbx_eye_mod_b.Location = new System.Drawing.Point(408, 85);
            this.pbx_eye_mod_b.Name = "pbx_eye_mod_b";
            this.pbx_eye_mod_b.Size = new System.Drawing.Size(27, 18);
            this.pbx_eye_mod_b.TabIndex = 12;
            this.pbx_eye_mod_b.TabStop = false;
            this.pbx_eye_mod_b.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbx_MouseDown);
            this.pbx_eye_mod_b.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbx_MouseUp);
            // 
            // pbx_eye_mod_a
            // 
            this.pbx_eye_mod_a.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbx_eye_mod_a.Location = new System.Drawing.Point(408, 59);
            this.pbx_eye_mod_a.Name = "pbx_eye_mod_a";
            this.pbx_eye_mod_a.Size = new System.Drawing.Size(27, 18);
            this.pbx_eye_mod_a.TabIndex = 11;
            this.pbx_eye_mod_a.TabStop = false;
            this.pbx_eye_mod_a.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbx_MouseDown);
            this.pbx_eye_mod_a.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbx_MouseUp);
            // 
            // labelset58
            // 
            this.labelset58.AutoSize = true;
            this.labelset58.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset58.Location = new System.Drawing.Point(6, 113);
            this.labelset58.Name = "labelset58";
            this.labelset58.Size = new System.Drawing.Size(58, 13);
            this.labelset58.TabIndex = 4;
            this.labelset58.Text = "Language:";
            // 
            // cbx_language
            // 
            this.cbx_language.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_language.Enabled = false;
            this.cbx_language.FormattingEnabled = true;
            this.cbx_language.Location = new System.Drawing.Point(141, 110);
            this.cbx_language.Name = "cbx_language";
            this.cbx_language.Size = new System.Drawing.Size(305, 21);
            this.cbx_language.Sorted = true;
            this.cbx_language.TabIndex = 4;
            this.cbx_language.SelectedIndexChanged += new System.EventHandler(this.cbx_language_SelectedIndexChanged);
            // 
            // btn_update
            // 
            this.btn_update.Enabled = false;
            this.btn_update.Location = new System.Drawing.Point(141, 149);
            this.btn_update.Name = "btn_update";
            this.btn_update.Size = new System.Drawing.Size(100, 23);
            this.btn_update.TabIndex = 5;
            this.btn_update.Text = "Update";
            this.btn_update.UseVisualStyleBackColor = true;
            this.btn_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // labelset14
            // 
            this.labelset14.AutoSize = true;
            this.labelset14.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset14.Location = new System.Drawing.Point(6, 87);
            this.labelset14.Name = "labelset14";
            this.labelset14.Size = new System.Drawing.Size(97, 13);
            this.labelset14.TabIndex = 3;
            this.labelset14.Text = "Repeat PassWord:";
            // 
            // labelset13
            // 
            this.labelset13.AutoSize = true;
            this.labelset13.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset13.Location = new System.Drawing.Point(6, 61);
            this.labelset13.Name = "labelset13";
            this.labelset13.Size = new System.Drawing.Size(93, 13);
            this.labelset13.TabIndex = 2;
            this.labelset13.Text = "Modify PassWord:";
            // 
            // tbx_corr_passw_2
            // 
            this.tbx_corr_passw_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_corr_passw_2.Enabled = false;
            this.tbx_corr_passw_2.Location = new System.Drawing.Point(141, 84);
            this.tbx_corr_passw_2.Name = "tbx_corr_passw_2";
            this.tbx_corr_passw_2.Size = new System.Drawing.Size(305, 20);
            this.tbx_corr_passw_2.TabIndex = 3;
            this.tbx_corr_passw_2.UseSystemPasswordChar = true;
            this.tbx_corr_passw_2.TextChanged += new System.EventHandler(this.tbx_corr_user_TextChanged);
            this.tbx_corr_passw_2.EnabledChanged += new System.EventHandler(this.tbx_EnabledChanged);
            // 
            // tbx_corr_passw_1
            // 
            this.tbx_corr_passw_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_corr_passw_1.Enabled = false;
            this.tbx_corr_passw_1.Location = new System.Drawing.Point(141, 58);
            this.tbx_corr_passw_1.Name = "tbx_corr_passw_1";
            this.tbx_corr_passw_1.Size = new System.Drawing.Size(305, 20);
            this.tbx_corr_passw_1.TabIndex = 2;
            this.tbx_corr_passw_1.UseSystemPasswordChar = true;
            this.tbx_corr_passw_1.TextChanged += new System.EventHandler(this.tbx_corr_user_TextChanged);
            this.tbx_corr_passw_1.EnabledChanged += new System.EventHandler(this.tbx_EnabledChanged);
            // 
            // labelset12
            // 
            this.labelset12.AutoSize = true;
            this.labelset12.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset12.Location = new System.Drawing.Point(6, 35);
            this.labelset12.Name = "labelset12";
            this.labelset12.Size = new System.Drawing.Size(71, 13);
            this.labelset12.TabIndex = 1;
            this.labelset12.Text = "Modify e-mail:";
            // 
            // tbx_corr_email
            // 
            this.tbx_corr_email.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_corr_email.Enabled = false;
            this.tbx_corr_email.Location = new System.Drawing.Point(141, 32);
            this.tbx_corr_email.Name = "tbx_corr_email";
            this.tbx_corr_email.Size = new System.Drawing.Size(305, 20);
            this.tbx_corr_email.TabIndex = 1;
            this.tbx_corr_email.TextChanged += new System.EventHandler(this.tbx_corr_user_TextChanged);
            // 
            // labelset16
            // 
            this.labelset16.AutoSize = true;
            this.labelset16.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset16.Location = new System.Drawing.Point(6, 9);
            this.labelset16.Name = "labelset16";
            this.labelset16.Size = new System.Drawing.Size(94, 13);
            this.labelset16.TabIndex = 0;
            this.labelset16.Text = "Modify UserName:";
            // 
            // tbx_corr_user
            // 
            this.tbx_corr_user.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_corr_user.Enabled = false;
            this.tbx_corr_user.Location = new System.Drawing.Point(141, 6);
            this.tbx_corr_user.Name = "tbx_corr_user";
            this.tbx_corr_user.Size = new System.Drawing.Size(305, 20);
            this.tbx_corr_user.TabIndex = 0;
            this.tbx_corr_user.TextChanged += new System.EventHandler(this.tbx_corr_user_TextChanged);
            this.tbx_corr_user.Leave += new System.EventHandler(this.tbx_textbox_leave);
            // 
            // tbp_new_user
            // 
            this.tbp_new_user.BackColor = System.Drawing.SystemColors.Control;
            this.tbp_new_user.Controls.Add(this.lbl_capslock_new);
            this.tbp_new_user.Controls.Add(this.pbx_eye_new_b);
            this.tbp_new_user.Controls.Add(this.pbx_eye_new_a);
            this.tbp_new_user.Controls.Add(this.labelset70);
            this.tbp_new_user.Controls.Add(this.cbx_new_language);
            this.tbp_new_user.Controls.Add(this.labelset6);
            this.tbp_new_user.Controls.Add(this.labelset9);
            this.tbp_new_user.Controls.Add(this.btn_create_user);
            this.tbp_new_user.Controls.Add(this.tbx_new_passw_2);
            this.tbp_new_user.Controls.Add(this.tbx_new_passw_1);
            this.tbp_new_user.Controls.Add(this.labelset10);
            this.tbp_new_user.Controls.Add(this.tbx_new_email);
            this.tbp_new_user.Controls.Add(this.tbx_new_user);
            this.tbp_new_user.Controls.Add(this.labelset11);
            this.tbp_new_user.Location = new System.Drawing.Point(4, 22);
            this.tbp_new_user.Name = "tbp_new_user";
            this.tbp_new_user.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_new_user.Size = new System.Drawing.Size(452, 269);
            this.tbp_new_user.TabIndex = 3;
            this.tbp_new_user.Text = "New User";
            // 
            // lbl_capslock_new
            // 
            this.lbl_capslock_new.AutoSize = true;
            this.lbl_capslock_new.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.lbl_capslock_new.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_capslock_new.ForeColor = System.Drawing.Color.Red;
            this.lbl_capslock_new.Location = new System.Drawing.Point(280, 152);
            this.lbl_capslock_new.Name = "lbl_capslock_new";
            this.lbl_capslock_new.Size = new System.Drawing.Size(127, 16);
            this.lbl_capslock_new.TabIndex = 36;
            this.lbl_capslock_new.Text = "Caps Lock is ON!";
            this.lbl_capslock_new.Visible = false;
            // 
            // pbx_eye_new_b
            // 
            this.pbx_eye_new_b.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbx_eye_new_b.Location = new System.Drawing.Point(408, 85);
            this.pbx_eye_new_b.Name = "pbx_eye_new_b";
            this.pbx_eye_new_b.Size = new System.Drawing.Size(27, 18);
            this.pbx_eye_new_b.TabIndex = 35;
            this.pbx_eye_new_b.TabStop = false;
            this.pbx_eye_new_b.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbx_MouseDown);
            this.pbx_eye_new_b.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbx_MouseUp);
            // 
            // pbx_eye_new_a
            // 
            this.pbx_eye_new_a.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbx_eye_new_a.Location = new System.Drawing.Point(408, 59);
            this.pbx_eye_new_a.Name = "pbx_eye_new_a";
            this.pbx_eye_new_a.Size = new System.Drawing.Size(27, 18);
            this.pbx_eye_new_a.TabIndex = 34;
            this.pbx_eye_new_a.TabStop = false;
            this.pbx_eye_new_a.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbx_MouseDown);
            this.pbx_eye_new_a.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbx_MouseUp);
            // 
            // labelset70
            // 
            this.labelset70.AutoSize = true;
            this.labelset70.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset70.Location = new System.Drawing.Point(6, 113);
            this.labelset70.Name = "labelset70";
            this.labelset70.Size = new System.Drawing.Size(58, 13);
            this.labelset70.TabIndex = 33;
            this.labelset70.Text = "Language:";
            // 
            // cbx_new_language
            // 
            this.cbx_new_language.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx_new_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_new_language.FormattingEnabled = true;
            this.cbx_new_language.Location = new System.Drawing.Point(141, 110);
            this.cbx_new_language.Name = "cbx_new_language";
            this.cbx_new_language.Size = new System.Drawing.Size(305, 21);
            this.cbx_new_language.Sorted = true;
            this.cbx_new_language.TabIndex = 4;
            // 
            // labelset6
            // 
            this.labelset6.AutoSize = true;
            this.labelset6.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset6.Location = new System.Drawing.Point(6, 87);
            this.labelset6.Name = "labelset6";
            this.labelset6.Size = new System.Drawing.Size(97, 13);
            this.labelset6.TabIndex = 31;
            this.labelset6.Text = "Repeat PassWord:";
            // 
            // labelset9
            // 
            this.labelset9.AutoSize = true;
            this.labelset9.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset9.Location = new System.Drawing.Point(6, 61);
            this.labelset9.Name = "labelset9";
            this.labelset9.Size = new System.Drawing.Size(59, 13);
            this.labelset9.TabIndex = 30;
            this.labelset9.Text = "PassWord:";
            // 
            // btn_create_user
            // 
            this.btn_create_user.Enabled = false;
            this.btn_create_user.Location = new System.Drawing.Point(141, 149);
            this.btn_create_user.Name = "btn_create_user";
            this.btn_create_user.Size = new System.Drawing.Size(100, 23);
            this.btn_create_user.TabIndex = 5;
            this.btn_create_user.Text = "Store";
            this.btn_create_user.UseVisualStyleBackColor = true;
            this.btn_create_user.Click += new System.EventHandler(this.btn_create_user_Click);
            // 
            // tbx_new_passw_2
            // 
            this.tbx_new_passw_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_new_passw_2.Location = new System.Drawing.Point(141, 84);
            this.tbx_new_passw_2.Name = "tbx_new_passw_2";
            this.tbx_new_passw_2.Size = new System.Drawing.Size(305, 20);
            this.tbx_new_passw_2.TabIndex = 3;
            this.tbx_new_passw_2.UseSystemPasswordChar = true;
            this.tbx_new_passw_2.TextChanged += new System.EventHandler(this.tbx_new_user_TextChanged);
            this.tbx_new_passw_2.EnabledChanged += new System.EventHandler(this.tbx_EnabledChanged);
            // 
            // tbx_new_passw_1
            // 
            this.tbx_new_passw_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_new_passw_1.Location = new System.Drawing.Point(141, 58);
            this.tbx_new_passw_1.Name = "tbx_new_passw_1";
            this.tbx_new_passw_1.Size = new System.Drawing.Size(305, 20);
            this.tbx_new_passw_1.TabIndex = 2;
            this.tbx_new_passw_1.UseSystemPasswordChar = true;
            this.tbx_new_passw_1.TextChanged += new System.EventHandler(this.tbx_new_user_TextChanged);
            this.tbx_new_passw_1.EnabledChanged += new System.EventHandler(this.tbx_EnabledChanged);
            // 
            // labelset10
            // 
            this.labelset10.AutoSize = true;
            this.labelset10.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset10.Location = new System.Drawing.Point(6, 35);
            this.labelset10.Name = "labelset10";
            this.labelset10.Size = new System.Drawing.Size(38, 13);
            this.labelset10.TabIndex = 29;
            this.labelset10.Text = "E-mail:";
            // 
            // tbx_new_email
            // 
            this.tbx_new_email.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_new_email.Location = new System.Drawing.Point(141, 32);
            this.tbx_new_email.Name = "tbx_new_email";
            this.tbx_new_email.Size = new System.Drawing.Size(305, 20);
            this.tbx_new_email.TabIndex = 1;
            this.tbx_new_email.TextChanged += new System.EventHandler(this.tbx_new_user_TextChanged);
            // 
            // tbx_new_user
            // 
            this.tbx_new_user.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_new_user.Location = new System.Drawing.Point(141, 6);
            this.tbx_new_user.Name = "tbx_new_user";
            this.tbx_new_user.Size = new System.Drawing.Size(305, 20);
            this.tbx_new_user.TabIndex = 0;
            this.tbx_new_user.TextChanged += new System.EventHandler(this.tbx_new_user_TextChanged);
            this.tbx_new_user.Leave += new System.EventHandler(this.tbx_textbox_leave);
            // 
            // labelset11
            // 
            this.labelset11.AutoSize = true;
            this.labelset11.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset11.Location = new System.Drawing.Point(6, 9);
            this.labelset11.Name = "labelset11";
            this.labelset11.Size = new System.Drawing.Size(85, 13);
            this.labelset11.TabIndex = 25;
            this.labelset11.Text = "New UserName:";
            // 
            // tbp_permits
            // 
            this.tbp_permits.BackColor = System.Drawing.SystemColors.Control;
            this.tbp_permits.Controls.Add(this.tbc_permits);
            this.tbp_permits.Location = new System.Drawing.Point(4, 22);
            this.tbp_permits.Name = "tbp_permits";
            this.tbp_permits.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_permits.Size = new System.Drawing.Size(452, 269);
            this.tbp_permits.TabIndex = 6;
            this.tbp_permits.Text = "Permits";
            // 
            // tbc_permits
            // 
            this.tbc_permits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbc_permits.Controls.Add(this.tbp_intern);
            this.tbc_permits.Controls.Add(this.tbp_extern);
            this.tbc_permits.Location = new System.Drawing.Point(7, 7);
            this.tbc_permits.Name = "tbc_permits";
            this.tbc_permits.SelectedIndex = 0;
            this.tbc_permits.Size = new System.Drawing.Size(439, 256);
            this.tbc_permits.TabIndex = 1;
            // 
            // tbp_intern
            // 
            this.tbp_intern.BackColor = System.Drawing.SystemColors.Control;
            this.tbp_intern.Controls.Add(this.lbl_mypermit_count);
            this.tbp_intern.Controls.Add(this.tbx_mypermit_count_frame);
            this.tbp_intern.Controls.Add(this.btn_search_perm);
            this.tbp_intern.Controls.Add(this.btn_clear_perm);
            this.tbp_intern.Controls.Add(this.btn_delete_perm);
            this.tbp_intern.Controls.Add(this.btn_store_perm);
            this.tbp_intern.Controls.Add(this.labelset1);
            this.tbp_intern.Controls.Add(this.labelset56);
            this.tbp_intern.Controls.Add(this.labelset55);
            this.tbp_intern.Controls.Add(this.tbx_mypermit);
            this.tbp_intern.Controls.Add(this.lbx_mypermit);
            this.tbp_intern.Controls.Add(this.labelset46);
            this.tbp_intern.Location = new System.Drawing.Point(4, 22);
            this.tbp_intern.Name = "tbp_intern";
            this.tbp_intern.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_intern.Size = new System.Drawing.Size(431, 230);
            this.tbp_intern.TabIndex = 0;
            this.tbp_intern.Text = "Granted by you";
            // 
            // lbl_mypermit_count
            // 
            this.lbl_mypermit_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_mypermit_count.BackColor = System.Drawing.Color.White;
            this.lbl_mypermit_count.Location = new System.Drawing.Point(371, 59);
            this.lbl_mypermit_count.Name = "lbl_mypermit_count";
            this.lbl_mypermit_count.Size = new System.Drawing.Size(53, 18);
            this.lbl_mypermit_count.TabIndex = 30;
            this.lbl_mypermit_count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbx_mypermit_count_frame
            // 
            this.tbx_mypermit_count_frame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_mypermit_count_frame.Location = new System.Drawing.Point(370, 58);
            this.tbx_mypermit_count_frame.Name = "tbx_mypermit_count_frame";
            this.tbx_mypermit_count_frame.Size = new System.Drawing.Size(55, 20);
            this.tbx_mypermit_count_frame.TabIndex = 37;
            this.tbx_mypermit_count_frame.TabStop = false;
            // 
            // btn_search_perm
            // 
            this.btn_search_perm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_search_perm.Enabled = false;
            this.btn_search_perm.Location = new System.Drawing.Point(115, 201);
            this.btn_search_perm.Name = "btn_search_perm";
            this.btn_search_perm.Size = new System.Drawing.Size(100, 23);
            this.btn_search_perm.TabIndex = 4;
            this.btn_search_perm.Text = "Search";
            this.btn_search_perm.UseVisualStyleBackColor = true;
            this.btn_search_perm.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // btn_clear_perm
            // 
            this.btn_clear_perm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_clear_perm.Enabled = false;
            this.btn_clear_perm.Location = new System.Drawing.Point(9, 201);
            this.btn_clear_perm.Name = "btn_clear_perm";
            this.btn_clear_perm.Size = new System.Drawing.Size(100, 23);
            this.btn_clear_perm.TabIndex = 3;
            this.btn_clear_perm.Text = "Clear";
            this.btn_clear_perm.UseVisualStyleBackColor = true;
            this.btn_clear_perm.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_delete_perm
            // 
            this.btn_delete_perm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_delete_perm.Enabled = false;
            this.btn_delete_perm.Location = new System.Drawing.Point(327, 201);
            this.btn_delete_perm.Name = "btn_delete_perm";
            this.btn_delete_perm.Size = new System.Drawing.Size(100, 23);
            this.btn_delete_perm.TabIndex = 6;
            this.btn_delete_perm.Text = "Delete";
            this.btn_delete_perm.UseVisualStyleBackColor = true;
            this.btn_delete_perm.Click += new System.EventHandler(this.btn_delete_perm_Click);
            // 
            // btn_store_perm
            // 
            this.btn_store_perm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_store_perm.Enabled = false;
            this.btn_store_perm.Location = new System.Drawing.Point(221, 201);
            this.btn_store_perm.Name = "btn_store_perm";
            this.btn_store_perm.Size = new System.Drawing.Size(100, 23);
            this.btn_store_perm.TabIndex = 5;
            this.btn_store_perm.Text = "Store";
            this.btn_store_perm.UseVisualStyleBackColor = true;
            this.btn_store_perm.Click += new System.EventHandler(this.btn_store_perm_Click);
            // 
            // labelset1
            // 
            this.labelset1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelset1.AutoSize = true;
            this.labelset1.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset1.Location = new System.Drawing.Point(314, 61);
            this.labelset1.Name = "labelset1";
            this.labelset1.Size = new System.Drawing.Size(38, 13);
            this.labelset1.TabIndex = 29;
            this.labelset1.Text = "Count:";
            // 
            // labelset56
            // 
            this.labelset56.AutoSize = true;
            this.labelset56.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset56.Location = new System.Drawing.Point(6, 61);
            this.labelset56.Name = "labelset56";
            this.labelset56.Size = new System.Drawing.Size(26, 13);
            this.labelset56.TabIndex = 28;
            this.labelset56.Text = "List:";
            // 
            // labelset55
            // 
            this.labelset55.AutoSize = true;
            this.labelset55.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset55.Location = new System.Drawing.Point(6, 35);
            this.labelset55.Name = "labelset55";
            this.labelset55.Size = new System.Drawing.Size(58, 13);
            this.labelset55.TabIndex = 27;
            this.labelset55.Text = "Username:";
            // 
            // tbx_mypermit
            // 
            this.tbx_mypermit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_mypermit.Location = new System.Drawing.Point(103, 32);
            this.tbx_mypermit.Name = "tbx_mypermit";
            this.tbx_mypermit.Size = new System.Drawing.Size(205, 20);
            this.tbx_mypermit.TabIndex = 1;
            this.tbx_mypermit.TextChanged += new System.EventHandler(this.tbx_mypermit_TextChanged);
            // 
            // lbx_mypermit
            // 
            this.lbx_mypermit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbx_mypermit.FormattingEnabled = true;
            this.lbx_mypermit.IntegralHeight = false;
            this.lbx_mypermit.Location = new System.Drawing.Point(103, 58);
            this.lbx_mypermit.Name = "lbx_mypermit";
            this.lbx_mypermit.Size = new System.Drawing.Size(205, 137);
            this.lbx_mypermit.Sorted = true;
            this.lbx_mypermit.TabIndex = 2;
            this.lbx_mypermit.SelectedIndexChanged += new System.EventHandler(this.lbx_mypermit_SelectedIndexChanged);
            // 
            // labelset46
            // 
            this.labelset46.AutoSize = true;
            this.labelset46.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset46.Location = new System.Drawing.Point(6, 9);
            this.labelset46.Name = "labelset46";
            this.labelset46.Size = new System.Drawing.Size(208, 13);
            this.labelset46.TabIndex = 24;
            this.labelset46.Text = "Other users, allowed to see your database:";
            // 
            // tbp_extern
            // 
            this.tbp_extern.BackColor = System.Drawing.SystemColors.Control;
            this.tbp_extern.Controls.Add(this.btn_grant_search);
            this.tbp_extern.Controls.Add(this.btn_grant_to_blacklist);
            this.tbp_extern.Controls.Add(this.btn_grant_clear);
            this.tbp_extern.Controls.Add(this.btn_grant_to_whitelist);
            this.tbp_extern.Controls.Add(this.splitContainer6);
            this.tbp_extern.Controls.Add(this.labelset59);
            this.tbp_extern.Location = new System.Drawing.Point(4, 22);
            this.tbp_extern.Name = "tbp_extern";
            this.tbp_extern.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_extern.Size = new System.Drawing.Size(431, 230);
            this.tbp_extern.TabIndex = 1;
            this.tbp_extern.Text = "Granted by others";
            // 
            // btn_grant_search
            // 
            this.btn_grant_search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_grant_search.Enabled = false;
            this.btn_grant_search.Location = new System.Drawing.Point(115, 201);
            this.btn_grant_search.Name = "btn_grant_search";
            this.btn_grant_search.Size = new System.Drawing.Size(100, 23);
            this.btn_grant_search.TabIndex = 5;
            this.btn_grant_search.Text = "Search";
            this.btn_grant_search.UseVisualStyleBackColor = true;
            this.btn_grant_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // btn_grant_to_blacklist
            // 
            this.btn_grant_to_blacklist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_grant_to_blacklist.Enabled = false;
            this.btn_grant_to_blacklist.Location = new System.Drawing.Point(221, 201);
            this.btn_grant_to_blacklist.Name = "btn_grant_to_blacklist";
            this.btn_grant_to_blacklist.Size = new System.Drawing.Size(100, 23);
            this.btn_grant_to_blacklist.TabIndex = 6;
            this.btn_grant_to_blacklist.Text = "To Blacklist";
            this.btn_grant_to_blacklist.UseVisualStyleBackColor = true;
            this.btn_grant_to_blacklist.Click += new System.EventHandler(this.btn_grant_to_blacklist_Click);
            // 
            // btn_grant_clear
            // 
            this.btn_grant_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_grant_clear.Enabled = false;
            this.btn_grant_clear.Location = new System.Drawing.Point(9, 201);
            this.btn_grant_clear.Name = "btn_grant_clear";
            this.btn_grant_clear.Size = new System.Drawing.Size(100, 23);
            this.btn_grant_clear.TabIndex = 4;
            this.btn_grant_clear.Text = "Clear";
            this.btn_grant_clear.UseVisualStyleBackColor = true;
            this.btn_grant_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_grant_to_whitelist
            // 
            this.btn_grant_to_whitelist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_grant_to_whitelist.Enabled = false;
            this.btn_grant_to_whitelist.Location = new System.Drawing.Point(327, 201);
            this.btn_grant_to_whitelist.Name = "btn_grant_to_whitelist";
            this.btn_grant_to_whitelist.Size = new System.Drawing.Size(100, 23);
            this.btn_grant_to_whitelist.TabIndex = 7;
            this.btn_grant_to_whitelist.Text = "To whitelist";
            this.btn_grant_to_whitelist.UseVisualStyleBackColor = true;
            this.btn_grant_to_whitelist.Click += new System.EventHandler(this.btn_grant_to_whitelist_Click);
            // 
            // splitContainer6
            // 
            this.splitContainer6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer6.Location = new System.Drawing.Point(3, 25);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.lbl_grants_count);
            this.splitContainer6.Panel1.Controls.Add(this.tbx_grants_count_frame);
            this.splitContainer6.Panel1.Controls.Add(this.labelset2);
            this.splitContainer6.Panel1.Controls.Add(this.tbx_grant);
            this.splitContainer6.Panel1.Controls.Add(this.labelset60);
            this.splitContainer6.Panel1.Controls.Add(this.lbx_grants);
            this.splitContainer6.Panel1.Controls.Add(this.labelset57);
            this.splitContainer6.Panel1MinSize = 40;
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.lbl_grants_bl_count);
            this.splitContainer6.Panel2.Controls.Add(this.tbx_grants_bl_count_frame);
            this.splitContainer6.Panel2.Controls.Add(this.labelset63);
            this.splitContainer6.Panel2.Controls.Add(this.lbx_grants_bl);
            this.splitContainer6.Panel2.Controls.Add(this.labelset64);
            this.splitContainer6.Panel2MinSize = 40;
            this.splitContainer6.Size = new System.Drawing.Size(425, 173);
            this.splitContainer6.SplitterDistance = 102;
            this.splitContainer6.SplitterWidth = 1;
            this.splitContainer6.TabIndex = 32;
            // 
            // lbl_grants_count
            // 
            this.lbl_grants_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_grants_count.BackColor = System.Drawing.Color.White;
            this.lbl_grants_count.Location = new System.Drawing.Point(368, 34);
            this.lbl_grants_count.Name = "lbl_grants_count";
            this.lbl_grants_count.Size = new System.Drawing.Size(53, 18);
            this.lbl_grants_count.TabIndex = 33;
            this.lbl_grants_count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbx_grants_count_frame
            // 
            this.tbx_grants_count_frame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_grants_count_frame.Location = new System.Drawing.Point(367, 33);
            this.tbx_grants_count_frame.Name = "tbx_grants_count_frame";
            this.tbx_grants_count_frame.Size = new System.Drawing.Size(55, 20);
            this.tbx_grants_count_frame.TabIndex = 36;
            this.tbx_grants_count_frame.TabStop = false;
            // 
            // labelset2
            // 
            this.labelset2.AutoSize = true;
            this.labelset2.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset2.Location = new System.Drawing.Point(3, 10);
            this.labelset2.Name = "labelset2";
            this.labelset2.Size = new System.Drawing.Size(58, 13);
            this.labelset2.TabIndex = 35;
            this.labelset2.Text = "Username:";
            // 
            // tbx_grant
            // 
            this.tbx_grant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_grant.Location = new System.Drawing.Point(100, 7);
            this.tbx_grant.Name = "tbx_grant";
            this.tbx_grant.Size = new System.Drawing.Size(205, 20);
            this.tbx_grant.TabIndex = 1;
            this.tbx_grant.TextChanged += new System.EventHandler(this.tbx_grant_TextChanged);
            // 
            // labelset60
            // 
            this.labelset60.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelset60.AutoSize = true;
            this.labelset60.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset60.Location = new System.Drawing.Point(311, 36);
            this.labelset60.Name = "labelset60";
            this.labelset60.Size = new System.Drawing.Size(38, 13);
            this.labelset60.TabIndex = 32;
            this.labelset60.Text = "Count:";
            // 
            // lbx_grants
            // 
            this.lbx_grants.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbx_grants.FormattingEnabled = true;
            this.lbx_grants.IntegralHeight = false;
            this.lbx_grants.Location = new System.Drawing.Point(100, 33);
            this.lbx_grants.Name = "lbx_grants";
            this.lbx_grants.Size = new System.Drawing.Size(205, 66);
            this.lbx_grants.Sorted = true;
            this.lbx_grants.TabIndex = 2;
            this.lbx_grants.SelectedIndexChanged += new System.EventHandler(this.lbx_grants_SelectedIndexChanged);
            // 
            // labelset57
            // 
            this.labelset57.AutoSize = true;
            this.labelset57.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset57.Location = new System.Drawing.Point(3, 36);
            this.labelset57.Name = "labelset57";
            this.labelset57.Size = new System.Drawing.Size(61, 13);
            this.labelset57.TabIndex = 30;
            this.labelset57.Text = "Databases:";
            // 
            // lbl_grants_bl_count
            // 
            this.lbl_grants_bl_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_grants_bl_count.BackColor = System.Drawing.Color.White;
            this.lbl_grants_bl_count.Location = new System.Drawing.Point(368, 4);
            this.lbl_grants_bl_count.Name = "lbl_grants_bl_count";
            this.lbl_grants_bl_count.Size = new System.Drawing.Size(53, 18);
            this.lbl_grants_bl_count.TabIndex = 37;
            this.lbl_grants_bl_count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbx_grants_bl_count_frame
            // 
            this.tbx_grants_bl_count_frame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_grants_bl_count_frame.Location = new System.Drawing.Point(367, 3);
            this.tbx_grants_bl_count_frame.Name = "tbx_grants_bl_count_frame";
            this.tbx_grants_bl_count_frame.Size = new System.Drawing.Size(55, 20);
            this.tbx_grants_bl_count_frame.TabIndex = 37;
            this.tbx_grants_bl_count_frame.TabStop = false;
            // 
            // labelset63
            // 
            this.labelset63.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelset63.AutoSize = true;
            this.labelset63.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset63.Location = new System.Drawing.Point(313, 6);
            this.labelset63.Name = "labelset63";
            this.labelset63.Size = new System.Drawing.Size(38, 13);
            this.labelset63.TabIndex = 36;
            this.labelset63.Text = "Count:";
            // 
            // lbx_grants_bl
            // 
            this.lbx_grants_bl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbx_grants_bl.ForeColor = System.Drawing.Color.Red;
            this.lbx_grants_bl.FormattingEnabled = true;
            this.lbx_grants_bl.IntegralHeight = false;
            this.lbx_grants_bl.Location = new System.Drawing.Point(100, 3);
            this.lbx_grants_bl.Name = "lbx_grants_bl";
            this.lbx_grants_bl.Size = new System.Drawing.Size(205, 64);
            this.lbx_grants_bl.Sorted = true;
            this.lbx_grants_bl.TabIndex = 3;
            this.lbx_grants_bl.SelectedIndexChanged += new System.EventHandler(this.lbx_grants_bl_SelectedIndexChanged);
            // 
            // labelset64
            // 
            this.labelset64.AutoSize = true;
            this.labelset64.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset64.Location = new System.Drawing.Point(3, 6);
            this.labelset64.Name = "labelset64";
            this.labelset64.Size = new System.Drawing.Size(53, 13);
            this.labelset64.TabIndex = 34;
            this.labelset64.Text = "BlackList:";
            // 
            // labelset59
            // 
            this.labelset59.AutoSize = true;
            this.labelset59.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset59.Location = new System.Drawing.Point(6, 9);
            this.labelset59.Name = "labelset59";
            this.labelset59.Size = new System.Drawing.Size(182, 13);
            this.labelset59.TabIndex = 29;
            this.labelset59.Text = "Databases you have access to view:";
            // 
            // tbp_generel
            // 
            this.tbp_generel.BackColor = System.Drawing.Color.Transparent;
            this.tbp_generel.Controls.Add(this.chb_show_eye);
            this.tbp_generel.Controls.Add(this.chb_capitalise_author);
            this.tbp_generel.Controls.Add(this.chb_start_with_windows);
            this.tbp_generel.Controls.Add(this.chb_capitalise_first);
            this.tbp_generel.Controls.Add(this.chb_always_save_geom);
            this.tbp_generel.Controls.Add(this.chb_topmost);
            this.tbp_generel.Controls.Add(this.labelset71);
            this.tbp_generel.Controls.Add(this.cbx_gen_language);
            this.tbp_generel.Controls.Add(this.chb_save_geom);
            this.tbp_generel.Location = new System.Drawing.Point(4, 22);
            this.tbp_generel.Name = "tbp_generel";
            this.tbp_generel.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_generel.Size = new System.Drawing.Size(452, 269);
            this.tbp_generel.TabIndex = 4;
            this.tbp_generel.Text = "General";
            // 
            // chb_show_eye
            // 
            this.chb_show_eye.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_show_eye.Checked = true;
            this.chb_show_eye.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_show_eye.Location = new System.Drawing.Point(5, 172);
            this.chb_show_eye.Name = "chb_show_eye";
            this.chb_show_eye.Size = new System.Drawing.Size(151, 24);
            this.chb_show_eye.TabIndex = 7;
            this.chb_show_eye.Text = "Show password 'eye'";
            this.chb_show_eye.UseVisualStyleBackColor = true;
            this.chb_show_eye.CheckedChanged += new System.EventHandler(this.chb_control_CheckedChanged);
            // 
            // chb_capitalise_author
            // 
            this.chb_capitalise_author.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_capitalise_author.Checked = true;
            this.chb_capitalise_author.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_capitalise_author.Location = new System.Drawing.Point(207, 82);
            this.chb_capitalise_author.Name = "chb_capitalise_author";
            this.chb_capitalise_author.Size = new System.Drawing.Size(210, 24);
            this.chb_capitalise_author.TabIndex = 4;
            this.chb_capitalise_author.Text = "Capitalise first letters in author name";
            this.chb_capitalise_author.UseVisualStyleBackColor = true;
            this.chb_capitalise_author.CheckedChanged += new System.EventHandler(this.chb_capitalise_CheckedChanged);
            // 
            // chb_start_with_windows
            // 
            this.chb_start_with_windows.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_start_with_windows.Location = new System.Drawing.Point(5, 142);
            this.chb_start_with_windows.Name = "chb_start_with_windows";
            this.chb_start_with_windows.Size = new System.Drawing.Size(151, 24);
            this.chb_start_with_windows.TabIndex = 6;
            this.chb_start_with_windows.Text = "Start with Windows";
            this.chb_start_with_windows.UseVisualStyleBackColor = true;
            // 
            // chb_capitalise_first
            // 
            this.chb_capitalise_first.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_capitalise_first.Checked = true;
            this.chb_capitalise_first.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_capitalise_first.Location = new System.Drawing.Point(207, 52);
            this.chb_capitalise_first.Name = "chb_capitalise_first";
            this.chb_capitalise_first.Size = new System.Drawing.Size(210, 24);
            this.chb_capitalise_first.TabIndex = 2;
            this.chb_capitalise_first.Text = "Capitalise first letter";
            this.chb_capitalise_first.UseVisualStyleBackColor = true;
            this.chb_capitalise_first.CheckedChanged += new System.EventHandler(this.chb_capitalise_CheckedChanged);
            // 
            // chb_always_save_geom
            // 
            this.chb_always_save_geom.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_always_save_geom.Checked = true;
            this.chb_always_save_geom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_always_save_geom.Location = new System.Drawing.Point(5, 82);
            this.chb_always_save_geom.Name = "chb_always_save_geom";
            this.chb_always_save_geom.Size = new System.Drawing.Size(151, 24);
            this.chb_always_save_geom.TabIndex = 3;
            this.chb_always_save_geom.Text = "Remember last position";
            this.chb_always_save_geom.UseVisualStyleBackColor = true;
            this.chb_always_save_geom.CheckedChanged += new System.EventHandler(this.chb_always_save_geom_CheckedChanged);
            // 
            // chb_topmost
            // 
            this.chb_topmost.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_topmost.Location = new System.Drawing.Point(5, 112);
            this.chb_topmost.Name = "chb_topmost";
            this.chb_topmost.Size = new System.Drawing.Size(151, 24);
            this.chb_topmost.TabIndex = 5;
            this.chb_topmost.Text = "Always on top";
            this.chb_topmost.UseVisualStyleBackColor = true;
            this.chb_topmost.CheckedChanged += new System.EventHandler(this.chb_control_CheckedChanged);
            // 
            // labelset71
            // 
            this.labelset71.AutoSize = true;
            this.labelset71.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.labelset71.Location = new System.Drawing.Point(6, 22);
            this.labelset71.Name = "labelset71";
            this.labelset71.Size = new System.Drawing.Size(95, 13);
            this.labelset71.TabIndex = 0;
            this.labelset71.Text = "Default Language:";
            // 
            // cbx_gen_language
            // 
            this.cbx_gen_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_gen_language.FormattingEnabled = true;
            this.cbx_gen_language.Location = new System.Drawing.Point(142, 19);
            this.cbx_gen_language.Name = "cbx_gen_language";
            this.cbx_gen_language.Size = new System.Drawing.Size(216, 21);
            this.cbx_gen_language.Sorted = true;
            this.cbx_gen_language.TabIndex = 0;
            this.cbx_gen_language.SelectedIndexChanged += new System.EventHandler(this.cbx_gen_language_SelectedIndexChanged);
            // 
            // chb_save_geom
            // 
            this.chb_save_geom.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_save_geom.Location = new System.Drawing.Point(5, 52);
            this.chb_save_geom.Name = "chb_save_geom";
            this.chb_save_geom.Size = new System.Drawing.Size(151, 24);
            this.chb_save_geom.TabIndex = 1;
            this.chb_save_geom.Text = "Remember this position";
            this.chb_save_geom.UseVisualStyleBackColor = true;
            this.chb_save_geom.CheckedChanged += new System.EventHandler(this.chb_save_geom_CheckedChanged);
            // 
            // tbp_about
            // 
            this.tbp_about.BackColor = System.Drawing.Color.Transparent;
            this.tbp_about.Controls.Add(this.labelset74);
            this.tbp_about.Controls.Add(this.labelset17);
            this.tbp_about.Controls.Add(this.labelset75);
            this.tbp_about.Location = new System.Drawing.Point(4, 22);
            this.tbp_about.Name = "tbp_about";
            this.tbp_about.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_about.Size = new System.Drawing.Size(452, 269);
            this.tbp_about.TabIndex = 5;
            this.tbp_about.Text = "About SOBD";
            // 
            // labelset74
            // 
            this.labelset74.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelset74.BackColor = System.Drawing.Color.White;
            this.labelset74.Location = new System.Drawing.Point(136, 21);
            this.labelset74.Name = "labelset74";
            this.labelset74.Size = new System.Drawing.Size(180, 65);
            this.labelset74.TabIndex = 24;
            this.labelset74.Text = "DranoLix BookDataBase\r\nVersion 1.000\r\n© 2008 DranoLix Corporation.\r\nAll rights reserved.";
            this.labelset74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelset17
            // 
            this.labelset17.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelset17.BackColor = System.Drawing.Color.White;
            this.labelset17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelset17.Location = new System.Drawing.Point(6, 3);
            this.labelset17.Name = "labelset17";
            this.labelset17.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.labelset17.Size = new System.Drawing.Size(440, 263);
            this.labelset17.TabIndex = 25;
            this.labelset17.Text = resources.GetString("labelset17.Text");
            // 
            // labelset75
            // 
            this.labelset75.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelset75.BackColor = System.Drawing.Color.White;
            this.labelset75.Location = new System.Drawing.Point(16, 13);
            this.labelset75.Name = "labelset75";
            this.labelset75.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.labelset75.Size = new System.Drawing.Size(420, 243);
            this.labelset75.TabIndex = 23;
            // 
            // pbx_logo
            // 
            this.pbx_logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbx_logo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbx_logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbx_logo.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbx_logo.ErrorImage")));
            this.pbx_logo.Image = ((System.Drawing.Image)(resources.GetObject("pbx_logo.Image")));
            this.pbx_logo.Location = new System.Drawing.Point(311, 12);
            this.pbx_logo.Name = "pbx_logo";
            this.pbx_logo.Size = new System.Drawing.Size(159, 36);
            this.pbx_logo.TabIndex = 24;
            this.pbx_logo.TabStop = false;
            this.pbx_logo.Click += new System.EventHandler(this.pbx_logo_Click);
            // 
            // tm_flash_text
            // 
            this.tm_flash_text.Enabled = true;
            this.tm_flash_text.Interval = 350;
            this.tm_flash_text.Tick += new System.EventHandler(this.tm_flash_text_Tick);
            // 
            // btn_remove_user
            // 
            this.btn_remove_user.Enabled = false;
            this.btn_remove_user.Location = new System.Drawing.Point(305, 115);
            this.btn_remove_user.Name = "btn_remove_user";
            this.btn_remove_user.Size = new System.Drawing.Size(100, 23);
            this.btn_remove_user.TabIndex = 27;
            this.btn_remove_user.Tag = "";
            this.btn_remove_user.Text = "Remove User";
            this.btn_remove_user.UseVisualStyleBackColor = true;
            this.btn_remove_user.Click += new System.EventHandler(this.btn_remove_user_Click);
            // 
            // settings
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 362);
            this.Controls.Add(this.pbx_logo);
            this.Controls.Add(this.tbc_system);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Organize and Settings";
            this.tbc_system.ResumeLayout(false);
            this.tbp_login.ResumeLayout(false);
            this.tbp_login.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_eye_con)).EndInit();
            this.tbp_user_data.ResumeLayout(false);
            this.tbp_user_data.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_eye_mod_b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_eye_mod_a)).EndInit();
            this.tbp_new_user.ResumeLayout(false);
            this.tbp_new_user.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_eye_new_b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_eye_new_a)).EndInit();
            this.tbp_permits.ResumeLayout(false);
            this.tbc_permits.ResumeLayout(false);
            this.tbp_intern.ResumeLayout(false);
            this.tbp_intern.PerformLayout();
            this.tbp_extern.ResumeLayout(false);
            this.tbp_extern.PerformLayout();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.Panel2.PerformLayout();
            this.splitContainer6.ResumeLayout(false);
            this.tbp_generel.ResumeLayout(false);
            this.tbp_generel.PerformLayout();
            this.tbp_about.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbx_logo)).EndInit();
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Fills the dialog from frm_main. The order matters: combos get their items before
		/// SelectedItem is set, and the early return for a signed-out user skips loading the
		/// permission lists.
		/// </summary>
		public settings(Form par_form)
		{
			InitializeComponent();
			frm_main = (main)par_form;
			// The default result is "CANCEL"; a successful login changes it to "OK".
			frm_main.st_settings = "CANCEL";
			Closing += new CancelEventHandler(pr_formclosing);
			Load += new EventHandler(pr_form_load);
			// The checkbox reflects whether the Run value exists, so the setting survives between
			// runs without its own storage.
			if (rk_startwithwindows.GetValue("BelmeDex") == null)
				chb_start_with_windows.Checked = false;
			else
				chb_start_with_windows.Checked = true;
			// Shows or hides the password eyes from _controledit, which holds the edited copy of
			// the options.
			pr_set_eye(frm_main._controledit.showeye);
			foreach (user u in frm_main._users.items)
			{
				cbx_user.Items.Add(u.name);
			}
			foreach (object o in frm_main.ls_languages)
			{
				cbx_gen_language.Items.Add(o.ToString());
				cbx_new_language.Items.Add(o.ToString());
				cbx_language.Items.Add(o.ToString());
			}
			cbx_gen_language.SelectedItem = frm_main._control.defaultlanguage;
			cbx_new_language.SelectedItem = frm_main._control.defaultlanguage;
			chb_always_save_geom.Checked = frm_main._control.savelastposition;
			chb_save_geom.Checked = frm_main.bl_save_position;
			chb_topmost.Checked = frm_main._control.ontop;
			chb_show_eye.Checked = frm_main._control.showeye;
			pr_set_language();
			// With bl_no_db set, the user box accepts only names from the list, and the capitalise
			// boxes and permission editing are disabled further down.
			if (frm_main.bl_no_db)
				cbx_user.DropDownStyle = ComboBoxStyle.DropDownList;
			else
				cbx_user.DropDownStyle = ComboBoxStyle.DropDown;
			// Signed out (no user, or index 0): preselect the name in st_data_settings, if there
			// is one, and focus the password box.
			if ((frm_main._activeuser == null) || (frm_main._activeuser.index == 0))
			{
				tbc_system.SelectedTab = tbp_login;
				if (frm_main.st_data_settings != "")
				{
					cbx_user.SelectedItem = frm_main.st_data_settings;
					ActiveControl = tbx_passw;
				}
				return;
			}
			// The flag stops chb_capitalise_CheckedChanged from writing these loaded values
			// straight back to the user.
			bl_inside_call = true;
			chb_capitalise_first.Checked = frm_main._activeuser.first_letter_capital;
			chb_capitalise_author.Checked = frm_main._activeuser.all_letter_capitals;
			bl_inside_call = false;
			if (frm_main.bl_no_db)
			{
				chb_capitalise_author.Enabled = false;
				chb_capitalise_first.Enabled = false;
				cbx_user.SelectedItem = frm_main._activeuser.name;
				btn_logout.Enabled = true;
			}
			else
			{
				cbx_user.SelectedItem = frm_main._activeuser.name;
				tbx_corr_user.Text = frm_main._activeuser.name;
				tbx_corr_email.Text = frm_main._activeuser.email;
				tbx_corr_passw_1.Text = frm_main._activeuser.password;
				tbx_corr_passw_2.Text = frm_main._activeuser.password;
				cbx_language.SelectedItem = frm_main._activeuser.language;
				cbx_user.Text = frm_main._activeuser.name;
				// Looks up the signed-in user in the stored list, ignoring case. A match means the
				// user is saved, so its save-password and auto-login flags are shown.
				foreach (user u in frm_main._users.items)
				{
					if (cbx_user.Text.ToUpper() == u.name.ToUpper())
					{
						chb_save_user.Checked = true;
						chb_save_passw.Checked = u.savepassword;
						chb_auto_login.Checked = u.autologin;
						break;
					}
				}
			}
			pr_load_permissions_in(false);
			pr_load_permissions_ex(false);
		}

		/// <summary>
		/// Returns "" for null, otherwise the string unchanged.
		/// </summary>
		public string fn_isnull(string par_string)
		{
			if (par_string == null)
				return "";
			else
				return par_string;
		}
		
		public bool fn_check_email(string par_email)
		{
			const string st_regularexpression
				= "^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,}|[0-9]{1,3})(\\]?)$";
           	Regex re = new Regex(st_regularexpression);
           	if (re.IsMatch(par_email))
           		return (true);
            else
                return (false);
		}
		
		/// <summary>
		/// Enables Update only when signed in, the name is not blank, the e-mail is valid, both
		/// password boxes match and are not blank, and at least one field differs from the active
		/// user's stored values.
		/// </summary>
		public void pr_check_corr_buttons()
		{

			bool bl_act = true;
			if ((frm_main._activeuser == null) || (frm_main._activeuser.index == 0))
			{
				btn_update.Enabled = false;
				return;
			}
			if (tbx_corr_user.Text.Trim() == "")
				bl_act = false;
			if (!fn_check_email(tbx_corr_email.Text))
				bl_act = false;
				if ((tbx_corr_passw_1.Text != tbx_corr_passw_2.Text) | (tbx_corr_passw_1.Text.Trim() == ""))
					bl_act = false;
			// If name, e-mail, password and language all equal the stored values, there is nothing
			// to send.
			if ((tbx_corr_user.Text.Trim() == frm_main._activeuser.name) & (tbx_corr_email.Text == frm_main._activeuser.email)
				& (tbx_corr_passw_1.Text == frm_main._activeuser.password) & (cbx_language.Text == frm_main._activeuser.language))
				bl_act = false;
			btn_update.Enabled = bl_act;


		}

		/// <summary>
		/// Runs on every close attempt. It syncs the Run value first, so the start-with-Windows
		/// choice is saved even when the close is then cancelled.
		/// </summary>
		void pr_formclosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (chb_start_with_windows.Checked)
			{
				rk_startwithwindows.SetValue("BelmeDex", Application.ExecutablePath);
			}
			else
			{
				rk_startwithwindows.DeleteValue("BelmeDex", false);
			}
			// bl_close starts true, so closing is normally allowed; only a false value cancels.
			if (bl_close)
				return;
			e.Cancel = true;
		}

        /// <summary>
        /// Lets a Windows shutdown or logoff close the dialog even when bl_close is false.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The message goes to the base handler first, then the close is forced.
            base.WndProc(ref m);
            const int WM_QUERYENDSESSION = 0x11;
            if (m.Msg == WM_QUERYENDSESSION)
            {
                bl_close = true;
                this.Close();
            }
        }

         
		/// <summary>
		/// Switches the login and modify-data controls between signed-in and signed-out states.
		/// Signed in: login inputs are locked and the modify fields are filled from the active
		/// user. Signed out: the reverse, with the modify fields cleared and the language set to
		/// the default.
		/// </summary>
		public void pr_adjust_gui()
		{
			if ((frm_main._activeuser != null) && (frm_main._activeuser.index > 0))
			{
				cbx_user.Enabled = false;
				tbx_passw.Enabled = false;
                chb_auto_login.Enabled = false;
                chb_save_passw.Enabled = false;
                chb_save_user.Enabled = false;
                btn_login.Enabled = false;
                btn_logout.Enabled = true;
				tbx_corr_user.Enabled = true;
				tbx_corr_passw_1.Enabled = true;
				tbx_corr_passw_2.Enabled = true;
				tbx_corr_email.Enabled = true;
				cbx_language.Enabled = true;
				btn_update.Enabled = false;
				tbx_corr_user.Text = frm_main._activeuser.name;
				tbx_corr_email.Text = frm_main._activeuser.email;
				tbx_corr_passw_1.Text = frm_main._activeuser.password;
				tbx_corr_passw_2.Text = frm_main._activeuser.password;
				cbx_language.Text = frm_main._activeuser.language;
				// Guarded so these assignments do not go back to _activeuser through
				// chb_capitalise_CheckedChanged.
				bl_inside_call = true;
				chb_capitalise_first.Checked = frm_main._activeuser.first_letter_capital;
				chb_capitalise_author.Checked = frm_main._activeuser.all_letter_capitals;
				bl_inside_call = false;
                chb_capitalise_first.Enabled = true;
                chb_capitalise_author.Enabled = true;
			}
			else
			{
                cbx_user.Enabled = true;
                tbx_passw.Enabled = true;
                chb_auto_login.Enabled = true;
                chb_save_passw.Enabled = true;
                chb_save_user.Enabled = true;
                btn_logout.Enabled = false;
				tbx_corr_user.Enabled = false;
				tbx_corr_passw_1.Enabled = false;
				tbx_corr_passw_2.Enabled = false;
				tbx_corr_email.Enabled = false;
				cbx_language.Enabled = false;
				btn_update.Enabled = false;
				tbx_corr_user.Text = "";
				tbx_corr_email.Text = "";
				tbx_corr_passw_1.Text = "";
				tbx_corr_passw_2.Text = "";
				cbx_language.Text = frm_main._control.defaultlanguage;
				chb_capitalise_first.Enabled = false;
				chb_capitalise_author.Enabled = false;
			}
		}

		/// <summary>
		/// Syncs the stored user list with par_user according to chb_save_user. An entry with the
		/// same index is replaced when saving, or removed when not. A missing entry is added only
		/// when saving. An identical entry that is still saved causes no write. Each change is
		/// persisted with frm_main.pr_save_users.
		/// </summary>
		public void pr_check_and_update_user(user par_user)
		{
			// An empty list with saving off needs no change.
			if ((frm_main._users.items.Count == 0) & !chb_save_user.Checked)
			{
				return;
			}
			if ((frm_main._users.items.Count == 0) & chb_save_user.Checked)
			{
				frm_main._users.items.Add(par_user);
				frm_main.pr_save_users();
				return;
			}
			int i = 0;
			int i_foundno = -1;
			while (i < frm_main._users.items.Count)
			{
				// Entries are matched by index, not name, so a renamed user replaces its old
				// entry. If the entry is identical but saving is off, it falls to the else branch
				// and is removed.
				if (frm_main._users.items[i].index == par_user.index)
				{
					if (
						frm_main.fn_compare_user(frm_main._users.items[i], par_user) & (chb_save_user.Checked)
					)
					{
						 return;
					}
					else
					{
						i_foundno = i;
						break;
					}
				}
				i = i + 1;
			}
			// i_foundno stays -1 when no entry has par_user's index.
			if (i_foundno > -1)
			{
				if (chb_save_user.Checked)
					frm_main._users.items[i_foundno] = par_user;
				else
					frm_main._users.items.RemoveAt(i_foundno);
				frm_main.pr_save_users();
				return;

			}
			if (!chb_save_user.Checked)
				return;
			else
			{
				frm_main._users.items.Add(par_user);
				frm_main.pr_save_users();
				return;
			}

		}

		



		private void pbx_logo_Click(object sender, EventArgs e)
		{
			frm_main.pr_open_link("http://www.dranolix.example");
		}

		private void input_TextChanged(object sender, EventArgs e)
		{
			pr_check_new_data();
		}

		/// <summary>
		/// Creates an account on the server from the New User tab. On success it either signs in as
		/// the new user, or asks before replacing the current user. The name is trimmed and the
		/// e-mail lowercased before sending.
		/// </summary>
		private void btn_create_user_Click(object sender, EventArgs e)
		{
            tbx_new_user.Text = tbx_new_user.Text.Trim();
            tbx_new_email.Text = tbx_new_email.Text.ToLower().Trim();
            string st_ret;

			try
			{
				// Each field passes through frm_main.fn_text2ascii before going into the query
				// string.
				st_ret =
					frm_main.fn_webrequest(
						"usercreate.php?par1=" + frm_main.fn_text2ascii(tbx_new_user.Text) + 
						"&par2=" + frm_main.fn_text2ascii(tbx_new_passw_1.Text) +
						"&par3=" + frm_main.fn_text2ascii(tbx_new_email.Text) +
						"&par4=" + frm_main.fn_text2ascii(cbx_new_language.Text)
						, true);
                if (frm_main.fn_check_timeout(st_ret))
                    tbx_new_user.Focus();
            }
			catch
			{
				// Any exception leaves a reply that contains neither success marker, so the
				// generic database error box is shown.
				st_ret = "Fejl i DB";
			}
			if (st_ret.IndexOf("NYOPRETTELSE OK") != -1)
			{
				string st_mess = frm_main.fn_get_control_text("txtusercreate");
				st_mess = st_mess.Replace("¤", tbx_new_user.Text);
				WelreLix.mboxinfo.ShowBox(null, st_mess, frm_main.st_typeinfo);
				frm_main._xmldata = new xmlresult();
				// Reads the new account index from the reply into frm_main._xmldata;
				// pr_login_newuser reads that value.
				frm_main._xmldata = 
					frm_main.fn_getlabeldata(st_ret, "(  medlindex)", frm_main._xmldata.position);

				// Nobody signed in: log in straight away. Otherwise ask yes/no, with ¤1 and ¤2
				// replaced by the current and new names.
				if ((frm_main._activeuser == null)||(frm_main._activeuser.index <= 0))
				{
					pr_login_newuser();
				}
				else
				{
					st_mess = frm_main.fn_get_control_text("txtnewuserlogin").Replace("¤1", frm_main._activeuser.name).Replace("¤2", tbx_new_user.Text);
					if (WelreLix.mboxwarn_yn.ShowBox(null, st_mess, frm_main.st_typeinfo) == "YES")
					{
						frm_main.pr_logout(false);
						pr_login_newuser();
					}
				}
				tbx_new_user.Text = "";
				tbx_new_email.Text = "";
				tbx_new_passw_1.Text = "";
				tbx_new_passw_2.Text = "";
			}
			else if (st_ret.IndexOf("NYOPRETTELSE FINDES") != -1)
			{
				string st_mess = frm_main.fn_get_control_text("txtuserexist");
				st_mess = st_mess.Replace("¤", tbx_new_user.Text);
				WelreLix.mboxwarn_ok.ShowBox(null, st_mess, frm_main.st_typeinfo);
			}
			else
			{
				string st_mess = frm_main.fn_get_control_text("txtdberror");
				WelreLix.mboxwarn_ok.ShowBox(null, st_mess, frm_main.st_typewarn);
			}
			tbx_new_user.Focus();

		}

		/// <summary>
		/// Logs in with the index saved by btn_create_user_Click and the password just entered. On
		/// success it applies the user's capitalisation and language, stores the user if chosen,
		/// sets "OK", and closes.
		/// </summary>
		public void pr_login_newuser()
		{
			// Convert.ToInt64 throws if _xmldata.text is not a number.
			frm_main.pr_login(Convert.ToInt64(frm_main._xmldata.text), "", tbx_new_passw_1.Text);
			if ((frm_main._activeuser == null) || (frm_main._activeuser.index == 0))
			{
				string st_mess = frm_main.fn_get_control_text("txtdberror");
				WelreLix.mboxwarn_ok.ShowBox(null, st_mess, frm_main.st_typewarn);
			}
			else
			{
                frm_main.bl_caps_all = frm_main._activeuser.all_letter_capitals;
                frm_main.bl_caps_first = frm_main._activeuser.first_letter_capital;
				pr_set_language();
				cbx_user.Text = frm_main._activeuser.name;
				frm_main._activeuser.savepassword = chb_save_passw.Checked;
				frm_main._activeuser.autologin = chb_auto_login.Checked;
                pr_check_and_update_user(frm_main._activeuser);
				frm_main.st_settings = "OK";
        		bl_close = true;
        		Close();
			}
		}

		/// <summary>
		/// Enables Create only when name, both passwords, e-mail and language are filled, the
		/// passwords are equal, and the e-mail passes fn_check_email.
		/// </summary>
		public void pr_check_new_data()
		{
			btn_create_user.Enabled = false;
			bool bl_activate = true;
			if ((tbx_new_user.Text.Trim().Length == 0) || (tbx_new_passw_1.Text.Length == 0) || (tbx_new_passw_2.Text.Length == 0) || (tbx_new_email.Text.Length == 0) || (cbx_new_language.Text == ""))
			{
				bl_activate = false;
			}
			if ((tbx_new_passw_1.Text != tbx_new_passw_2.Text))
			{
				bl_activate = false;
			}
			if (!fn_check_email(tbx_new_email.Text))
			{
				bl_activate = false;
			}
			btn_create_user.Enabled = bl_activate;
		}



		/// <summary>
		/// When the eye option is off, all five eyes are hidden. Otherwise each eye gets the
		/// enabled or disabled image to match its password box, and tbx_EnabledChanged calls this
		/// again when a box changes.
		/// </summary>
		public void pr_set_eye(bool par_showeye)
		{
			if (!par_showeye)
			{
				pbx_eye_con.Visible = false;
				pbx_eye_mod_a.Visible = false;
				pbx_eye_mod_b.Visible = false;
                pbx_eye_new_a.Visible = false;
                pbx_eye_new_b.Visible = false;
				return;
			}
			pbx_eye_con.Image = fn_get_eye_image(tbx_passw.Enabled);
			pbx_eye_mod_a.Image = fn_get_eye_image(tbx_corr_passw_1.Enabled);
			pbx_eye_mod_b.Image = fn_get_eye_image(tbx_corr_passw_2.Enabled);
			pbx_eye_new_a.Image = fn_get_eye_image(tbx_new_passw_1.Enabled);
			pbx_eye_new_b.Image = fn_get_eye_image(tbx_new_passw_2.Enabled);
			pbx_eye_con.Visible = true;
			pbx_eye_mod_a.Visible = true;
			pbx_eye_mod_b.Visible = true;
			pbx_eye_new_a.Visible = true;
			pbx_eye_new_b.Visible = true;
		}

		/// <summary>
		/// Picks frm_main's enabled or disabled eye image.
		/// </summary>
		public Image fn_get_eye_image(bool par_enabled)
		{
			if (par_enabled)
				return (frm_main.im_eyeenable);
			else
				return (frm_main.im_eyedisable);
		}


		/// <summary>
		/// Does nothing until a language table with at least one entry exists. It then sets the
		/// title and retranslates the controls, and finally asks frm_main to retranslate itself.
		/// </summary>
		public void pr_set_language()
		{
            if (frm_main._currlanguages == null) return;
            if (frm_main._currlanguages.items == null) return;
            if (frm_main._currlanguages.items.Count == 0) return;
			this.Text = frm_main.fn_get_control_text("mnu_tools_settings");
			foreach (Control ctrl in this.Controls)
			{
				pr_text_control(ctrl);
			}
			frm_main.pr_set_language();
		}

		/// <summary>
		/// Sets a control's text from frm_main.fn_get_control_text, keyed by the control's Name,
		/// then recurses into its children. Text and combo boxes are skipped so user input is not
		/// overwritten. Names starting with "lbl_" are skipped unless they start with
		/// "lbl_capslock_": "lbl_mypermit_count" keeps its number, while "lbl_capslock_new" is
		/// translated.
		/// </summary>
		public void pr_text_control(Control par_ctrl)
		{
			if ((par_ctrl.Text == null) && par_ctrl.Text == "")
				return;
			if (par_ctrl is System.Windows.Forms.TextBox)
				return;
			if (par_ctrl is System.Windows.Forms.ComboBox)
				return;
			// Names of four characters or fewer cannot carry the prefix and are always translated.
			if (par_ctrl.Name.Length > 4)
			{
				if (par_ctrl.Name.Substring(0,4) == "lbl_")
					{
						if (par_ctrl.Name.Length >= 13)
						{
							if (par_ctrl.Name.Substring(0,13) != "lbl_capslock_")
								return;
						}
						else
						{
							return;
						}
					}
			}

			par_ctrl.Text = frm_main.fn_get_control_text(par_ctrl.Name);
			// The About page's own caption is translated, but its child labels keep their text.
			if (par_ctrl.Name != "tbp_about")
				foreach (Control ctrl in par_ctrl.Controls)
				{
					pr_text_control(ctrl);
				}
		}


		/// <summary>
		/// Login is enabled only when both name and password are non-empty and nobody is signed in;
		/// Logout only when someone is.
		/// </summary>
		private void pr_handle_login_buttons()
		{
			if ((cbx_user.Text == "") | (tbx_passw.Text == "") | ((frm_main._activeuser != null) && (frm_main._activeuser.index != 0)))
			{
				btn_login.Enabled = false;
			}
			else
			{
				btn_login.Enabled = true;
			}
			if ((frm_main._activeuser != null) && (frm_main._activeuser.index != 0))
			{
				btn_logout.Enabled = true;
			}
			else
			{
				btn_logout.Enabled = false;
			}
		}
		


		private void tbx_textbox_leave(object sender, EventArgs e)
		{
			((TextBox)sender).Text = ((TextBox)sender).Text.Trim();
		}
		
		public string fn_get_result(string par_string, string par_label)
		{
			int i_pos = par_string.IndexOf("(" + par_label + ")");
			if (i_pos == -1)
				return "";
			// Skips the label plus its two parentheses.
			i_pos = i_pos + par_label.Length + 2;
			int i_end = par_string.IndexOf("(/" + par_label + ")");
			int i_length = i_end - i_pos;
			if (i_length < 1)
				return "";
			return par_string.Substring(i_pos,i_length);
		}


		/// <summary>
		/// Centres the dialog on the monitor that holds the main form's top-left corner. Example: a
		/// monitor at x 0 and 1920 wide, with a form 500 wide, gives x = (1920 - 500) / 2 + 0 =
		/// 710.
		/// </summary>
		void pr_form_load(object sender, EventArgs e)
		{
			monitor mo = fn_find_monitor(new Point(frm_main.Bounds.X, frm_main.Bounds.Y));
			int x = ((mo.width - this.Bounds.Width) / 2) + mo.x;
			int y = ((mo.height - this.Bounds.Height) / 2) + mo.y;
	        Location = new Point(x,y);
			this.Activate();
			pr_adjust_gui();
            if ((frm_main._activeuser == null) || (frm_main._activeuser.index == 0))
            {
                ActiveControl = cbx_user;
            }

		}

		public monitor fn_find_monitor(Point par_pos)
		{
			return (frm_main.fn_find_monitor(par_pos, true));
		}
		
		/// <summary>
		/// Decodes a Base64 string into an Image; any failure, including bad Base64 or bad image
		/// data, returns null.
		/// </summary>
		public Image fn_base64toimage(string par_base64string)
		{
			try
			{
				byte[] b64_byte = Convert.FromBase64String(par_base64string);
				System.IO.MemoryStream ms = new System.IO.MemoryStream(b64_byte, 0, b64_byte.Length);
				ms.Write(b64_byte, 0, b64_byte.Length);
				return Image.FromStream(ms, true);
			}
			catch
			{
			}
			return null;
		}


		/// <summary>
		/// Sets the four buttons on the "Granted by you" tab. Clear and Search work in every mode.
		/// Store and Delete need a database and a signed-in user.
		/// </summary>
		public void pr_handle_permit_intern_buttons()
		{
			bool bl_search = false;
			bool bl_clear = false;
            bool bl_store = false;
            bool bl_delete = false;

			if ((tbx_mypermit.Text.Trim() != "") || (lbx_mypermit.SelectedIndex != -1))
			{
				bl_clear = true;
			}
			if (tbx_mypermit.Text.Trim() != "")
			{
				bl_search = true;
			}

			if (frm_main.bl_no_db || frm_main._activeuser == null)
			{
				btn_clear_perm.Enabled = bl_clear;
 				btn_search_perm.Enabled = bl_search;
				btn_store_perm.Enabled = false;
				btn_delete_perm.Enabled = false;
                return;
			}

			// Delete requires the text box to equal the selected entry exactly, so editing the
			// text after selecting disables it.
			if ((lbx_mypermit.SelectedIndex != -1) && (tbx_mypermit.Text == lbx_mypermit.SelectedItem.ToString()))
			{
				bl_delete = true;
			}
			// Store only a name that is not already in the permission list.
			if ((frm_main.fn_find(frm_main._permissions, tbx_mypermit.Text, -1) == -1) && (tbx_mypermit.Text != ""))
			{
				bl_store = true;
			}
			// A user cannot grant themselves; the comparison ignores case.
			if (tbx_mypermit.Text.ToUpper() == frm_main._activeuser.name.ToUpper())
			{
				bl_store = false;
			}
			btn_clear_perm.Enabled = bl_clear;
			btn_search_perm.Enabled = bl_search;
			btn_store_perm.Enabled = bl_store;
			btn_delete_perm.Enabled = bl_delete;
		}

		/// <summary>
		/// Sets the buttons on the "Granted by others" tab. To Blacklist needs a selection in the
		/// main list, and To Whitelist needs one in the blacklist. Both stay disabled when bl_no_db
		/// is set.
		/// </summary>
		public void pr_handle_permit_extern_buttons()
		{
			bool bl_search = false;
			bool bl_clear = false;
            bool bl_blacklist = false;
            bool bl_whitelist = false;

			if (tbx_grant.Text != "")
			{
				bl_clear = true;
				bl_search = true;
			}
			if (lbx_grants.SelectedIndex != -1)
			{
				bl_clear = true;
				bl_blacklist = true;
			}
			if (lbx_grants_bl.SelectedIndex != -1)
			{
				bl_clear = true;
				bl_whitelist = true;
			}
			if (frm_main.bl_no_db)
			{
				btn_grant_clear.Enabled = bl_clear;
				btn_grant_search.Enabled = bl_search;
				btn_grant_to_whitelist.Enabled = false;
				btn_grant_to_blacklist.Enabled = false;
                return;
			}
			btn_grant_clear.Enabled = bl_clear;
			btn_grant_search.Enabled = bl_search;
            btn_grant_to_whitelist.Enabled = bl_whitelist;
            btn_grant_to_blacklist.Enabled = bl_blacklist;
		}

		/// <summary>
		/// Fills the list of users allowed to see this user's database. With par_search false, the
		/// filter box is reset and every entry is shown. With true, only names containing the
		/// filter text are shown, ignoring case: "an" matches "Anna" and "Jan".
		/// </summary>
		public void pr_load_permissions_in(bool par_search)
		{
			if (!par_search)
			{
				tbx_mypermit.Text = "";
				lbx_mypermit.SelectedIndex = -1;
			}
			lbx_mypermit.Items.Clear();
			foreach (permission p in frm_main._permissions.items)
			{
				if ((!par_search) || (p.visitorname.ToUpper().IndexOf(tbx_mypermit.Text.ToUpper()) >= 0))
					lbx_mypermit.Items.Add(p.visitorname);
			}
			lbl_mypermit_count.Text = lbx_mypermit.Items.Count.ToString();
			pr_handle_permit_intern_buttons();
			tbx_mypermit.Focus();
		}

		/// <summary>
		/// Splits the databases granted to this user into the normal list and the red blacklist,
		/// optionally filtered by tbx_grant like pr_load_permissions_in.
		/// </summary>
		public void pr_load_permissions_ex(bool par_search)
		{
			lbx_grants.Items.Clear();
			lbx_grants_bl.Items.Clear();
			foreach (permission p2 in frm_main._grants.items)
			{
				if ((!par_search) || (p2.visitorname.ToUpper().IndexOf(tbx_grant.Text.ToUpper()) >= 0))
				{
					bool bl_blacklisted = false; 
					// A grant goes to the blacklist when its userindex equals a blacklist entry's
					// visitorindex; otherwise it goes to the normal list.
					foreach (permission p3 in frm_main._blacklists.items)
					{
						if (p2.userindex == p3.visitorindex)
						{
							bl_blacklisted = true;
							lbx_grants_bl.Items.Add(p2.visitorname);
						}
					}
					if (!bl_blacklisted)
					{
						lbx_grants.Items.Add(p2.visitorname);
					}
				}
			}
			lbl_grants_count.Text = lbx_grants.Items.Count.ToString();
			lbl_grants_bl_count.Text = lbx_grants_bl.Items.Count.ToString();
			// A full reload also refreshes frm_main's database selector and clears the filter.
			if (!par_search)
			{
				frm_main.pr_load_cbx_database();
				tbx_grant.Text = "";
			}
			lbx_grants.SelectedIndex = -1;
			lbx_grants_bl.SelectedIndex = -1;
			pr_handle_permit_extern_buttons();
		}

		/// <summary>
		/// Asks the server to mail a password reminder, using the general language for the mail.
		/// Success is recognised by the "MAIL SENT" marker, and the message's ¤ is replaced by the
		/// address from the reply's email tag.
		/// </summary>
		private void btn_forgot_passw_Click(object sender, EventArgs e)
		{
            string st_ret;
            try
			{
				st_ret =
					frm_main.fn_webrequest(
						"userforgotpass.php?par1=" + frm_main.fn_text2ascii(tbx_forgot_pass_email.Text) +
						"&par2=" + frm_main.fn_text2ascii(cbx_gen_language.SelectedItem.ToString())
						, true);
                if (frm_main.fn_check_timeout(st_ret))
                    cbx_user.Focus();
            }
			catch
			{
				st_ret = "Fejl i DB";
			}
			if (st_ret.IndexOf("MAIL SENT") != -1)
			{
				string st_mess = frm_main.fn_get_control_text("txtforgot");
				st_mess = st_mess.Replace("¤", fn_get_result(st_ret, "email"));
				WelreLix.mboxinfo.ShowBox(null, st_mess, frm_main.st_typeinfo);
				tbx_forgot_pass_email.Text = "";
				cbx_user.Focus();
				return;
			}
			else if (st_ret.IndexOf("EMAIL FINDES IKKE") != -1)
			{
				string st_mess = frm_main.fn_get_control_text("txtemailnotex");
				WelreLix.mboxwarn_ok.ShowBox(null, st_mess, frm_main.st_typewarn);
			}
			else
			{
				string st_mess = frm_main.fn_get_control_text("txtdberror");
				WelreLix.mboxwarn_ok.ShowBox(null, st_mess, frm_main.st_typewarn);
			}
			tbx_forgot_pass_email.Focus();
		}

        /// <summary>
        /// Logs in through frm_main.pr_login. When that fails and bl_no_db is set, it falls back to
        /// checking the password stored locally. On success it updates the main form, saves the
        /// user per the checkboxes, and closes if the dialog was opened for login.
        /// </summary>
        private void btn_login_Click(object sender, EventArgs e)
        {

            cbx_user.Text = cbx_user.Text.Trim();
            string st_username = cbx_user.Text;
            user usr = new user();
            // Finds the stored user by name, ignoring case, to get its index; if none matches, usr
            // keeps the defaults of a new user object.
            foreach (user u in frm_main._users.items)
            {
                if (u.name.ToUpper() == st_username.ToUpper())
                {
                    usr = u;
                    break;
                }
            }
            // frm_main.pr_login sets _activeuser; success is judged afterwards by a non-null user
            // with a non-zero index.
            frm_main.pr_login(usr.index, st_username, tbx_passw.Text);
			if ((frm_main._activeuser == null) || (frm_main._activeuser.index == 0))
			{
                // With bl_no_db set, the typed password is compared with the locally stored one. A
                // match makes that stored user active without pr_login.
                if (frm_main.bl_no_db)
                { 
                    if (tbx_passw.Text == usr.password)
                    {
                        frm_main._activeuser = usr;
                        frm_main.pr_changeusers();
                        btn_logout.Enabled = true;
                        frm_main.pr_set_curr_language(frm_main._activeuser.language);
                        pr_set_language();
                    }
                    else
                    {
                        string st_mess = frm_main.fn_get_control_text("txtinvpass");
                        WelreLix.mboxwarn_ok.ShowBox(null, st_mess, frm_main.st_typewarn);
                        tbx_passw.Focus();
                        return;
                    }
                }
			}
			if ((frm_main._activeuser == null) || (frm_main._activeuser.index == 0))
			{
				return;
			}
			else
			{
                frm_main.bl_caps_all = frm_main._activeuser.all_letter_capitals;
                frm_main.bl_caps_first = frm_main._activeuser.first_letter_capital;
                pr_set_language();
				cbx_user.Text = frm_main._activeuser.name;
				frm_main._activeuser.savepassword = chb_save_passw.Checked;
				frm_main._activeuser.autologin = chb_auto_login.Checked;
                pr_check_and_update_user(frm_main._activeuser);
				frm_main.st_settings = "OK";
				// "LOGIN" in st_action_settings means the dialog's job ends with a successful
				// login.
				if (frm_main.st_action_settings == "LOGIN")
				{
        			bl_close = true;
        			Close();
				}
                pr_load_permissions_in(false);
                pr_load_permissions_ex(false);
                btn_remove_user.Enabled = false;
				pr_adjust_gui();
            }
        }

        /// <summary>
        /// Logs out, keeps the typed name, reloads that name's stored flags and password, and
        /// returns the interface to the general default language.
        /// </summary>
        private void btn_logout_Click(object sender, EventArgs e)
        {
            frm_main.pr_logout(false);
			string  st_currusername;
			// The name is saved before pr_adjust_gui and restored after it.
			st_currusername = cbx_user.Text;
            pr_adjust_gui();
			cbx_user.Text = st_currusername;
			frm_main.pr_changeusers();
			foreach (user u in frm_main._users.items)
			{
				if (cbx_user.Text == u.name)
				{
					chb_save_user.Checked = true;
					chb_save_passw.Checked = u.savepassword;
					chb_auto_login.Checked = u.autologin;
					if (u.savepassword)
						tbx_passw.Text = u.password;
					break;
				}
			}
			pr_handle_login_buttons();
			// Without a user, the language falls back to the general default.
			frm_main.pr_set_curr_language(cbx_gen_language.Text);
			pr_set_language();
			btn_remove_user.Enabled = true;
			ActiveControl = cbx_user;
			bl_auto_login = false;
		}

		private void tbx_forgot_pass_email_TextChanged(object sender, EventArgs e)
		{
			if (fn_check_email(tbx_forgot_pass_email.Text))
			{
				btn_forgot_passw.Enabled = true;
			}
			else
			{
				btn_forgot_passw.Enabled = false;
			}
		}

		/// <summary>
		/// When a stored user is picked, loads its flags and, if saved, its password. Picking with
		/// the mouse moves focus to the password box; browsing with arrow keys does not.
		/// </summary>
		private void cbx_user_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (bl_inside_call || cbx_user.SelectedItem == null)
				return;
			foreach (user u in frm_main._users.items)
			{
				if (cbx_user.SelectedItem.ToString().ToUpper() == u.name.ToUpper())
				{
					bl_user_call = true;
					chb_save_user.Checked = true;
					chb_save_passw.Checked = u.savepassword;
					chb_auto_login.Checked = u.autologin;
					tbx_passw.Text = "";
					if (u.savepassword)
						tbx_passw.Text = u.password;
					bl_user_call = false;
					break;
				}
			}
			pr_handle_login_buttons();
			// bl_keys is true while a key is held in cbx_user.
			if (!bl_keys)
			{
            	ActiveControl = tbx_passw;				
			}
        }

        /// <summary>
        /// The login buttons are always refreshed, but only typed passwords are remembered in
        /// st_gem_passw.
        /// </summary>
        private void tbx_passw_TextChanged(object sender, EventArgs e)
        {
            pr_handle_login_buttons();
			if (bl_user_call)
                return;
			st_gem_passw = tbx_passw.Text;
		}

		/// <summary>
		/// Runs on every edit of the user name. Matching a stored user loads its flags and
		/// password. Otherwise the hand-set flags and typed password are restored. bl_inside_call
		/// blocks re-entry while pr_onlyonespace edits the text.
		/// </summary>
		private void cbx_user_TextChanged(object sender, EventArgs e)
		{
			if (bl_inside_call)
				return;
            bl_inside_call = true;
			frm_main.pr_onlyonespace((ComboBox)sender);
			bool bl_found = false;
			foreach (user u in frm_main._users.items)
			{
				if (cbx_user.Text.ToUpper() == u.name.ToUpper())
				{
					bl_found = true;
					bl_user_call = true;
					chb_save_user.Checked = true;
					chb_save_passw.Checked = u.savepassword;
					chb_auto_login.Checked = u.autologin;
					tbx_passw.Text = "";
					if (u.savepassword)
						tbx_passw.Text = u.password;
					bl_user_call = false;
					break;
				}
			}
			// Remove User is allowed only for a stored name, and only while _activeuser is null.
			btn_remove_user.Enabled = bl_found & (frm_main._activeuser == null);
			pr_handle_login_buttons();
            if (bl_found)
            {
                bl_inside_call = false;
                return;
            }
            // These values came from chb_user_CheckedChanged and tbx_passw_TextChanged while
            // bl_user_call was false.
            chb_save_user.Checked = bl_save_user;
            chb_save_passw.Checked = bl_save_passw;
            chb_auto_login.Checked = bl_auto_login;
            tbx_passw.Text = st_gem_passw;
            bl_inside_call = false;
        }

        /// <summary>
        /// Always records the default language and copies it to the new-user combo. The live
        /// interface language changes only when nobody is signed in, because a signed-in user's own
        /// language takes priority.
        /// </summary>
        private void cbx_gen_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            frm_main._controledit.defaultlanguage = cbx_gen_language.SelectedItem.ToString();
            cbx_new_language.SelectedItem = cbx_gen_language.SelectedItem.ToString();
            if (bl_inside_call)
                return;
			if ((frm_main._activeuser != null) && (frm_main._activeuser.index != 0))
				return;
            frm_main.pr_set_curr_language(cbx_gen_language.SelectedItem.ToString());
            pr_set_language();
        }

        /// <summary>
        /// Handles key presses for both the password box and the user combo. Enter (character 13)
        /// clicks Login, but only when both fields are filled and Login is enabled.
        /// </summary>
        private void tbx_passw_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 13)
                return;
            if ((tbx_passw.Text == "") | (cbx_user.Text == "") | (!btn_login.Enabled))
            {
                return;
            }
            btn_login.PerformClick();
        }

        /// <summary>
        /// "Remember this position" and "Remember last position" exclude each other: checking one
        /// clears the other. The guard stops the cleared box's handler from undoing this.
        /// </summary>
        private void chb_save_geom_CheckedChanged(object sender, EventArgs e)
        {
            frm_main.bl_save_position = chb_save_geom.Checked;
            if (bl_inside_call)
                return;
            if (chb_save_geom.Checked)
            {
                bl_inside_call = true;
                chb_always_save_geom.Checked = false;
                bl_inside_call = false;
            }
        }

        private void chb_always_save_geom_CheckedChanged(object sender, EventArgs e)
        {
            frm_main._controledit.savelastposition = chb_always_save_geom.Checked;
            if (bl_inside_call)
                return;
            if (chb_always_save_geom.Checked)
            {
                bl_inside_call = true;
                chb_save_geom.Checked = false;
                bl_inside_call = false;
            }
        }

		/// <summary>
		/// Typing any character except space on a login checkbox moves focus to the password box.
		/// The box's text is replaced with that character and the caret goes to the end.
		/// </summary>
		private void chb_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 32)
				return;
			ActiveControl = tbx_passw;
			tbx_passw.Text = e.KeyChar.ToString();
			tbx_passw.SelectionStart = tbx_passw.Text.Length;
			tbx_passw.SelectionLength = 0;
		}

		private void cbx_language_SelectedIndexChanged(object sender, EventArgs e)
		{
			pr_check_corr_buttons();
		}

		/// <summary>
		/// Shared by the three login checkboxes. It first records the hand-set value, then applies
		/// the rules: unchecking save-user clears the other two; checking auto-login checks both
		/// save boxes; checking save-password checks save-user, while unchecking it clears
		/// auto-login.
		/// </summary>
		private void chb_user_CheckedChanged(object sender, EventArgs e)
		{
            if (bl_user_call)
                return;
			if (((Control)sender).Name == "chb_save_user")
				bl_save_user = chb_save_user.Checked;
			if (((Control)sender).Name == "chb_auto_login")
				bl_auto_login = chb_auto_login.Checked;
			if (((Control)sender).Name == "chb_save_passw")
				bl_save_passw = chb_save_passw.Checked;
			// Changes made below fire this handler again. Those nested calls record their value
			// but return here, so the cascade is only one level deep.
			if (bl_inside_call)
				return;
            bl_inside_call = true;
			if (((Control)sender).Name == "chb_save_user")
			{
				if (!chb_save_user.Checked)
				{
					chb_save_passw.Checked = false;
					chb_auto_login.Checked = false;
				}
			}
			if (((Control)sender).Name == "chb_auto_login")
            {
                if (chb_auto_login.Checked)
                {
                    chb_save_passw.Checked = true;
                    chb_save_user.Checked = true;
                }
            }
			if (((Control)sender).Name == "chb_save_passw")
            {
                if (chb_save_passw.Checked)
                    chb_save_user.Checked = true;
                else
                    chb_auto_login.Checked = false;
            }
            bl_inside_call = false;
		}



		/// <summary>
		/// Shared by the four New User text boxes. Only the name box is passed to pr_onlyonespace.
		/// Create is enabled when name and first password are non-empty, the passwords match, and
		/// the e-mail is valid.
		/// </summary>
		private void tbx_new_user_TextChanged(object sender, EventArgs e)
		{
			bool bl_activate = true;
			if (((Control)sender).Name == "tbx_new_user")
				frm_main.pr_onlyonespace((TextBox)sender);
			if (tbx_new_user.Text == "")
				bl_activate = false;
			if (!fn_check_email(tbx_new_email.Text))
				bl_activate = false;

			if (tbx_new_passw_1.Text == "")
				bl_activate = false;

			if (tbx_new_passw_1.Text != tbx_new_passw_2.Text)
				bl_activate = false;

			btn_create_user.Enabled = bl_activate;
		}

		/// <summary>
		/// Sends the signed-in user's changes to the server with the current stored password. On
		/// the success marker it updates the active user, the matching stored entry and the user
		/// combo. A name clash or any other reply shows a warning.
		/// </summary>
		private void btn_update_Click(object sender, EventArgs e)
		{
            tbx_corr_user.Text = tbx_corr_user.Text.Trim();
            tbx_corr_email.Text = tbx_corr_email.Text.ToLower().Trim();
            string st_ret;

            try
			{
				// par1 is the user index, par3 the old password, and par4 to par7 the new name,
				// password, e-mail and language.
				st_ret =
					frm_main.fn_webrequest(
						"userupdate.php?par1=" + frm_main._activeuser.index.ToString() +
						"&par3=" + frm_main.fn_text2ascii(frm_main._activeuser.password) +
						"&par4=" + frm_main.fn_text2ascii(tbx_corr_user.Text) + 
						"&par5=" + frm_main.fn_text2ascii(tbx_corr_passw_1.Text) +
						"&par6=" + frm_main.fn_text2ascii(tbx_corr_email.Text) +
						"&par7=" + frm_main.fn_text2ascii(cbx_language.Text)
						, true);
                if (frm_main.fn_check_timeout(st_ret))
                    tbx_corr_user.Focus();
            }
			catch
			{
				st_ret = "Fejl i DB";
			}
			// On success, the reply's version value is stored in the user's dbversion.
			if (st_ret.IndexOf("RETTELSE OK") != -1)
			{

				frm_main._xmldata = new xmlresult();
				frm_main._xmldata = 
				frm_main.fn_getlabeldata(st_ret, "(  medlversion)", 0);
				
				frm_main._activeuser.dbversion = frm_main._xmldata.text;

				// A language change applies immediately to both forms.
				if (cbx_language.Text != frm_main._activeuser.language)
				{
					frm_main._activeuser.language = cbx_language.Text;
					frm_main.pr_set_curr_language(cbx_language.Text);
					pr_set_language();
				} 

				string st_mess = frm_main.fn_get_control_text("txtuserchange");
				st_mess = st_mess.Replace("¤", frm_main._activeuser.name);
				// A changed name uses the rename message (¤1 new name, ¤2 old name) and updates
				// the name label on the main form.
				if (tbx_corr_user.Text != frm_main._activeuser.name)
				{
					frm_main.pr_set_lbl_username(tbx_corr_user.Text);
					st_mess = frm_main.fn_get_control_text("txtuserchangename");
					st_mess = st_mess.Replace("¤1", tbx_corr_user.Text);
					st_mess = st_mess.Replace("¤2", frm_main._activeuser.name);
				}
				WelreLix.mboxinfo.ShowBox(null, st_mess, frm_main.st_typeinfo);
				frm_main._activeuser.name = tbx_corr_user.Text;
				frm_main._activeuser.language = cbx_language.SelectedItem.ToString();
				frm_main._activeuser.password = tbx_corr_passw_1.Text;
				frm_main._activeuser.email = tbx_corr_email.Text;

				bool bl_saveuser = false;
				cbx_user.Items.Clear();
				// Rebuilds the combo from the stored list, renaming the entry with the active
				// index. The list is saved only if such an entry existed.
				foreach (user u in frm_main._users.items)
				{
					if (u.index == frm_main._activeuser.index)
					{
						u.name = tbx_corr_user.Text;
						u.language = cbx_language.SelectedItem.ToString();
						u.password = tbx_corr_passw_1.Text;
						u.email = tbx_corr_email.Text;
						bl_saveuser = true;
					}
					cbx_user.Items.Add(u.name);
				}
				if (bl_saveuser)
					frm_main.pr_save_users();
				cbx_user.Text = frm_main._activeuser.name;
				btn_update.Enabled = false;
			}
			else if (st_ret.IndexOf("RETTELSE FINDES") != -1)
			{
				string st_mess = frm_main.fn_get_control_text("txtuserexist");
				st_mess = st_mess.Replace("¤", tbx_corr_user.Text);
				WelreLix.mboxwarn_ok.ShowBox(null, st_mess, frm_main.st_typeinfo);
			}
			else
			{
				string st_mess = frm_main.fn_get_control_text("txtdberror");
				WelreLix.mboxwarn_ok.ShowBox(null, st_mess, frm_main.st_typewarn);
			}
			tbx_corr_user.Focus();
		}

		/// <summary>
		/// Shared by the Modify tab's text boxes, with the same rules as tbx_new_user_TextChanged
		/// applied to the modify fields.
		/// </summary>
		private void tbx_corr_user_TextChanged(object sender, EventArgs e)
		{
			bool bl_activate = true;
			if (((Control)sender).Name == "tbx_corr_user")
				frm_main.pr_onlyonespace((TextBox)sender);
			if (tbx_corr_user.Text == "")
				bl_activate = false;
			if (!fn_check_email(tbx_corr_email.Text))
				bl_activate = false;

			if (tbx_corr_passw_1.Text == "")
				bl_activate = false;

			if (tbx_corr_passw_1.Text != tbx_corr_passw_2.Text)
				bl_activate = false;

			btn_update.Enabled = bl_activate;
		}

        /// <summary>
        /// Writes both capitalise choices to the active user, except while the code itself sets the
        /// boxes.
        /// </summary>
        private void chb_capitalise_CheckedChanged(object sender, EventArgs e)
        {
            if (bl_inside_call)
                return;
            frm_main._activeuser.first_letter_capital = chb_capitalise_first.Checked;
            frm_main._activeuser.all_letter_capitals = chb_capitalise_author.Checked;
        }

        /// <summary>
        /// Shared by Always-on-top and Show-eye. Each call stores both values and refreshes the
        /// eyes.
        /// </summary>
        private void chb_control_CheckedChanged(object sender, EventArgs e)
        {
            frm_main._controledit.ontop = chb_topmost.Checked;
			frm_main._controledit.showeye = chb_show_eye.Checked;
			pr_set_eye(frm_main._controledit.showeye);
        }

		/// <summary>
		/// Keeps each eye image in step with whether its password box is enabled.
		/// </summary>
		private void tbx_EnabledChanged(object sender, EventArgs e)
        {
			pr_set_eye(frm_main._controledit.showeye);
        }

		/// <summary>
		/// Holding the mouse on an eye reveals its password box, but only if that box is enabled.
		/// </summary>
		private void pbx_MouseDown(object sender, MouseEventArgs e)
		{
			if ((((PictureBox)sender).Name == "pbx_eye_con") && tbx_passw.Enabled)
				tbx_passw.UseSystemPasswordChar = false;
			if ((((PictureBox)sender).Name == "pbx_eye_mod_a") && tbx_corr_passw_1.Enabled)
				tbx_corr_passw_1.UseSystemPasswordChar = false;
			if ((((PictureBox)sender).Name == "pbx_eye_mod_b") && tbx_corr_passw_2.Enabled)
				tbx_corr_passw_2.UseSystemPasswordChar = false;
			if ((((PictureBox)sender).Name == "pbx_eye_new_a") && tbx_new_passw_1.Enabled)
				tbx_new_passw_1.UseSystemPasswordChar = false;
			if ((((PictureBox)sender).Name == "pbx_eye_new_b") && tbx_new_passw_2.Enabled)
				tbx_new_passw_2.UseSystemPasswordChar = false;
		}
			
		/// <summary>
		/// Releasing the mouse always masks the box again, even if it was not revealed.
		/// </summary>
		private void pbx_MouseUp(object sender, MouseEventArgs e)
		{
			if (((PictureBox)sender).Name == "pbx_eye_con")
				tbx_passw.UseSystemPasswordChar = true;
			if (((PictureBox)sender).Name == "pbx_eye_mod_a")
				tbx_corr_passw_1.UseSystemPasswordChar = true;
			if (((PictureBox)sender).Name == "pbx_eye_mod_b")
				tbx_corr_passw_2.UseSystemPasswordChar = true;
			if (((PictureBox)sender).Name == "pbx_eye_new_a")
				tbx_new_passw_1.UseSystemPasswordChar = true;
			if (((PictureBox)sender).Name == "pbx_eye_new_b")
				tbx_new_passw_2.UseSystemPasswordChar = true;
		}

		/// <summary>
		/// On each 350 ms tick, when Caps Lock is on, the three warning labels toggle so they
		/// flash; when it is off, they are hidden.
		/// </summary>
		private void tm_flash_text_Tick(object sender, EventArgs e)
		{
			if (!Control.IsKeyLocked(Keys.CapsLock))
			{
				lbl_capslock_login.Visible = false;
				lbl_capslock_mod.Visible = false;
				lbl_capslock_new.Visible = false;
				return;
			}
			lbl_capslock_login.Visible = !lbl_capslock_login.Visible;
			lbl_capslock_mod.Visible = !lbl_capslock_mod.Visible;
			lbl_capslock_new.Visible = !lbl_capslock_new.Visible;
		}

		private void tbx_mypermit_TextChanged(object sender, EventArgs e)
		{
			frm_main.pr_onlyonespace((TextBox)sender);
			pr_handle_permit_intern_buttons();
		}

		/// <summary>
		/// Copying the selection into the text box is what makes Delete available.
		/// </summary>
		private void lbx_mypermit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lbx_mypermit.SelectedIndex != -1)
				tbx_mypermit.Text = lbx_mypermit.SelectedItem.ToString();
			pr_handle_permit_intern_buttons();
		}

		/// <summary>
		/// Shared by both Clear buttons; a full reload clears the filter and the selection.
		/// </summary>
		private void btn_clear_Click(object sender, EventArgs e)
		{
			if (((Control)sender).Name == "btn_clear_perm")
				pr_load_permissions_in(false);
			if (((Control)sender).Name == "btn_grant_clear")
				pr_load_permissions_ex(false);
		}

		private void btn_search_Click(object sender, EventArgs e)
		{
			if (((Control)sender).Name == "btn_search_perm")
				pr_load_permissions_in(true);
			if (((Control)sender).Name == "btn_grant_search")
				pr_load_permissions_ex(true);
		}

		/// <summary>
		/// Trims the name, stores it through frm_main, and reloads the unfiltered list.
		/// </summary>
		private void btn_store_perm_Click(object sender, EventArgs e)
		{
			tbx_mypermit.Text = tbx_mypermit.Text.Trim();
			frm_main.pr_store_perm(tbx_mypermit.Text);
			pr_load_permissions_in(false);
		}

		/// <summary>
		/// Removes the selected name through frm_main. The button is enabled only with a selection.
		/// </summary>
		private void btn_delete_perm_Click(object sender, EventArgs e)
		{
			frm_main.pr_delete_perm(lbx_mypermit.SelectedItem.ToString());
			pr_load_permissions_in(false);
		}

		/// <summary>
		/// The two grant lists keep at most one selection between them, which decides which move
		/// button is enabled.
		/// </summary>
		private void lbx_grants_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lbx_grants.SelectedIndex != -1)
			{
                lbx_grants_bl.SelectedIndex = -1;
            }
			pr_handle_permit_extern_buttons();
		}

		private void lbx_grants_bl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lbx_grants_bl.SelectedIndex != -1)
				lbx_grants.SelectedIndex = -1;
			pr_handle_permit_extern_buttons();
		}

		/// <summary>
		/// Moves the selected database to the blacklist through frm_main, then rebuilds both lists.
		/// </summary>
		private void btn_grant_to_blacklist_Click(object sender, EventArgs e)
		{
			frm_main.pr_grant_to_blacklist(lbx_grants.SelectedItem.ToString());
			pr_load_permissions_ex(false);
		}

		private void btn_grant_to_whitelist_Click(object sender, EventArgs e)
		{
			frm_main.pr_grant_to_whitelist(lbx_grants_bl.SelectedItem.ToString());
			pr_load_permissions_ex(false);
		}

		private void tbx_grant_TextChanged(object sender, EventArgs e)
		{
			frm_main.pr_onlyonespace((TextBox)sender);
			pr_handle_permit_extern_buttons();
		}




		/// <summary>
		/// bl_keys is set on KeyDown and cleared on KeyUp; cbx_user_SelectedIndexChanged reads it.
		/// </summary>
		private void cbx_user_KeyDown(object sender, KeyEventArgs e)
		{
			bl_keys = true;
		}

		private void cbx_user_KeyUp(object sender, KeyEventArgs e)
		{

			bl_keys = false;
		}

		/// <summary>
		/// Removes the stored user whose name matches the combo text, ignoring case, after a yes/no
		/// confirmation. It then removes the name from the combo and saves the list.
		/// </summary>
		private void btn_remove_user_Click(object sender, EventArgs e)
		{
			int i = frm_main._users.items.Count;
			bool bl_found = false;
			// Searches from the end, so i is the index of the match when the loop breaks.
			while (i > 0)
			{
				i = i - 1;
				if (frm_main._users.items[i].name.ToUpper() == cbx_user.Text.ToUpper())
				{
					bl_found = true;
					break;
				}
			}
			if (!bl_found)
				return;
			string st_mess = frm_main.fn_get_control_text("txtuserdel").Replace("¤", frm_main._users.items[i].name);
			if (WelreLix.mboxwarn_yn.ShowBox(null, st_mess, frm_main.st_typewarn) != "YES")
				return;
			frm_main._users.items.RemoveAt(i);
			i = cbx_user.Items.Count;
			while (i > 0)
			{
				i = i - 1;
				if (cbx_user.Items[i].ToString().ToUpper() == cbx_user.Text.ToUpper())
				{
					cbx_user.Text = "";
					tbx_passw.Text = "";
					// The guard keeps cbx_user_TextChanged from reacting while the item is
					// removed.
					bl_inside_call = true;
					cbx_user.Items.RemoveAt(i);
					bl_inside_call = false;
					break;
				}
			}
			frm_main.pr_save_users();
		}

    }
}
