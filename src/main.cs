/*
 * Runs the main window of a book-catalogue client. It keeps only one instance running, picks the
 * web service base addresses, and handles login, logout and switching between saved users. A login
 * request goes to the service, labelled fields from the reply fill the active user, and then that
 * user's book data is loaded, the controls are enabled and the user menus and banners are
 * refreshed. A failed or unreachable login loads the data for index -1 and blanks the controls
 * instead. Saved users live in the shared _users field, are written encrypted to disk by
 * pr_save_users, and are turned into Tools menu entries by pr_changeusers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.IO;
using System.Xml.Serialization;
using System.Net;
using System.Text;
using System.Security.Cryptography;
using System.Threading;

using DMSoft;

namespace BelmeDex
{
    public partial class main : Form
    {
        /// <summary>
        /// Per-user working folder set in main(); pr_save_users writes users.dat into it.
        /// </summary>
        public string st_curr_dir;
        public string st_request;
        public string st_result;
        /// <summary>
        /// Overwritten by the Mutex constructor in main(): true when this process created the named
        /// mutex, false when another process already had it.
        /// </summary>
        public bool bl_onlyone = true;

        public bool bl_cbxhover = false;
        public bool bl_cbxkeyup = false;
        public bool bl_cbxkeydn = false;

        /// <summary>
        /// Kept as a field so the named mutex handle stays open for the life of the form, and later
        /// launches find the name already in use.
        /// </summary>
        public Mutex mt_mutex = null;

        /// <summary>
        /// Base addresses for the general, book-database and banner requests; main() replaces all
        /// three when BOOKSERVICE_URL is set.
        /// </summary>
        public string st_general_url = "http://www.bookservice.example/general/";    // live URL
        public string st_bookdatabase_url = "http://www.bookservice.example/bookdatabase/";    // live URL
        public string st_dranolixcomm_url = "http://www.bookservice.example/commercials/";    // live URL
        public monitors _monitors = new monitors();
        public language _language;
        public languages _languages;
        public languages _currlanguages;
        public control _control;
        public control _controledit;
        public user _activeuser;
        public users _users = null;
        public monitor _monitor;
        public monitor _monitor_zero;
        public xmlresult _xmldata;
        public bool bl_nohandle = false;
        /// <summary>
        /// Set by pr_login when the service times out or the request throws; pr_changeuser then
        /// keeps the chosen saved user active while offline.
        /// </summary>
        public bool bl_no_db = false;
        public bool bl_save_position = false;
        public string st_settings;
        public string st_db_version;
        public string st_data_settings;
        public string st_action_settings;
        /// <summary>
        /// Passed as the type argument to the message boxes: st_typeinfo for block and sign-out
        /// messages, st_typewarn for rejected logins.
        /// </summary>
        public string st_typeinfo;
        public string st_typewarn;
        /// <summary>
        /// Largest commercial index found in the last pr_commercials pass; stays zero until a pass
        /// with at least two commercials has run.
        /// </summary>
        public int in_comm_max = 0;

        public Image im_usernopass;
        public Image im_userpass;
        public Image im_eyeenable;
        public Image im_eyedisable;
        public book _book;
        public book _currentbook;

        public authors _currentbauthors;
        public books _books;
        public booknovel _booknovel;
        public booknovel _currentbooknovel;
        public booknovels _currentbooknovels;
        public booknovels _booknovels;
        public antology _antology;
        public antology _currentantology;
        public antologies _antologies;
        public antologynovel _antologynovel;
        public antologynovel _currentantologynovel;
        public antologynovels _currentantologynovels;
        public authors _currentasauthors;
        public antologynovels _antologynovels;
        public author _author;
        public author _currentauthor;
        public authors _authors;
        public category _category;
        public category _currentcategory;
        public categories _categories;
        public publisher _publisher;
        public publisher _currentpublisher;
        public publishers _publishers;
        public series _series;
        public series _currentseries;
        public authors _currentsauthors;
        public serieses _serieses;
        public relation _relation;
        public relations _relations;
        public commercial _commercial;
        public commercials _commercials;
        public permission _permission;
        public permissions _permissions;
        public permission _grant;
        public permissions _grants;
        public permission _blacklist;
        public permissions _blacklists;
        private string st_gem_anto_pub = "";
        public string st_gem_tsauthor = "";
        private string st_gem_category = "";
        private bool bl_cat_in_use = false;

        public bool bl_caps_first = true;
        public bool bl_caps_all = true;
        public List<string> ls_languages = new List<string>();
        public stdicons _stdicons = new stdicons();
        private bool bl_suspend_cbx_database = true;

        public string txtowndb;
        public string txtbokco;
        public string txtbonco;
        public string txtantco;
        public string txtannco;

        private IContainer components;
        private PictureBox pbx_logo;
        private SplitContainer splitContainer1;
        private Label lbl_username;
        private Label label4;
        private ComboBox cbx_database;
        private Label label5;
        private TabControl tbc_main;
        private TabPage tbp_bookmenu;
        private TabPage tbp_bookdata;
        private TabControl tbc_bookdata;
        private TabPage tbp_books;
        private TabPage tbp_anthologies;
        private TabPage tbp_advancedsearch;
        private TabControl tbc_basicbookdata;
        private TabPage tbp_author;
        private TabPage tbp_bookseries;
        private TabPage tbp_publisher;
        private TabPage tbp_category;
        private TabControl tbc_anthologies;
        private TabPage tbp_anthology;
        private TabPage tbp_ashortstory;
        private TabControl tbc_books;
        private TabPage tbp_book;
        private TabPage tbp_bshortstory;
        private SplitContainer splitContainer2;
        private Label label1;
        private TextBox tbx_bookseries;
        private Label label3;
        private ListBox lbx_sauthor;
        private Label label2;
        private ComboBox cbx_sauthor;
        private ListBox lbx_bookseries;
        private Label lbl_bookseries_count;
        private Label label6;
        private Label lbl_author_count;
        private Label label11;
        private ListBox lbx_authors;
        private Label label7;
        private Label label8;
        private TextBox tbx_author;
        private Label label9;
        private Label lbl_publisher_count;
        private Label label12;
        private ListBox lbx_publisher;
        private Label label13;
        private Label label14;
        private TextBox tbx_publisher;
        private Label lbl_category_count;
        private Label label15;
        private ListBox lbx_category;
        private Label label16;
        private Label label17;
        private TextBox tbx_category;
        private SplitContainer splitContainer3;
        private Label label10;
        private ListBox lbx_bauthor;
        private Label label18;
        private ComboBox cbx_bauthor;
        private Label label19;
        private TextBox tbx_booktitle;
        private Label label22;
        private ComboBox cbx_category;
        private Label label21;
        private ComboBox cbx_bpublisher;
        private Label label20;
        private ComboBox cbx_series;
        private ListBox lbx_booktitles;
        private Label lbl_books_count;
        private Label label24;
        private Label label25;
        private CheckBox chb_bsubtitles;
        private Label lbl_bpages;
        private Label label27;
        private Label label23;
        private TextBox tbx_bshortstory;
        private Label lbl_bshortstory_count;
        private Label label28;
        private ListBox lbx_bshortstories;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label26;
        private Label lbl_anthology_count;
        private Label label33;
        private ListBox lbx_anthologies;
        private Label label34;
        private Label label35;
        private TextBox tbx_anthology;
        private ComboBox cbx_apublisher;
        private Label lbl_apages;
        private Label label37;
        private Label lbl_booktitle;
        private Label label38;
        private SplitContainer splitContainer4;
        private Label lbl_anthologititle;
        private Label label32;
        private TextBox tbx_ashortstory;
        private Label label39;
        private Label label40;
        private Label label41;
        private ListBox lbx_aauthor;
        private Label label42;
        private ComboBox cbx_aauthor;
        private Label label43;
        private Label lbl_ashortstory_count;
        private Label label45;
        private ListBox lbx_ashortstories;
        private SplitContainer splitContainer5;
        private Label label44;
        private Label label47;
        private Label label48;
        private ListBox lbx_tsauthor;
        private Label label49;
        private ComboBox cbx_tsauthor;
        private Label label50;
        private TextBox tbx_tsbooktitle;
        private Label label36;
        private CheckBox chb_tssubtitles;
        private Label lbl_titles_count;
        private Label label51;
        private Label label52;
        private ComboBox cbx_tscategory;
        private Label label53;
        private ComboBox cbx_tspublisher;
        private Label label54;
        private ComboBox cbx_tsseries;
        public ContextMenuStrip mnu_tools;
        private ToolStripMenuItem mnu_tools_settings;
        private ToolStripMenuItem mnu_tools_login;
        private ToolStripMenuItem mnu_tools_logout;
        private ToolStripMenuItem mnu_tools_change_user;
        private ToolStripMenuItem mnu_tools_exit;
        private System.Windows.Forms.Timer tm_setposition;
        private CheckBox chb_csubtitles;
        private Button btn_aut_delete;
        private Button btn_aut_modify;
        private Button btn_aut_store;
        private Button btn_aut_search;
        private Button btn_aut_clear;
        private Button btn_pub_delete;
        private Button btn_pub_modify;
        private Button btn_pub_store;
        private Button btn_pub_search;
        private Button btn_pub_clear;
        private Button btn_cat_delete;
        private Button btn_cat_modify;
        private Button btn_cat_store;
        private Button btn_cat_search;
        private Button btn_cat_clear;
        private Button btn_ser_delete;
        private Button btn_ser_modify;
        private Button btn_ser_store;
        private Button btn_ser_search;
        private Button btn_ser_clear;
        private Button btn_book_delete;
        private Button btn_book_modify;
        private Button btn_book_store;
        private Button btn_book_search;
        private Button btn_book_clear;
        private Button btn_booksub_delete;
        private Button btn_booksub_modify;
        private Button btn_booksub_store;
        private Button btn_booksub_search;
        private Button btn_booksub_clear;
        private Button btn_anto_delete;
        private Button btn_anto_modify;
        private Button btn_anto_store;
        private Button btn_anto_search;
        private Button btn_anto_clear;
        private Button btn_antosub_delete;
        private Button btn_antosub_modify;
        private Button btn_antosub_store;
        private Button btn_antosub_search;
        private Button btn_antosub_clear;
        private Button btn_advsearch_search;
        private Button btn_advsearch_clear;
        private TextBox tbx_volumes;
        private TextBox tbx_bpages;
        private TextBox tbx_bspages;
        private TextBox tbx_aspages;
        private TextBox tbx_tspages;
        private TextBox tbx_tsvolumes;
        private Button btn_clr_bcategory;
        private Button btn_clr_bpublisher;
        private Button btn_clr_bseries;
        private Button btn_clr_apublisher;
        private Button btn_clr_tscategory;
        private Button btn_clr_tspublisher;
        private Button btn_clr_tsseries;
        private ListView lvi_tstitles;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ListBox lbx_bauthor_ser;
        private ListBox lbx_tsauthor_ser;
        private TextBox tbx_books_count_frame;
        private TextBox tbx_bshortstory_count_frame;
        private TextBox tbx_booktitle_frame;
        private TextBox tbx_username_frame;
        private TextBox tbx_anthology_count_frame;
        private TextBox tbx_apages_frame;
        private TextBox tbx_anthologititle_frame;
        private TextBox tbx_ashortstory_count_frame;
        private TextBox tbx_titles_count_frame;
        private TextBox tbx_author_count_frame;
        private TextBox tbx_bookseries_count_frame;
        private TextBox tbx_publisher_count_frame;
        private TextBox tbx_category_count_frame;
        private TextBox tbx_bpages_frame;
        private PictureBox pbx_comm_1;
        private PictureBox pbx_comm_2;
        private System.Windows.Forms.Timer tm_commercials;
        private PictureBox pbx_comboboxarrow;
        private PictureBox pbx_cb_focus;
        private PictureBox pbx_cb_press;
        private PictureBox pbx_cb_hoofoc;
        private PictureBox pbx_cb_normal;
        private PictureBox pbx_cb_hoounf;
        private Label lbl_category;
        private TextBox tbx_category_frame;
        private Button btn_abbreviations;
        private DMSoft.SkinCrafter skinCrafter1;

        public main()
        {
            InitializeComponent();
            mt_mutex = new Mutex(false, Application.ProductName, out bl_onlyone);
            // A second launch under the same product name gets createdNew false and ends with exit
            // code 1 before any other setup.
            if (!bl_onlyone)
            {
                Environment.Exit(1);
            }
            // Keeps the mutex reachable up to this point, so its handle is not collected before
            // the field takes over.
            System.GC.KeepAlive(mt_mutex);

            // BOOKSERVICE_URL (a base address ending in /) points the program at another book service.
            string st_service_url = Environment.GetEnvironmentVariable("BOOKSERVICE_URL");
            if (!string.IsNullOrEmpty(st_service_url))
            {
                st_general_url = st_service_url + "general/";
                st_bookdatabase_url = st_service_url + "bookdatabase/";
                st_dranolixcomm_url = st_service_url + "commercials/";
            }

            // The folder is created up front because pr_save_users opens a file inside it and does
            // not create folders itself.
            st_curr_dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DranoLix BookDatabase");
            if (!Directory.Exists(st_curr_dir))
            {
                Directory.CreateDirectory(st_curr_dir);
            }

            // Stops the splitter from making the right-hand panel narrower than 170 pixels.
            this.splitContainer1.Panel2MinSize = 170;

            this.Closing += new CancelEventHandler(this.pr_formclosing);
            this.Load += new EventHandler(this.pr_form_load);

            pr_load_stdicons();
            
            // Define images graphically
            im_usernopass = this.fn_get_image("usnop");
            im_userpass = this.fn_get_image("uspas");

            im_eyeenable = this.fn_get_image("eye_enabled");
            im_eyedisable = this.fn_get_image("eye_disabled");

        }

        /// <summary>
        /// Starts with a blank user and offline mode cleared. Every outcome ends in one of three
        /// states: offline, rejected, or logged in with menus and banners refreshed.
        /// </summary>
        public void pr_login(long par_userindex, string par_username, string par_password)
        {
            _activeuser = new user();
            bl_no_db = false;
            string st_res, st_request;
            try
            {
                if (par_userindex != 0)
                {
                    // Index login leaves par2 empty. The password, like the name on the other
                    // path, goes through fn_text2ascii before being placed in the query string.
                    st_request = "userloginbdb.php?par1=" + par_userindex.ToString() + "&par2=&par3=" + this.fn_text2ascii(par_password);
                }
                else
                {
                    // Name login sends -1 as the index so the service looks the member up by name.
                    st_request = "userloginbdb.php?par1=-1&par2=" + this.fn_text2ascii(par_username) + "&par3=" + this.fn_text2ascii(par_password);
                }
                st_res = this.fn_webrequest(st_request, false);
                // A timeout reply counts as an unreachable service: no active user and offline
                // mode.
                if (this.fn_check_timeout(st_res))
                {
                    _activeuser = null;
                    bl_no_db = true;
                }
            }
            catch
            {
                // Any exception while building or sending the request also leads to offline mode.
                // st_res gets a value so it is assigned on every path.
                st_res = "Error in DB";
                bl_no_db = true;
            }
            // The offline path loads data for index -1, blanks the controls and returns without
            // touching the user menus or the banners.
            if (bl_no_db)
            {
                pr_load_bookdata(-1);
                pr_blank_all();
                return;
            }

            // The reply is accepted only if it contains LOGON OK somewhere.
            if (st_res.IndexOf("LOGON OK") != -1)
            {
                // Login accepted
                _xmldata = new xmlresult();
                // Each user field is looked up by its label in the reply. A new xmlresult is
                // created before each call, and its position is passed as the starting point.
                _xmldata = fn_getlabeldata(st_res, "(  medlname)");
                _activeuser.name = _xmldata.text;
                _xmldata = new xmlresult();
                _xmldata = fn_getlabeldata(st_res, "(  medlindex)", _xmldata.position);
                _activeuser.index = System.Convert.ToInt32(_xmldata.text);
                _xmldata = new xmlresult();
                _xmldata = fn_getlabeldata(st_res, "(  email)", _xmldata.position);
                _activeuser.email = _xmldata.text;
                _xmldata = new xmlresult();
                _xmldata = fn_getlabeldata(st_res, "(  language)", _xmldata.position);
                _activeuser.language = _xmldata.text;
                _xmldata = new xmlresult();
                _xmldata = fn_getlabeldata(st_res, "(  pay)", _xmldata.position);
                // Only the exact text T marks a paying user. Any other text, empty included, means
                // not paying, and that later makes pr_commercials show the banners.
                if (_xmldata.text == "T")
                {
                    _activeuser.paying = true;
                }
                else
                {
                    _activeuser.paying = false;
                }
                _xmldata = new xmlresult();
                _xmldata = fn_getlabeldata(st_res, "(  medlversion)", _xmldata.position);
                _activeuser.dbversion = _xmldata.text;
                _xmldata = new xmlresult();
                _xmldata = fn_getlabeldata(st_res, "(  firstletter)", _xmldata.position);
                _activeuser.first_letter_capital = this.fn_txt2bool(_xmldata.text);
                _xmldata = new xmlresult();
                _xmldata = fn_getlabeldata(st_res, "(  allletters)", _xmldata.position);
                _activeuser.all_letter_capitals = this.fn_txt2bool(_xmldata.text);

                // The stored password is the one passed in, not a value from the reply.
                _activeuser.password = par_password;
                // The user's language is set and applied to the form before that user's book data
                // is loaded and the controls are enabled.
                this.pr_set_curr_language(_activeuser.language);
                this.pr_set_language();
                pr_load_bookdata(_activeuser.index);

                pr_enable_all();

            }
            else
            {
                // Login not accepted - find out why
                _activeuser = null;

                string st_msg;
                // Failure reasons are matched as substrings in this order. A reply containing none
                // of them is reported as a database error.
                if (st_res.IndexOf("MEDLEM FINDES IKKE") != -1)
                {
                    // Member does not exist
                    st_msg = this.fn_get_control_text("txtnotexist").Replace("¤", par_username);
                    WelreLix.mboxwarn_ok.ShowBox(this, st_msg, st_typewarn);
                }
                else if (st_res.IndexOf("PASSWORD FEJL") != -1)
                {
                    // Password not accepted
                    st_msg = this.fn_get_control_text("txtinvpass");
                    WelreLix.mboxwarn_ok.ShowBox(this, st_msg, st_typewarn);
                }
                else if (st_res.IndexOf("BLOCKED") != -1)
                {
                    this.pr_handle_block(st_res);
                }
                else
                {
                    // DB-error
                    st_msg = this.fn_get_control_text("txtdberror");
                    WelreLix.mboxwarn_ok.ShowBox(this, st_msg, st_typewarn);
                }
                // Unlike the offline path, a rejected login still calls pr_commercials; with no
                // active user the banners are shown.
                pr_load_bookdata(-1);
                pr_blank_all();
                pr_commercials();
                return;
            }


            // Synch userlist
            bool bl_changeuser = false;
            foreach (user _use in _users.items)
            {
                if ((_use.index == _activeuser.index) && (_use.name != _activeuser.name))
                {
                    _use.name = _activeuser.name;
                    bl_changeuser = true;
                    break;
                }
            }
            if (bl_changeuser)
            {
                pr_save_users();
            }
            // pr_save_users already calls pr_changeusers, so after a rename the menus are rebuilt
            // twice.
            pr_changeusers();

            lbl_username.Text = _activeuser.name;
            pr_load_cbx_database();
            pr_commercials();
        }

        /// <summary>
        /// Builds the block message from the timeleft, now and count labels; the dates are parsed
        /// with the current culture. Count is offset by 5 and scaled in 10-minute steps: count 7
        /// gives in_count 2 and 20 minutes.
        /// </summary>
        public void pr_handle_block(string par_result)
        {
            _xmldata = fn_getlabeldata(par_result, "(  timeleft)");
            DateTime dt_timeleft = Convert.ToDateTime(_xmldata.text);
            _xmldata = fn_getlabeldata(par_result, "(  now)");
            DateTime dt_now = Convert.ToDateTime(_xmldata.text);
            _xmldata = fn_getlabeldata(par_result, "(  count)");
            int in_count = Convert.ToInt32(_xmldata.text) - 5;
            int in_mint = in_count * 10;
            string st_msg;
            // For an exceed block the figure shown is one step higher: count 7 gives (2 + 1) × 10
            // = 30 minutes.
            if (par_result.IndexOf("MEDLEM EXCEED BLOCKED") != -1)
            {
                // Member blocked because of too many wrong passwords
                in_mint = (in_count + 1) * 10;
                st_msg = this.fn_get_control_text("txtblocked").Replace("¤", in_mint.ToString());
                WelreLix.mboxwarn_ok.ShowBox(this, st_msg, st_typeinfo);
            }
            else
            {
                // Member has been blocked after too many attempts. The member is blocked for a certain number of minutes.
                // Calculate the remaining minutes.
                string st_rem;
                // The remaining time comes from the two server timestamps, not the local clock.
                // 12.7 minutes shows as 12, and anything under one minute shows as "< 1".
                TimeSpan timespan = dt_timeleft - dt_now;
                double db_minutes = timespan.TotalMinutes;
                if (db_minutes < 1)
                {
                    st_rem = "< 1";
                }
                else
                {
                    st_rem = ((int)db_minutes).ToString();
                }
                st_msg = this.fn_get_control_text("txtblock").Replace("¤", st_rem);
                WelreLix.mboxwarn_ok.ShowBox(this, st_msg, st_typeinfo);
            }
        }

        /// <summary>
        /// With par_askforclose, a YES answer calls Close(). In every case the method then clears
        /// the active user, rebuilds the menus, loads data for index -1, refreshes the database
        /// list and blanks the controls.
        /// </summary>
        public void pr_logout(bool par_askforclose)
        {
            if (par_askforclose)
            {
                if (WelreLix.mboxwarn_yn.ShowBox(this, fn_get_control_text("txtsignout"), st_typeinfo) == "YES")
                {
                    Close();
                }
            }

            _activeuser = null;

            pr_changeusers();
            lbl_username.Text = "";
            pr_load_bookdata(-1);
            pr_load_cbx_database();
            pr_blank_all();
        }

        /// <summary>
        /// Serializes the whole _users list to XML in memory, then writes it DES-encrypted to
        /// users.dat in st_curr_dir. A null list writes nothing and leaves any existing file as it
        /// is.
        /// </summary>
        public void pr_save_users()
        {
            if (_users == null)
            {
                return;
            }
            string st_filepath = st_curr_dir + "\\users.dat";
            var xs = new XmlSerializer(typeof(users));
            var textWriter = new StringWriter();
            xs.Serialize(textWriter, _users);
            // The old file is deleted first because FileMode.CreateNew throws if the file already
            // exists.
            if (File.Exists(st_filepath))
            {
                File.Delete(st_filepath);
            }
            FileStream fs = new FileStream(st_filepath, FileMode.CreateNew, FileAccess.Write);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // PKCS7 fills out the last 8-byte DES block. FlushFinalBlock below writes that padded
            // block, and the file would be short without it.
            des.Padding = PaddingMode.PKCS7;
            des.Key = ASCIIEncoding.UTF8.GetBytes("CHANGEME");
            des.IV = ASCIIEncoding.UTF8.GetBytes("CHANGEME");
            CryptoStream encStream = new CryptoStream(fs, des.CreateEncryptor(), CryptoStreamMode.Write);
            // The XML is written as UTF-8 bytes, so reading it back needs the same key, IV,
            // padding and UTF-8 decoding.
            byte[] buffer = Encoding.UTF8.GetBytes(textWriter.ToString());
            encStream.Write(buffer, 0, buffer.Length);
            encStream.FlushFinalBlock();
            encStream.Close();
            fs.Close();
            pr_changeusers();
        }

        /// <summary>
        /// Rebuilds the Login and Change-user submenus from _users and sets which of Login and
        /// Logout is enabled. An active user with index 0 counts as nobody logged in.
        /// </summary>
        public void pr_changeusers()
        {
            mnu_tools_login.DropDownItems.Clear();
            mnu_tools_change_user.DropDownItems.Clear();
            // With no saved users neither submenu gets items; only the enabled state of Login and
            // Logout depends on the active user.
            if (_users == null || _users.items == null || _users.items.Count == 0)
            {
                mnu_tools_change_user.Enabled = false;
                if (_activeuser == null || _activeuser.index == 0)
                {
                    mnu_tools_login.Enabled = true;
                    mnu_tools_logout.Enabled = false;
                }
                else
                {
                    mnu_tools_login.Enabled = false;
                    mnu_tools_logout.Enabled = true;
                }
                return;
            }
            ToolStripMenuItem mnu_tools_users;
            // One menu item per saved user. The array is filled in list order and sorted below.
            ToolStripItem[] tsi_users = new ToolStripItem[_users.items.Count];
            for (int i = 0; i < _users.items.Count; i++)
            {
                user _use = new user();
                _use = _users.items[i];
                mnu_tools_users = new ToolStripMenuItem();
                mnu_tools_users.Text = _use.name;
                mnu_tools_users.BackColor = Color.White;
                // The logged-in user's own entry is disabled. It is matched by name, not by index.
                if (_activeuser != null && _activeuser.name == _use.name)
                {
                    mnu_tools_users.Enabled = false;
                }
                if (_use.savepassword)
                {
                    mnu_tools_users.Image = im_userpass;
                }
                else
                {
                    mnu_tools_users.Image = im_usernopass;
                }
                // Every item uses pr_changeuser, which finds the user again from the item's text.
                mnu_tools_users.Click += new EventHandler(this.pr_changeuser);
                tsi_users[i] = mnu_tools_users;
            }
            // Sorted by display text with string.CompareTo, which uses the current culture's
            // ordering.
            Array.Sort(tsi_users, delegate(ToolStripItem ta, ToolStripItem tb)
            {
                return ta.Text.CompareTo(tb.Text);
            }
            );
            if (_activeuser != null && _activeuser.index != 0)
            {
                // Switching needs more than one saved entry. With a single entry the Change-user
                // submenu stays empty and disabled.
                if (_users.items.Count > 1)
                {
                    mnu_tools_change_user.DropDownItems.AddRange(tsi_users);
                    mnu_tools_change_user.Enabled = true;
                }
                else
                {
                    mnu_tools_change_user.Enabled = false;
                }
                mnu_tools_login.Enabled = false;
                mnu_tools_logout.Enabled = true;
            }
            else
            {
                // When nobody is logged in, the same items go under Login instead.
                mnu_tools_login.DropDownItems.AddRange(tsi_users);
                mnu_tools_change_user.Enabled = false;
                mnu_tools_login.Enabled = true;
                mnu_tools_logout.Enabled = false;
            }
        }

        /// <summary>
        /// Handles a click on a saved-user item. It logs out without asking and picks the saved
        /// user whose name equals the sender's ToString text; the last match wins, and no match
        /// leaves a blank user. It then logs in directly if the password was saved, or passes the
        /// name to pr_handle_settings with LOGIN.
        /// </summary>
        public void pr_changeuser(object sender, EventArgs e)
        {
            pr_logout(false);
            user _use = new user();
            foreach (user us in _users.items)
            {
                if (us.name == sender.ToString())
                {
                    _use = us;
                }
            }
            if (_use.savepassword)
            {
                pr_login(_use.index, _use.name, _use.password);
            }
            else
            {
                pr_handle_settings("LOGIN", _use.name);
            }
            // If the login left nobody logged in because the service was unreachable, the chosen
            // saved user becomes active anyway, so the menus show them as signed in while offline.
            if (_activeuser == null || _activeuser.index == 0)
            {
                if (bl_no_db)
                {
                    _activeuser = _use;
                    pr_changeusers();
                }
            }
        }

        /// <summary>
        /// Downloads every banner image, then shows or hides the banner column according to the
        /// active user's paying flag. With null data or fewer than two commercials it returns
        /// before doing anything.
        /// </summary>
        public void pr_commercials()
        {
            if (_commercials == null || _commercials.items == null || _commercials.items.Count < 2)
            {
                return;
            }

            in_comm_max = 0;
            foreach (commercial _com in _commercials.items)
            {
                if (_com.index > in_comm_max)
                {
                    in_comm_max = _com.index;
                }
                // Images are fetched one after another on the calling thread, so the window waits
                // for every download before the layout changes.
                using (WebResponse wr_image = WebRequest.Create(st_dranolixcomm_url + _com.imagename).GetResponse())
                {
                    // The memory stream is left undisposed. Image.FromStream needs its stream to
                    // stay open while the image is in use.
                    MemoryStream ms_image = new MemoryStream();
                    wr_image.GetResponseStream().CopyTo(ms_image);
                    _com.image = Image.FromStream(ms_image);
                }
            }

            // A paying user loses the banner column only if it is currently shown: the form
            // narrows by 185 pixels and the banner timer stops.
            if (_activeuser != null && _activeuser.paying)
            {
                if (pbx_comm_1.Visible)
                {
                    this.MinimumSize = new Size(627, 500);
                    this.Size = new Size(this.Size.Width - 185, this.Size.Height);
                    tbc_main.Size = new Size(this.Size.Width - 39, tbc_main.Size.Height);
                    
                    pbx_comm_1.Visible = false;

                    pbx_comm_2.Visible = false;

                    tm_commercials.Stop();
                    tm_commercials.Enabled = false;
                }
            }
            else
            {
                // Other users get the column if it is hidden. A 1000-pixel-wide form grows to
                // 1185, the tab control becomes 1185 − 224 = 961 wide, and both banners move to x
                // = 961 + 24 = 985.
                if (!pbx_comm_1.Visible)
                {
                    this.Size = new Size(this.Size.Width + 185, this.Size.Height);
                    tbc_main.Size = new Size(this.Size.Width - 224, tbc_main.Size.Height);
                    
                    pbx_comm_1.Visible = true;
                    pbx_comm_1.Location = new Point(tbc_main.Size.Width + 24, pbx_comm_1.Location.Y);
                    
                    pbx_comm_2.Visible = true;
                    pbx_comm_2.Location = new Point(tbc_main.Size.Width + 24, pbx_comm_2.Location.Y);
                    

                    // The minimum size with banners is 812 × 607, against 627 × 500 on the paying
                    // branch.
                    this.MinimumSize = new Size(812, 607);

                    tm_commercials.Enabled = true;
                    tm_commercials.Start();
                    pr_shift_commercials();
                }
            }
        }

    }
}
