// Stand-in for the book-collection web service the client talks to, which cannot be had.
// It is written from the client's own requests (protocol.md, rules in section 8) and does the
// real work on an in-memory store: members, their collections, permits, blacklists and ads.
// Served on 127.0.0.1 only, below /general/, /bookdatabase/ and /commercials/; every text
// answer is HTTP 200, UTF-8, and ends with (END-OF-TRANSACT).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace BookServiceStub
{
    public class BookService : IDisposable
    {
        public const string EndOfTransact = "(END-OF-TRANSACT)";
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        class Member
        {
            public int Index;
            public string Name, Password, Email, Language;
            public long Version = 1;
            public bool FirstLetter, AllLetters, Paying;
            public int Failed;
            public DateTime BlockedUntil = DateTime.MinValue;
        }

        // One shape for every collection record; each list uses the fields it needs.
        class Rec
        {
            public long Index, Owner, Parent;     // Parent: book of a book short story, anthology of an anthology short story
            public string Name;
            public int Pages, Volumes;
            public long Category, Series = -1, Publisher;
            public bool Flag;                      // category: has short stories
        }

        class Rel { public long Index, Owner, Object, Author; public string Type; }
        class Permit { public long Index, Owner, Visitor; }            // owner lets visitor see the collection
        class Black { public long Index, Member, Owner; }              // member hides the grant of owner
        class Commercial { public int Index; public string Image, Link; }

        readonly object gate = new object();
        readonly string languagesXmlPath;
        readonly List<Member> members = new List<Member>();
        readonly List<Rec> authors = new List<Rec>(), series = new List<Rec>(), publishers = new List<Rec>(),
            categories = new List<Rec>(), books = new List<Rec>(), bookSubs = new List<Rec>(),
            antos = new List<Rec>(), antoSubs = new List<Rec>();
        readonly List<Rel> relations = new List<Rel>();
        readonly List<Permit> permits = new List<Permit>();
        readonly List<Black> blacklist = new List<Black>();
        readonly List<Commercial> commercials = new List<Commercial>();
        readonly Dictionary<string, byte[]> images = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        int nextMember = 1;
        long nextIndex = 1;

        HttpListener listener;
        Thread loop;

        /// <summary>Where request lines are logged (null = silent). The mails of userforgotpass always go to the console.</summary>
        public TextWriter Log { get; set; }
        /// <summary>The last mail userforgotpass.php "sent" (also written to the console).</summary>
        public string LastMail { get; private set; }
        public int Port { get; private set; }
        /// <summary>http://127.0.0.1:PORT/ once started.</summary>
        public string BaseUrl => "http://127.0.0.1:" + Port + "/";

        public BookService(string languagesXmlPath)
        {
            if (!File.Exists(languagesXmlPath))
                throw new FileNotFoundException("languages file not found", languagesXmlPath);
            this.languagesXmlPath = languagesXmlPath;
            uint[] colors = { 0xCFE2F3, 0xD9EAD3, 0xFFF2CC };
            for (int i = 1; i <= 3; i++)
            {
                var c = new Commercial { Index = i, Image = "ad" + i + ".png", Link = "http://www.example.com/ad" + i };
                commercials.Add(c);
                images[c.Image] = Png(160, 120, colors[i - 1]);
            }
        }

        // ------------------------------------------------------------------ hosting

        public void Start(int port)
        {
            if (listener != null) throw new InvalidOperationException("already started");
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            loop = new Thread(Listen) { IsBackground = true, Name = "bookservice" };
            loop.Start();
        }

        public void Stop()
        {
            var l = listener;
            listener = null;
            if (l == null) return;
            try { l.Stop(); l.Close(); } catch { }
            loop?.Join(2000);
        }

        public void Dispose() => Stop();

        void Listen()
        {
            var l = listener;
            while (l != null && l.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); }
                catch { break; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            try
            {
                string raw = ctx.Request.RawUrl ?? "/";
                int q = raw.IndexOf('?');
                string path = Uri.UnescapeDataString(q < 0 ? raw : raw.Substring(0, q));
                var segs = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                byte[] body;
                int status = 200;
                string type = "text/plain; charset=utf-8";
                if (segs.Length == 2 && segs[0].Equals("commercials", StringComparison.OrdinalIgnoreCase))
                {
                    lock (gate) images.TryGetValue(segs[1], out body);
                    if (body == null) { status = 404; body = Encoding.UTF8.GetBytes("not found"); }
                    else type = "image/png";
                    WriteLog("GET " + path + " -> " + status);
                }
                else if (segs.Length == 2 && (segs[0] == "general" || segs[0] == "bookdatabase"))
                {
                    string answer = Handle(segs[0], segs[1], raw);
                    WriteLog("GET " + path + " -> " + Head(answer));
                    body = new UTF8Encoding(false).GetBytes(answer);
                }
                else
                {
                    status = 404;
                    body = Encoding.UTF8.GetBytes("not found");
                    WriteLog("GET " + path + " -> 404");
                }
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.OutputStream.Close();
            }
            catch (Exception e)
            {
                WriteLog("error: " + e.Message);
                try { ctx.Response.Abort(); } catch { }
            }
        }

        static string Head(string answer)
        {
            int i = answer.IndexOf('(');
            string h = i < 0 ? answer : answer.Substring(0, i);
            return h.Length == 0 ? "(data)" : h;
        }

        void WriteLog(string line)
        {
            var w = Log;
            if (w == null) return;
            lock (w) { w.WriteLine(line); w.Flush(); }
        }

        /// <summary>Answers one call to general/NAME or bookdatabase/NAME (the query string in rawUrl). Public for tests that skip HTTP.</summary>
        public string Handle(string area, string endpoint, string rawUrl)
        {
            var q = new Query(rawUrl);
            string answer;
            lock (gate)
            {
                try { answer = Dispatch(area, endpoint.ToLowerInvariant(), q); }
                catch (Exception e) { answer = "FEJL: " + e.GetType().Name + " " + e.Message; }
            }
            return answer + EndOfTransact;
        }

        // ------------------------------------------------------------------ test hooks

        /// <summary>Sets the pay flag of a member (the only way to make one paying).</summary>
        public void SetPaying(string memberName, bool paying)
        {
            lock (gate)
            {
                var m = MemberByName(memberName) ?? throw new KeyNotFoundException("no member " + memberName);
                m.Paying = paying;
            }
        }

        /// <summary>The member's index, or -1.</summary>
        public int MemberIndex(string memberName)
        {
            lock (gate) return MemberByName(memberName)?.Index ?? -1;
        }

        /// <summary>The member's current medlversion, or null.</summary>
        public string MemberVersion(string memberName)
        {
            lock (gate) return MemberByName(memberName)?.Version.ToString(CultureInfo.InvariantCulture);
        }

        // ------------------------------------------------------------------ parameters

        class Query
        {
            readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            public Query(string rawUrl)
            {
                int q = rawUrl.IndexOf('?');
                if (q < 0) return;
                foreach (var part in rawUrl.Substring(q + 1).Split('&'))
                {
                    if (part.Length == 0) continue;
                    int e = part.IndexOf('=');
                    string k = e < 0 ? part : part.Substring(0, e), v = e < 0 ? "" : part.Substring(e + 1);
                    values[Unescape(k)] = Unescape(v);
                }
            }

            static string Unescape(string s)
            {
                s = s.Replace('+', ' ');
                try { return Uri.UnescapeDataString(s); } catch { return s; }
            }

            /// <summary>Text parameter parN with the client's "  NN" codes undone.</summary>
            public string Text(int n) => values.TryGetValue("par" + n, out var v) ? DecodeText(v) : "";

            public string Raw(int n) => values.TryGetValue("par" + n, out var v) ? v.Trim() : "";

            public long Long(int n, long fallback = 0) =>
                long.TryParse(Raw(n), NumberStyles.Integer, CultureInfo.InvariantCulture, out var x) ? x : fallback;

            public int Int(int n) => (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, Long(n)));

            public bool Flag(int n) => Raw(n) == "T";
        }

        /// <summary>Undoes fn_text2ascii of the client: "  35"→'#', "  38"→'&amp;', "  39"→'\'', "  43"→'+', "  47"→'/'.</summary>
        public static string DecodeText(string s) =>
            s.Replace("  47", "/").Replace("  43", "+").Replace("  39", "'").Replace("  38", "&").Replace("  35", "#");

        // ------------------------------------------------------------------ output

        static void L(StringBuilder sb, string label, object value) =>
            sb.Append("(  ").Append(label).Append(')')
              .Append(Convert.ToString(value, CultureInfo.InvariantCulture))
              .Append("(/  ").Append(label).Append(')');

        static string TF(bool b) => b ? "T" : "F";

        static void EmitAuthor(StringBuilder sb, Rec r) { L(sb, "authorindex", r.Index); L(sb, "authoruserindex", r.Owner); L(sb, "authorname", r.Name); }
        static void EmitSeries(StringBuilder sb, Rec r) { L(sb, "serindex", r.Index); L(sb, "seruserindex", r.Owner); L(sb, "sername", r.Name); }
        static void EmitPublisher(StringBuilder sb, Rec r) { L(sb, "publindex", r.Index); L(sb, "publuserindex", r.Owner); L(sb, "publname", r.Name); }
        static void EmitCategory(StringBuilder sb, Rec r) { L(sb, "catindex", r.Index); L(sb, "catuserindex", r.Owner); L(sb, "catname", r.Name); L(sb, "catsubtitles", TF(r.Flag)); }

        static void EmitBook(StringBuilder sb, Rec r)
        {
            L(sb, "bookindex", r.Index); L(sb, "bookuserindex", r.Owner); L(sb, "booktitle", r.Name);
            L(sb, "bookpages", r.Pages); L(sb, "bookvolumes", r.Volumes); L(sb, "bookcategory", r.Category);
            L(sb, "bookseries", r.Series); L(sb, "bookpublisher", r.Publisher);
        }

        static void EmitBookSub(StringBuilder sb, Rec r)
        {
            L(sb, "booksubindex", r.Index); L(sb, "booksubuserindex", r.Owner); L(sb, "booksubbookindex", r.Parent);
            L(sb, "subtitle", r.Name); L(sb, "subpages", r.Pages);
        }

        static void EmitAnto(StringBuilder sb, Rec r) { L(sb, "antoindex", r.Index); L(sb, "antouserindex", r.Owner); L(sb, "antoname", r.Name); L(sb, "antopublisher", r.Publisher); }

        static void EmitAntoSub(StringBuilder sb, Rec r)
        {
            L(sb, "antosubindex", r.Index); L(sb, "antosubuserindex", r.Owner); L(sb, "antosubantoindex", r.Parent);
            L(sb, "antosubname", r.Name); L(sb, "antosubpages", r.Pages);
        }

        static void EmitRel(StringBuilder sb, Rel r)
        {
            L(sb, "relindex", r.Index); L(sb, "reluserindex", r.Owner); L(sb, "reltype", r.Type);
            L(sb, "relobject", r.Object); L(sb, "relauthor", r.Author);
        }

        void EmitPermit(StringBuilder sb, Permit p)
        {
            L(sb, "permindex", p.Index); L(sb, "permuserindex", p.Owner);
            L(sb, "permvisitindex", p.Visitor); L(sb, "permvisitname", NameOf(p.Visitor));
        }

        void EmitGrant(StringBuilder sb, Permit p)
        {
            L(sb, "grntindex", p.Index); L(sb, "grntuserindex", p.Owner);
            L(sb, "grntvisitindex", p.Visitor); L(sb, "grntvisitname", NameOf(p.Owner));
        }

        void EmitBlack(StringBuilder sb, Black b)
        {
            L(sb, "blckindex", b.Index); L(sb, "blckuserindex", b.Member);
            L(sb, "blckvisitindex", b.Owner); L(sb, "blckvisitname", NameOf(b.Owner));
        }

        void EmitRelations(StringBuilder sb, Member m, string type, long obj)
        {
            foreach (var r in relations.Where(r => r.Owner == m.Index && r.Type == type && r.Object == obj)) EmitRel(sb, r);
        }

        // ------------------------------------------------------------------ store helpers

        Member MemberByName(string name)
        {
            name = (name ?? "").Trim();
            return members.FirstOrDefault(m => m.Name == name)
                ?? members.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        Member MemberByIndex(long index) => members.FirstOrDefault(m => m.Index == index);

        string NameOf(long memberIndex) => MemberByIndex(memberIndex)?.Name ?? "";

        static bool SameEmail(string a, string b) =>
            a.Trim().Length > 0 && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);

        long NewIndex() => nextIndex++;

        /// <summary>The member's record with this name (exact first, then ignoring case and outer blanks), optionally under a parent.</summary>
        static Rec Find(List<Rec> list, Member m, string name, long? parent = null)
        {
            var own = list.Where(r => r.Owner == m.Index && (parent == null || r.Parent == parent.Value)).ToList();
            return own.FirstOrDefault(r => r.Name == name)
                ?? own.FirstOrDefault(r => string.Equals(r.Name.Trim(), name.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        Rec Add(List<Rec> list, Member m, string name, Action<Rec> fill = null)
        {
            var r = new Rec { Index = NewIndex(), Owner = m.Index, Name = name.Trim() };
            fill?.Invoke(r);
            list.Add(r);
            return r;
        }

        /// <summary>Replaces the relations of one object by one per author index in "i1;i2;…;" (the member's own authors only).</summary>
        void SetRelations(Member m, string type, long obj, string authorList)
        {
            relations.RemoveAll(r => r.Owner == m.Index && r.Type == type && r.Object == obj);
            var seen = new HashSet<long>();
            foreach (var part in (authorList ?? "").Split(';'))
            {
                if (!long.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var a)) continue;
                if (!seen.Add(a) || !authors.Any(x => x.Owner == m.Index && x.Index == a)) continue;
                relations.Add(new Rel { Index = NewIndex(), Owner = m.Index, Type = type, Object = obj, Author = a });
            }
        }

        void DropRelations(Member m, string type, long obj) =>
            relations.RemoveAll(r => r.Owner == m.Index && r.Type == type && r.Object == obj);

        // ------------------------------------------------------------------ dispatch

        string Dispatch(string area, string ep, Query q)
        {
            if (area == "general")
            {
                switch (ep)
                {
                    case "usercreate.php": return UserCreate(q);
                    case "userforgotpass.php": return UserForgotPass(q);
                    case "userupdate.php": return UserUpdate(q);
                }
                return "UKENDT KALD " + ep;
            }
            switch (ep)
            {
                case "lstlanguage.php": return ListLanguage();
                case "userloginbdb.php": return Login(q);
                case "upload.php": return Upload(q);
                case "userchangebdb.php":
                    return Write(q, (m, sb) => { m.FirstLetter = q.Flag(5); m.AllLetters = q.Flag(6); return "RETTELSE OK"; });

                // authors
                case "oprauthor.php":
                    return Write(q, (m, sb) => { EmitAuthor(sb, Add(authors, m, q.Text(5))); return "AUTHOR OPRETTET"; });
                case "corrauthor.php":
                    return Write(q, (m, sb) => Rename(authors, m, q, sb, EmitAuthor, "AUTHOR RETTET"));
                case "delauthor.php":
                    return Write(q, (m, sb) => Delete(authors, m, q.Text(5), r => relations.RemoveAll(x => x.Owner == m.Index && x.Author == r.Index), "AUTHOR SLETTET"));

                // series (S relations, relobject = serindex)
                case "oprseries.php":
                    return Write(q, (m, sb) =>
                    {
                        var r = Add(series, m, q.Text(5));
                        SetRelations(m, "S", r.Index, q.Raw(6));
                        EmitSeries(sb, r); EmitRelations(sb, m, "S", r.Index);
                        return "SERIES OPRETTET";
                    });
                case "corrseries.php":
                    return Write(q, (m, sb) =>
                    {
                        var r = Find(series, m, q.Text(5));
                        if (r == null) return null;
                        r.Name = q.Text(6).Trim();
                        SetRelations(m, "S", r.Index, q.Raw(7));
                        EmitSeries(sb, r); EmitRelations(sb, m, "S", r.Index);
                        return "SERIES RETTET";
                    });
                case "delseries.php":
                    return Write(q, (m, sb) => Delete(series, m, q.Text(5), r => DropRelations(m, "S", r.Index), "SERIES SLETTET"));

                // publishers
                case "oprpublisher.php":
                    return Write(q, (m, sb) => { EmitPublisher(sb, Add(publishers, m, q.Text(5))); return "PUBLISHER OPRETTET"; });
                case "corrpublisher.php":
                    return Write(q, (m, sb) => Rename(publishers, m, q, sb, EmitPublisher, "PUBLISHER RETTET"));
                case "delpublisher.php":
                    return Write(q, (m, sb) => Delete(publishers, m, q.Text(5), null, "PUBLISHER SLETTET"));

                // categories
                case "oprcategory.php":
                    return Write(q, (m, sb) => { EmitCategory(sb, Add(categories, m, q.Text(5), r => r.Flag = q.Flag(6))); return "CATEGORY OPRETTET"; });
                case "corrcategory.php":
                    return Write(q, (m, sb) =>
                    {
                        var r = Find(categories, m, q.Text(5));
                        if (r == null) return null;
                        r.Name = q.Text(6).Trim(); r.Flag = q.Flag(7);
                        EmitCategory(sb, r);
                        return "CATEGORY RETTET";
                    });
                case "delcategory.php":
                    return Write(q, (m, sb) => Delete(categories, m, q.Text(5), null, "CATEGORY SLETTET"));

                // books (B relations, relobject = bookindex)
                case "oprbook.php":
                    return Write(q, (m, sb) =>
                    {
                        var r = Add(books, m, q.Text(5), b =>
                        {
                            b.Volumes = q.Int(6); b.Pages = q.Int(7); b.Series = q.Long(9, -1);
                            b.Publisher = q.Long(10); b.Category = q.Long(11);
                        });
                        SetRelations(m, "B", r.Index, q.Raw(8));
                        EmitBook(sb, r); EmitRelations(sb, m, "B", r.Index);
                        return "BOOK OPRETTET";
                    });
                case "corrbook.php":
                    return Write(q, (m, sb) =>
                    {
                        var r = Find(books, m, q.Text(5));
                        if (r == null) return null;
                        r.Name = q.Text(6).Trim(); r.Volumes = q.Int(7); r.Pages = q.Int(8);
                        r.Series = q.Long(10, -1); r.Publisher = q.Long(11); r.Category = q.Long(12);
                        SetRelations(m, "B", r.Index, q.Raw(9));
                        EmitBook(sb, r); EmitRelations(sb, m, "B", r.Index);
                        return "BOOK RETTET";
                    });
                case "delbook.php":
                    return Write(q, (m, sb) => Delete(books, m, q.Text(5), r =>
                    {
                        DropRelations(m, "B", r.Index);
                        bookSubs.RemoveAll(s => s.Owner == m.Index && s.Parent == r.Index);
                    }, "BOOK SLETTET"));

                // book short stories (no relations), identified by title + book
                case "oprbooksub.php":
                    return Write(q, (m, sb) =>
                    {
                        EmitBookSub(sb, Add(bookSubs, m, q.Text(5), s => { s.Pages = q.Int(6); s.Parent = q.Long(7); }));
                        return "BOOK SUB OPRETTET";
                    });
                case "corrbooksub.php":
                    return Write(q, (m, sb) =>
                    {
                        var r = Find(bookSubs, m, q.Text(5), q.Long(8));
                        if (r == null) return null;
                        r.Name = q.Text(6).Trim(); r.Pages = q.Int(7);
                        EmitBookSub(sb, r);
                        return "BOOK SUB RETTET";
                    });
                case "delbooksub.php":
                    return Write(q, (m, sb) =>
                    {
                        var r = Find(bookSubs, m, q.Text(5), q.Long(6));
                        if (r == null) return null;
                        bookSubs.Remove(r);
                        return "BOOK SUB SLETTET";
                    });

                // anthologies
                case "oprantology.php":
                    return Write(q, (m, sb) => { EmitAnto(sb, Add(antos, m, q.Text(5), a => a.Publisher = q.Int(6))); return "ANTOLOGY OPRETTET"; });
                case "corrantology.php":
                    return Write(q, (m, sb) =>
                    {
                        var r = Find(antos, m, q.Text(5));
                        if (r == null) return null;
                        r.Name = q.Text(6).Trim(); r.Publisher = q.Int(7);
                        EmitAnto(sb, r);
                        return "ANTOLOGY RETTET";
                    });
                case "delantology.php":
                    return Write(q, (m, sb) => Delete(antos, m, q.Text(5), r =>
                    {
                        foreach (var s in antoSubs.Where(s => s.Owner == m.Index && s.Parent == r.Index).ToList())
                        {
                            DropRelations(m, "A", s.Index);
                            antoSubs.Remove(s);
                        }
                    }, "ANTOLOGY SLETTET"));

                // anthology short stories (A relations, relobject = antosubindex)
                case "oprantologysub.php":
                    return Write(q, (m, sb) =>
                    {
                        var r = Add(antoSubs, m, q.Text(5), s => { s.Parent = q.Long(6); s.Pages = q.Int(7); });
                        SetRelations(m, "A", r.Index, q.Raw(8));
                        EmitAntoSub(sb, r); EmitRelations(sb, m, "A", r.Index);
                        return "ANTOLOGY SUB OPRETTET";
                    });
                case "corrantologysub.php":
                    return Write(q, (m, sb) =>
                    {
                        var r = Find(antoSubs, m, q.Text(5), q.Long(7));
                        if (r == null) return null;
                        r.Name = q.Text(6).Trim(); r.Pages = q.Int(8);
                        SetRelations(m, "A", r.Index, q.Raw(9));
                        EmitAntoSub(sb, r); EmitRelations(sb, m, "A", r.Index);
                        return "ANTOLOGY SUB RETTET";
                    });
                case "delantologysub.php":   // by story index; the client tests for ANTOLOGY SLETTET, the marker delantology.php answers with
                    return Write(q, (m, sb) =>
                    {
                        var r = antoSubs.FirstOrDefault(s => s.Owner == m.Index && s.Index == q.Long(5, -1));
                        if (r == null) return null;
                        DropRelations(m, "A", r.Index);
                        antoSubs.Remove(r);
                        return "ANTOLOGY SLETTET";
                    });

                // permits, blacklist
                case "oprpermittant.php": return AddPermit(q);
                case "delpermittant.php":
                    return Write(q, (m, sb) =>
                        permits.RemoveAll(p => p.Owner == m.Index && p.Visitor == q.Long(5, -1)) > 0 ? "PERMITTANT SLETTET" : null);
                case "oprblacklst.php":
                    return Write(q, (m, sb) =>
                    {
                        long owner = q.Long(5, -1);
                        if (MemberByIndex(owner) == null || owner == m.Index) return null;
                        var b = blacklist.FirstOrDefault(x => x.Member == m.Index && x.Owner == owner);
                        if (b == null) blacklist.Add(b = new Black { Index = NewIndex(), Member = m.Index, Owner = owner });
                        EmitBlack(sb, b);
                        return "BLACKLIST OPRETTET";
                    });
                case "delblacklst.php":
                    return Write(q, (m, sb) =>
                        blacklist.RemoveAll(b => b.Member == m.Index && b.Owner == q.Long(5, -1)) > 0 ? "BLACKLIST SLETTET" : null);
            }
            return "UKENDT KALD " + ep;
        }

        // ------------------------------------------------------------------ the write frame

        /// <summary>
        /// Frame of every bookdatabase write: member par1 with password par3, medlversion par4
        /// (VERSIONSFEJL when it differs), then the work; on success the version changes and the
        /// answer is MARKER + (  medlversion) + what the work wrote. The work returns its success
        /// marker, or null when the record it names is not there (nothing changes then).
        /// </summary>
        string Write(Query q, Func<Member, StringBuilder, string> work)
        {
            var m = Authenticate(q, out string refusal);
            if (m == null) return refusal;
            if (q.Raw(4) != m.Version.ToString(CultureInfo.InvariantCulture)) return "VERSIONSFEJL";
            var sb = new StringBuilder();
            string marker = work(m, sb);
            if (marker == null) return "FEJL: ukendt post";
            m.Version++;
            var answer = new StringBuilder(marker);
            L(answer, "medlversion", m.Version);
            return answer.Append(sb).ToString();
        }

        Member Authenticate(Query q, out string refusal)
        {
            var m = MemberByIndex(q.Long(1, -1));
            refusal = m == null ? "MEDLEM FINDES IKKE" : m.Password != q.Text(3) ? "PASSWORD FEJL" : null;
            return refusal == null ? m : null;
        }

        string Rename(List<Rec> list, Member m, Query q, StringBuilder sb, Action<StringBuilder, Rec> emit, string marker)
        {
            var r = Find(list, m, q.Text(5));
            if (r == null) return null;
            r.Name = q.Text(6).Trim();
            emit(sb, r);
            return marker;
        }

        string Delete(List<Rec> list, Member m, string name, Action<Rec> cascade, string marker)
        {
            var r = Find(list, m, name);
            if (r == null) return null;
            list.Remove(r);
            cascade?.Invoke(r);
            return marker;
        }

        string AddPermit(Query q)
        {
            var owner = Authenticate(q, out string refusal);
            if (owner == null) return refusal;
            if (q.Raw(4) != owner.Version.ToString(CultureInfo.InvariantCulture)) return "VERSIONSFEJL";
            var visitor = MemberByName(q.Text(5));
            if (visitor == null) return "PERMITTANT FINDES IKKE";
            if (visitor == owner) return "FEJL: egen samling";
            var p = permits.FirstOrDefault(x => x.Owner == owner.Index && x.Visitor == visitor.Index);
            if (p == null) permits.Add(p = new Permit { Index = NewIndex(), Owner = owner.Index, Visitor = visitor.Index });
            owner.Version++;
            var sb = new StringBuilder("PERMITTANT OPRETTET");
            L(sb, "medlversion", owner.Version);
            EmitPermit(sb, p);
            return sb.ToString();
        }

        // ------------------------------------------------------------------ account endpoints

        string ListLanguage()
        {
            var doc = new XmlDocument();
            doc.Load(languagesXmlPath);
            var root = doc.DocumentElement;
            var sb = new StringBuilder();
            string version = root?["version"]?.InnerText;
            if (version != null) sb.Append("(version)").Append(version).Append("(/version)");
            var items = root?["items"];
            if (items != null)
                foreach (XmlNode n in items.ChildNodes)
                {
                    if (!(n is XmlElement e) || e.Name != "language") continue;
                    string name = e["languagename"]?.InnerText ?? "", control = e["control"]?.InnerText ?? "", text = e["text"]?.InnerText ?? "";
                    sb.Append("(language)").Append(name).Append("(/language)")
                      .Append('(').Append(control).Append(')').Append(text).Append("(/").Append(control).Append(')');
                }
            return sb.ToString();
        }

        string Login(Query q)
        {
            long index = q.Long(1, -1);
            var m = index == -1 ? MemberByName(q.Text(2)) : MemberByIndex(index);
            if (m == null) return "MEDLEM FINDES IKKE";
            var now = DateTime.Now;
            var sb = new StringBuilder();
            if (m.BlockedUntil > now)
            {
                sb.Append("BLOCKED");
                BlockLabels(sb, m, now);
                return sb.ToString();
            }
            if (m.Password != q.Text(3))
            {
                m.Failed++;
                if (m.Failed < 5) return "PASSWORD FEJL";
                m.BlockedUntil = now.AddMinutes((m.Failed - 4) * 10);
                sb.Append("MEDLEM EXCEED BLOCKED");
                BlockLabels(sb, m, now);
                return sb.ToString();
            }
            m.Failed = 0;
            m.BlockedUntil = DateTime.MinValue;
            sb.Append("LOGON OK");
            L(sb, "medlname", m.Name); L(sb, "medlindex", m.Index); L(sb, "email", m.Email);
            L(sb, "language", m.Language); L(sb, "pay", TF(m.Paying)); L(sb, "medlversion", m.Version);
            L(sb, "firstletter", TF(m.FirstLetter)); L(sb, "allletters", TF(m.AllLetters));
            return sb.ToString();
        }

        static void BlockLabels(StringBuilder sb, Member m, DateTime now)
        {
            L(sb, "timeleft", m.BlockedUntil.ToString(TimeFormat, CultureInfo.InvariantCulture));
            L(sb, "now", now.ToString(TimeFormat, CultureInfo.InvariantCulture));
            L(sb, "count", m.Failed);
        }

        string UserCreate(Query q)
        {
            string name = q.Text(1).Trim(), password = q.Text(2), email = q.Text(3).Trim();
            if (name.Length == 0 || password.Length == 0) return "FEJL: navn og password kraeves";
            if (MemberByName(name) != null || members.Any(x => SameEmail(x.Email, email))) return "NYOPRETTELSE FINDES";
            var m = new Member { Index = nextMember++, Name = name, Password = password, Email = email, Language = q.Text(4).Trim() };
            members.Add(m);
            var sb = new StringBuilder("NYOPRETTELSE OK");
            L(sb, "medlindex", m.Index);
            return sb.ToString();
        }

        string UserForgotPass(Query q)
        {
            string email = q.Text(1);
            var m = members.FirstOrDefault(x => SameEmail(x.Email, email));
            if (m == null) return "EMAIL FINDES IKKE";
            // The answer reports MAIL SENT, but this stub mails nothing: the text, password
            // included, is kept in LastMail and printed to the console.
            LastMail = "To: " + m.Email + "\nSubject: BelmeDex password (" + q.Text(2) + ")\n\n"
                     + "Dear " + m.Name + ",\nyour password is: " + m.Password + "\n";
            lock (Console.Out)
            {
                Console.Out.WriteLine("---- mail the book service would send ----");
                Console.Out.Write(LastMail);
                Console.Out.WriteLine("------------------------------------------");
                Console.Out.Flush();
            }
            return "MAIL SENT(email)" + m.Email + "(/email)";
        }

        string UserUpdate(Query q)
        {
            var m = Authenticate(q, out string refusal);
            if (m == null) return refusal;
            string name = q.Text(4).Trim(), password = q.Text(5), email = q.Text(6).Trim(), language = q.Text(7).Trim();
            var sameName = name.Length > 0 ? MemberByName(name) : null;
            if ((sameName != null && sameName != m) || members.Any(x => x != m && SameEmail(x.Email, email)))
                return "RETTELSE FINDES";
            if (name.Length > 0) m.Name = name;
            if (password.Length > 0) m.Password = password;
            if (email.Length > 0) m.Email = email;
            if (language.Length > 0) m.Language = language;
            m.Version++;
            var sb = new StringBuilder("RETTELSE OK");
            L(sb, "medlversion", m.Version);
            return sb.ToString();
        }

        // ------------------------------------------------------------------ upload

        /// <summary>par1 = member asking (password par3), par4 = owner of the collection sent.</summary>
        string Upload(Query q)
        {
            var asker = Authenticate(q, out _);
            if (asker == null) return "";
            var owner = MemberByIndex(q.Long(4, -1));
            if (owner == null) return "";
            bool own = owner == asker;
            if (!own && !permits.Any(p => p.Owner == owner.Index && p.Visitor == asker.Index)) return "";
            long o = owner.Index;
            var sb = new StringBuilder();
            foreach (var r in authors.Where(x => x.Owner == o)) EmitAuthor(sb, r);
            foreach (var r in books.Where(x => x.Owner == o)) EmitBook(sb, r);
            foreach (var r in bookSubs.Where(x => x.Owner == o)) EmitBookSub(sb, r);
            foreach (var r in antos.Where(x => x.Owner == o)) EmitAnto(sb, r);
            foreach (var r in antoSubs.Where(x => x.Owner == o)) EmitAntoSub(sb, r);
            foreach (var r in categories.Where(x => x.Owner == o)) EmitCategory(sb, r);
            foreach (var r in publishers.Where(x => x.Owner == o)) EmitPublisher(sb, r);
            foreach (var r in series.Where(x => x.Owner == o)) EmitSeries(sb, r);
            foreach (var r in relations.Where(x => x.Owner == o)) EmitRel(sb, r);
            foreach (var c in commercials) { L(sb, "comindex", c.Index); L(sb, "comimage", c.Image); L(sb, "comlink", c.Link); }
            if (own)
            {
                foreach (var p in permits.Where(x => x.Owner == o)) EmitPermit(sb, p);
                foreach (var p in permits.Where(x => x.Visitor == o)) EmitGrant(sb, p);
                foreach (var b in blacklist.Where(x => x.Member == o)) EmitBlack(sb, b);
            }
            return sb.ToString();
        }

        // ------------------------------------------------------------------ placeholder images

        /// <summary>A plain RGB PNG of one colour with a grey frame (stored deflate blocks, no image library needed).</summary>
        static byte[] Png(int width, int height, uint rgb)
        {
            int stride = width * 3 + 1;
            var raw = new byte[stride * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    bool frame = x < 2 || y < 2 || x >= width - 2 || y >= height - 2;
                    uint c = frame ? 0x808080u : rgb;
                    int i = y * stride + 1 + x * 3;
                    raw[i] = (byte)(c >> 16); raw[i + 1] = (byte)(c >> 8); raw[i + 2] = (byte)c;
                }
            var z = new MemoryStream();
            z.WriteByte(0x78); z.WriteByte(0x01);
            for (int pos = 0; pos < raw.Length || pos == 0;)
            {
                int n = Math.Min(65535, raw.Length - pos);
                z.WriteByte((byte)(pos + n >= raw.Length ? 1 : 0));
                z.WriteByte((byte)n); z.WriteByte((byte)(n >> 8));
                z.WriteByte((byte)~n); z.WriteByte((byte)(~n >> 8));
                z.Write(raw, pos, n);
                pos += n;
                if (n == 0) break;
            }
            uint a = 1, b = 0;
            foreach (byte v in raw) { a = (a + v) % 65521; b = (b + a) % 65521; }
            WriteBE(z, (b << 16) | a);

            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            var ihdr = new MemoryStream();
            WriteBE(ihdr, (uint)width); WriteBE(ihdr, (uint)height);
            ihdr.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);   // 8 bit, RGB, deflate, no filter set, no interlace
            Chunk(png, "IHDR", ihdr.ToArray());
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void WriteBE(Stream s, uint v)
        {
            s.WriteByte((byte)(v >> 24)); s.WriteByte((byte)(v >> 16)); s.WriteByte((byte)(v >> 8)); s.WriteByte((byte)v);
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            WriteBE(s, (uint)data.Length);
            var td = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            s.Write(td, 0, td.Length);
            uint crc = 0xFFFFFFFF;
            foreach (byte v in td)
            {
                crc ^= v;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            WriteBE(s, ~crc);
        }
    }
}
