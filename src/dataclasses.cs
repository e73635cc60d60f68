/*
 * Plain data holders for users, display settings, catalogue entries, their links and UI resources,
 * most paired with a wrapper class whose items list starts empty. Catalogue entries carry a long
 * index and a userindex. booknovel and antologynovel also hold a bookindex or antologyindex, and
 * relation records hold an authorindex and objectindex rather than object references. Named or
 * titled entries keep a public sortkrit that their property setter derives, so the key changes
 * only when the name or title is assigned. stdicon turns its bitmap into PNG bytes so XML
 * serialization can carry it.
 */
namespace BelmeDex {
    public class xmlresult {
        public int position;
        /// <summary>
        /// text starts as an empty string rather than null.
        /// </summary>
        public string text = "";
    }

    public class monitor {
        public string name;
        public int x;
        public int y;
        public int height;
        public int width;
    }
    public class monitors {
        public int width;
        public int height;
        public System.Collections.Generic.List<monitor> items = new System.Collections.Generic.List<monitor>();
    }

    public class control {
        public string defaultlanguage;
        public System.Drawing.Point lastposition;
        public System.Drawing.Size lastsize;
        public bool savelastposition;
        public bool ontop;
        public bool showeye;
        public monitor refmonitor;
        public bool border_x;
        public bool border_y;
        /// <summary>
        /// Shallow copy: the strings and the Point and Size structs are independent in the clone,
        /// but refmonitor is a class, so both objects share one monitor and edits to its fields
        /// show through both.
        /// </summary>
        public control Clone() {
            control cln = new control();
            cln.defaultlanguage = this.defaultlanguage;
            cln.lastposition = this.lastposition;
            cln.lastsize = this.lastsize;
            cln.savelastposition = this.savelastposition;
            cln.ontop = this.ontop;
            cln.showeye = this.showeye;
            cln.refmonitor = this.refmonitor;
            cln.border_x = this.border_x;
            cln.border_y = this.border_y;
            return cln;
        }
    }
    public class user {
        public string name;
        public long index;
        public string password;
        public string email;
        public string language;
        public bool autologin;
        public bool savepassword;
        public bool paying;
        public bool first_letter_capital;
        public bool all_letter_capitals;
        public string dbversion;
        /// <summary>
        /// Copies all eleven fields; each is a value type or an immutable string, so the clone can
        /// be changed without touching the original.
        /// </summary>
        public user Clone() {
            user cln = new user();
            cln.all_letter_capitals = this.all_letter_capitals;
            cln.autologin = this.autologin;
            cln.dbversion = this.dbversion;
            cln.email = this.email;
            cln.first_letter_capital = this.first_letter_capital;
            cln.index = this.index;
            cln.language = this.language;
            cln.name = this.name;
            cln.password = this.password;
            cln.paying = this.paying;
            cln.savepassword = this.savepassword;
            return cln;
        }
    }
    public class users {
        /// <summary>
        /// The items list is created with the object, so it is empty rather than null until filled;
        /// the other wrapper classes follow the same pattern.
        /// </summary>
        public System.Collections.Generic.List<user> items = new System.Collections.Generic.List<user>();
    }

    public class book {
        private string _title;
        /// <summary>
        /// Derived key, overwritten on every title assignment; a value written here directly lasts
        /// only until the next time title is set.
        /// </summary>
        public string sortkrit;
        public long index;
        public long userindex;
        public string title {
            get { return this._title; }
            // ToUpper follows the current culture, so "Dune" gives "DUNE"; assigning null throws
            // NullReferenceException after _title has already been stored.
            set { this._title = value; this.sortkrit = value.ToUpper(); }
        }
        public int pages;
        public int volumes;
        public long publisherindex;
        public long categoryindex;
        public long seriesindex;
    }
    public class books {
        public System.Collections.Generic.List<book> items = new System.Collections.Generic.List<book>();
    }

    public class booknovel {
        private string _title;
        public string sortkrit;
        public long index;
        public long userindex;
        public long bookindex;
        public string title {
            get { return this._title; }
            // The key embeds bookindex as it is at assignment time, so bookindex must be set
            // first. With bookindex 42 and title "Kurz" the key is "42|KURZ", but setting the
            // title first bakes in "0|KURZ", and a later change to bookindex does not refresh it.
            set { this._title = value; this.sortkrit = this.bookindex.ToString() + "|" + value.ToUpper(); }
        }
        /// <summary>
        /// Not touched by the title setter; it is filled, if at all, independently of sortkrit.
        /// </summary>
        public string titlesort;
        public int pages;
    }
    public class booknovels {
        public System.Collections.Generic.List<booknovel> items = new System.Collections.Generic.List<booknovel>();
    }

    public class antology {
        private string _title;
        public string sortkrit;
        public long index;
        public long userindex;
        public string title {
            get { return this._title; }
            set { this._title = value; this.sortkrit = value.ToUpper(); }
        }
        public string titlesort;
        public long publisherindex;
    }
    public class antologies {
        public System.Collections.Generic.List<antology> items = new System.Collections.Generic.List<antology>();
    }

    public class antologynovel {
        private string _title;
        public string sortkrit;
        public long index;
        public long userindex;
        public long antologyindex;
        public string title {
            get { return this._title; }
            // Same rule as booknovel: antologyindex must be assigned before title, so 7 and "Tale"
            // give "7|TALE".
            set { this._title = value; this.sortkrit = this.antologyindex.ToString() + "|" + value.ToUpper(); }
        }
        public string titlesort;
        public int pages;
    }
    public class antologynovels {
        public System.Collections.Generic.List<antologynovel> items = new System.Collections.Generic.List<antologynovel>();
    }

    public class author {
        private string _name;
        public string sortkrit;
        public long index;
        public long userindex;
        public string name {
            get { return this._name; }
            // Like the other name setters, this stores the upper-cased name as sortkrit, so null
            // input throws after _name is set.
            set { this._name = value; this.sortkrit = value.ToUpper(); }
        }
        public string namesort;
    }
    public class authors {
        public System.Collections.Generic.List<author> items = new System.Collections.Generic.List<author>();
    }

    public class category {
        private string _name;
        public string sortkrit;
        public long index;
        public long userindex;
        public string name {
            get { return this._name; }
            set { this._name = value; this.sortkrit = value.ToUpper(); }
        }
        public bool subtitles;
        public string namesort;
    }
    public class categories {
        public System.Collections.Generic.List<category> items = new System.Collections.Generic.List<category>();
    }

    public class publisher {
        private string _name;
        public string sortkrit;
        public long index;
        public long userindex;
        public string name {
            get { return this._name; }
            set { this._name = value; this.sortkrit = value.ToUpper(); }
        }
        public string namesort;
    }
    public class publishers {
        public System.Collections.Generic.List<publisher> items = new System.Collections.Generic.List<publisher>();
    }

    public class series {
        private string _name;
        public string sortkrit;
        public long index;
        public long userindex;
        public string name {
            get { return this._name; }
            set { this._name = value; this.sortkrit = value.ToUpper(); }
        }
        public string namesort;
    }
    public class serieses {
        public System.Collections.Generic.List<series> items = new System.Collections.Generic.List<series>();
    }

    public class permission {
        private string _visitorname; 
        public string sortkrit;
        public long index;
        public long userindex;
        public long visitorindex;
        public string visitorname {
            get { return this._visitorname; }
            set { 
                this._visitorname = value;
                // Same derived key as the name setters; visitorindex is not part of it, so two
                // visitors with equal names get equal keys.
                this.sortkrit = value.ToUpper(); 
            }
        }
    }
    public class permissions {
        public System.Collections.Generic.List<permission> items = new System.Collections.Generic.List<permission>();
    }

    /// <summary>
    /// Links records purely by their long indexes plus a type string, with no object references.
    /// </summary>
    public class relation {
        public long index;
        public long userindex;
        public string type;
        public long authorindex;
        public long objectindex;
    }
    public class relations {
        public System.Collections.Generic.List<relation> items = new System.Collections.Generic.List<relation>();
    }

    public class commercial {
        public int index;
        public string imagename;
        public string link;
        public System.Drawing.Image image;
    }
    public class commercials {
        public System.Collections.Generic.List<commercial> items = new System.Collections.Generic.List<commercial>();
    }

    public class language {
        public string languagename;
        public string control;
        public string text;
    }
    public class languages {
        public string version = "001.00";
        public System.Collections.Generic.List<language> items = new System.Collections.Generic.List<language>();
    }

    /// <summary>
    /// Gathers a position and one field per entity kind; the class itself does not limit how many
    /// of them are set.
    /// </summary>
    public class omniclass {
        public int position;
        public book book;
        public booknovel booknovel;
        public antology antology;
        public antologynovel antologynovel;
        public author author;
        public series series;
        public publisher publisher;
        public category category;
        public relation relation;
        public language language;
    }

    public class stdicon {
        public string name;
        /// <summary>
        /// XmlSerializer cannot write a Bitmap, so the icon is excluded here and travels as
        /// iconserialized instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.Bitmap icon { get; set; }
        /// <summary>
        /// Serialized under the element name "icon", while the two component-model attributes hide
        /// this byte-array twin from property grids and IntelliSense.
        /// </summary>
        [System.Xml.Serialization.XmlElement("icon")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public byte[] iconserialized {
            get {
                // A missing bitmap serializes as null and, through the setter's null branch, reads
                // back as null.
                if (this.icon == null)
                    return null;
                using (var ms = new System.IO.MemoryStream()) {
                    // Re-encodes the bitmap as PNG whatever format it came from; PNG is lossless,
                    // so pixels survive a round trip.
                    this.icon.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    return ms.ToArray();
                }
            }
            set {
                if (value == null) { this.icon = null; return; }
                // A Bitmap built from a stream needs that stream open for its lifetime, so the
                // temporary one is copied into a new Bitmap, and both the stream and the temporary
                // are then disposed.
                using (var ms = new System.IO.MemoryStream(value))
                using (var bm = new System.Drawing.Bitmap(ms)) {
                    this.icon = new System.Drawing.Bitmap(bm);
                }
            }
        }
    }
    public class stdicons {
        public System.Collections.Generic.List<stdicon> items = new System.Collections.Generic.List<stdicon>();
    }
}
