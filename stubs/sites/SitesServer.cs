// Stand-in for the web sites MediaStreamer reads, which cannot be reached from here: the movie
// site, the stream hosts, YouTube's video feed with its thumbnails and embeds, and the update
// server with its MSED data files, help page and ads. One HTTP server bound to 127.0.0.1, reached
// as a proxy (http_proxy), so the program's addresses stay as written. Every answer is computed
// from catalogue.txt. Usage: mono sites.exe PORT [VERSION]; it stops after 30 idle minutes.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Sites
{
    public class Title
    {
        public string Kind, Id, Name, Description, Runtime;
        public string[] Genres;
        public DateTime Released;
        public double Rating;
        public int Count;
        public string Slug { get { return Name.ToLowerInvariant().Replace(' ', '-'); } }
        public string Page { get { return Kind == "tv" ? "/tv-" + Id + "-" + Slug : "/watch-" + Id + "-" + Slug; } }
    }

    public class SitesServer
    {
        public const string MovieSite = "www.1channel.ch", UpdateSite = "www.media-updates.example";
        public static readonly string[] StreamHosts = { "www.vidhost-one.example", "www.vidhost-two.example" };
        public static readonly string[] DataFiles = { "APPUALUPDATE", "APPUAL2UPDATE", "APPNAVA1UPDATE", "APPNAVA2UPDATE", "APPYT1UPDATE", "APPYT2UPDATE", "APPYT3UPDATE", "APPYT4UPDATE", "APPYT5UPDATE", "APPYT6UPDATE", "APPYT7UPDATE" };
        const int PageSize = 24;

        public readonly List<Title> Catalogue;
        public int Version;
        public int Port { get; private set; }
        private TcpListener listener;
        private DateTime lastRequest = DateTime.Now;

        public SitesServer(string cataloguePath, int version)
        {
            Version = version;
            Catalogue = File.ReadAllLines(cataloguePath).Where(l => l.Length > 0 && l[0] != '#').Select(l => l.Split('|')).Select(f => f[0] == "video"
                ? new Title { Kind = f[0], Id = f[1], Name = f[2], Released = DateTime.Parse(f[3], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal), Rating = double.Parse(f[4], CultureInfo.InvariantCulture), Genres = new string[0] }
                : new Title { Kind = f[0], Id = f[1], Name = f[2], Genres = f[3].Split(','), Released = DateTime.Parse(f[4], CultureInfo.InvariantCulture), Rating = double.Parse(f[5], CultureInfo.InvariantCulture), Runtime = f[6], Count = int.Parse(f[7]), Description = f[8] }).ToList();
        }

        public static void Main(string[] args)
        {
            var server = new SitesServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.txt"), args.Length > 1 ? int.Parse(args[1]) : 2);
            server.Start(int.Parse(args[0]));
            Console.WriteLine("sites stand-in on 127.0.0.1:" + server.Port + ", update version " + server.Version);
            while (DateTime.Now - server.lastRequest < TimeSpan.FromMinutes(30)) Thread.Sleep(5000);
        }

        /// <summary>Listens on 127.0.0.1 (port 0 picks a free one) on a background thread.</summary>
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() => { while (true) { TcpClient client = listener.AcceptTcpClient(); new Thread(() => Serve(client)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                lastRequest = DateTime.Now;
                var reader = new StreamReader(stream, Encoding.ASCII);
                string[] request = (reader.ReadLine() ?? "").Split(' ');
                string host = null, line;
                while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                    if (line.StartsWith("Host:", StringComparison.OrdinalIgnoreCase)) host = line.Substring(5).Trim();
                if (request.Length < 2) return;
                Uri url = request[1].StartsWith("http://") ? new Uri(request[1]) : new Uri("http://" + host + request[1]);
                Response answer;
                try { answer = Answer(url); }
                catch (Exception e) { answer = new Response(500, "text/plain", e.Message); }
                var head = new StringBuilder("HTTP/1.1 " + answer.Status + (answer.Status == 200 ? " OK" : answer.Status == 302 ? " Found" : " Error") + "\r\n");
                head.Append("Content-Type: " + answer.Type + "\r\nContent-Length: " + answer.Body.Length + "\r\nConnection: close\r\n");
                if (answer.Location != null) head.Append("Location: " + answer.Location + "\r\n");
                byte[] bytes = Encoding.ASCII.GetBytes(head.Append("\r\n").ToString());
                stream.Write(bytes, 0, bytes.Length);
                if (request[0] != "HEAD") stream.Write(answer.Body, 0, answer.Body.Length);
            }
        }

        public class Response
        {
            public int Status;
            public string Type, Location;
            public byte[] Body;
            public Response(int status, string type, string body) : this(status, type, Encoding.UTF8.GetBytes(body)) { }
            public Response(int status, string type, byte[] body) { Status = status; Type = type; Body = body; }
        }

        static Response Html(string title, string body)
        {
            return new Response(200, "text/html; charset=utf-8", "<html><head><title>" + Enc(title) + "</title></head><body>" + body + "</body></html>");
        }

        static string Enc(string text) { return WebUtility.HtmlEncode(text); }

        static readonly Response NotFound = new Response(404, "text/plain", "Not found");

        /// <summary>libgdiplus draws on one thread at a time.</summary>
        static readonly object Drawing = new object();

        public Response Answer(Uri url)
        {
            NameValueCollection query = Query(url.Query);
            string path = url.AbsolutePath;
            string[] parts = path.Trim('/').Split('/');
            switch (url.Host)
            {
                case MovieSite:
                    if (path == "/" || path == "/index.php") return Listing(query);
                    if (parts[0] == "thumbs") return Thumbnail(parts[1]);
                    Title title = Catalogue.FirstOrDefault(t => t.Kind != "video" && t.Page == "/" + parts[0]);
                    if (title == null) return NotFound;
                    if (parts.Length == 1) return TitlePage(title);
                    int episode;
                    if (title.Kind == "tv" && int.TryParse(parts[1].Replace("season-1-episode-", ""), out episode) && episode >= 1 && episode <= title.Count)
                        return Streams(title.Name + " - Episode " + episode, title, title.Id + "-e" + episode, 2);
                    return NotFound;
                case "gdata.youtube.com":
                    return path == "/feeds/api/videos" ? Feed(query) : NotFound;
                case "i.ytimg.com":
                    // YouTube's default.jpg thumbnails are JPEG, but this handler answers every
                    // i.ytimg.com path, .jpg ones included, with a 150 by 193 PNG. A path with no
                    // second segment throws here and comes back as a 500.
                    return Thumbnail(parts[1]);
                case "www.youtube.com":
                    // YouTube's watch pages name the video in the v query value, but this handler
                    // uses the last path segment. So a /watch?v= address gets a page for "watch",
                    // while an embed address, whose last segment is the id, gets a page for that
                    // id.
                    return Html("YouTube " + parts.Last(), "<video src=\"/media/" + Enc(parts.Last()) + ".mp4\" controls=\"controls\"></video>");
                case UpdateSite:
                    return Update(path, query);
            }
            if (StreamHosts.Contains(url.Host) && parts[0] == "embed")
                return Html("Stream " + parts[1], "<video src=\"/media/" + Enc(parts[1]) + ".mp4\" controls=\"controls\"></video>");
            return NotFound;
        }

        static NameValueCollection Query(string query)
        {
            var values = new NameValueCollection();
            foreach (string pair in query.TrimStart('?').Split('&').Where(p => p.Length > 0))
            {
                int at = pair.IndexOf('=');
                values[Uri.UnescapeDataString(at < 0 ? pair : pair.Substring(0, at))] = at < 0 ? "" : Uri.UnescapeDataString(pair.Substring(at + 1).Replace('+', ' '));
            }
            return values;
        }

        static IEnumerable<Title> Sorted(IEnumerable<Title> titles, string sort)
        {
            if (sort == "release" || sort == "published") return titles.OrderByDescending(t => t.Released);
            if (sort == "ratings" || sort == "rating") return titles.OrderByDescending(t => t.Rating);
            return titles;
        }

        static bool Matches(Title title, string words)
        {
            return (words ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).All(w => title.Name.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>The movie or TV listing, by genre, sort and page, or a search's results.</summary>
        Response Listing(NameValueCollection query)
        {
            string words = query["search_keywords"];
            bool tv = words == null ? query["tv"] != null : query["search_section"] == "2";
            string kind = tv ? "tv" : "movie", listing = tv ? "/?tv&" : "/?", genre = query["genre"];
            var found = Sorted(Catalogue.Where(t => t.Kind == kind && (genre == null || t.Genres.Contains(genre)) && Matches(t, words)), query["sort"]).ToList();
            int page = Math.Max(1, int.TryParse(query["page"], out page) ? page : 1);
            string heading = words != null ? "Search results for " + words : (tv ? "TV Shows" : "Movies") + (genre != null ? " - " + genre : "");
            var body = new StringBuilder();
            body.Append("<form action=\"/index.php\" method=\"get\"><input type=\"text\" id=\"search_term\" name=\"search_keywords\" value=\"\"/>");
            body.Append("<input type=\"hidden\" name=\"search_section\" value=\"" + (tv ? 2 : 1) + "\"/><input type=\"submit\" title=\"Submit Search\" value=\"Search\"/></form>");
            body.Append("<ul class=\"sections\"><li><a href=\"/\">Movies</a></li><li><a href=\"/?tv\">TV Shows</a></li></ul>");
            body.Append("<ul class=\"sort\"><li><a href=\"" + listing + "sort=release\">Release Date</a></li><li><a href=\"" + listing + "sort=ratings\">Rating</a></li></ul>");
            body.Append("<ul class=\"pages\">");
            for (int p = 1; p <= (found.Count + PageSize - 1) / PageSize; p++) body.Append("<li><a href=\"" + listing + "page=" + p + "\">" + p + "</a></li>");
            body.Append("</ul><ul class=\"genres\">");
            foreach (string g in Catalogue.Where(t => t.Kind == kind).SelectMany(t => t.Genres).Distinct().OrderBy(g => g))
                body.Append("<li><a href=\"" + listing + "genre=" + g + "\">" + g + "</a></li>");
            body.Append("</ul><h1>" + Enc(heading) + "</h1><div class=\"number_movies_result\">" + found.Count.ToString("N0", CultureInfo.InvariantCulture) + " Items Found</div>");
            foreach (Title t in found.Skip((page - 1) * PageSize).Take(PageSize))
                body.Append("<div class=\"index_item index_item_ie\"><a href=\"" + t.Page + "\" title=\"Watch " + Enc(t.Name) + "\"><img src=\"/thumbs/" + t.Id + ".png\" alt=\"Watch " + Enc(t.Name) + "\"/></a></div>");
            return Html("1Channel - " + heading, body.ToString());
        }

        static string Details(Title t)
        {
            return "<h1>" + Enc(t.Name) + "</h1><p>" + Enc(t.Description) + "</p><table><tr><td>Title:</td><td>" + Enc(t.Name) + "</td></tr><tr><td>Released:</td><td>"
                + t.Released.ToString("MMMM d, yyyy", CultureInfo.InvariantCulture) + "</td></tr><tr><td>Runtime:</td><td>" + t.Runtime + "</td></tr><tr><td>Genres:</td><td>" + string.Join(", ", t.Genres) + "</td></tr></table>";
        }

        /// <summary>A title page: details, then the episode list (TV) or the stream links (movie).</summary>
        Response TitlePage(Title t)
        {
            if (t.Kind == "movie") return Streams(t.Name, t, t.Id, t.Count);
            var body = new StringBuilder(Details(t));
            for (int e = 1; e <= t.Count; e++)
                body.Append("<div class=\"tv_episode_item\"><a href=\"" + t.Page + "/season-1-episode-" + e + "\">Episode " + e + "</a></div>");
            return Html(t.Name, body.ToString());
        }

        static Response Streams(string heading, Title t, string key, int count)
        {
            var body = new StringBuilder(Details(t));
            for (int n = 1; n <= count; n++)
                body.Append("<span class=\"movie_version_link\"><a href=\"http://" + StreamHosts[(n - 1) % 2] + "/embed/" + key + "-" + n + "\">Version " + n + "</a></span>");
            return Html(heading, body.ToString());
        }

        /// <summary>The video feed: the catalogue's videos matching q, ordered and paged.</summary>
        Response Feed(NameValueCollection query)
        {
            var found = Sorted(Catalogue.Where(t => t.Kind == "video" && Matches(t, query["q"])), query["orderby"]).ToList();
            int start, max;
            if (!int.TryParse(query["start-index"], out start)) start = 1;
            if (!int.TryParse(query["max-results"], out max)) max = 25;
            var feed = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><feed xmlns=\"http://www.w3.org/2005/Atom\" xmlns:openSearch=\"http://a9.com/-/spec/opensearch/1.1/\" xmlns:media=\"http://search.yahoo.com/mrss/\">");
            feed.Append("<title>Videos</title><openSearch:totalResults>" + found.Count + "</openSearch:totalResults>");
            foreach (Title v in found.Skip(Math.Max(0, start - 1)).Take(max))
                feed.Append("<entry><id>tag:youtube.com,2008:video:" + v.Id + "</id><updated>" + v.Released.ToString("yyyy-MM-ddTHH:mm:ss.000Z", CultureInfo.InvariantCulture) + "</updated><title>" + Enc(v.Name)
                    + "</title><link rel=\"alternate\" href=\"http://www.youtube.com/watch?v=" + v.Id + "\"/><media:group><media:thumbnail url=\"http://i.ytimg.com/vi/" + v.Id + "/default.jpg\"/></media:group></entry>");
            return new Response(200, "application/atom+xml; charset=utf-8", feed.Append("</feed>").ToString());
        }

        /// <summary>A placeholder thumbnail: a plain colour computed from the key.</summary>
        static Response Thumbnail(string key)
        {
            key = key.Replace(".png", "");
            lock (Drawing)
            using (var image = new Bitmap(150, 193))
            using (Graphics g = Graphics.FromImage(image))
            using (var stream = new MemoryStream())
            {
                int hash = key.Aggregate(17, (h, c) => h * 31 + c) & 0xFFFFFF;
                g.Clear(Color.FromArgb(60 + (hash & 0x7F), 60 + ((hash >> 8) & 0x7F), 60 + ((hash >> 16) & 0x7F)));
                image.Save(stream, ImageFormat.Png);
                return new Response(200, "image/png", stream.ToArray());
            }
        }

        /// <summary>The update server: version check, the MSED data files, help and ad pages.</summary>
        Response Update(string path, NameValueCollection query)
        {
            if (path == "/update/updateMSSE.php")
                return new Response(302, "text/html", "") { Location = "http://" + UpdateSite + "/updateMSSE.php?Result=" + Version };
            if (path == "/updateMSSE.php") return Html("Media Streamer update", "Version " + Enc(query["Result"]));
            if (path == "/MediaStreamer/Help/Help.php") return Html("Media Streamer Help", "<h1>Media Streamer Help</h1><p>Choose a section, search, pick a genre or a sort order, click a title for its details and Watch Now to stream it.</p>");
            if (path.StartsWith("/ads/")) return Html("Advertisement " + path.Substring(5), "<h1>Advertisement</h1>");
            string name = Path.GetFileNameWithoutExtension(path);
            if (!path.StartsWith("/MediaStreamer/Update/APPADUPDATE/") || !DataFiles.Contains(name)) return NotFound;
            string text = name == "APPUALUPDATE" ? "http://" + UpdateSite + "/ads/ad1.html\nhttp://" + UpdateSite + "/ads/ad2.html"
                : name == "APPUAL2UPDATE" ? "http://" + UpdateSite + "/ads/ad3.html\nhttp://" + UpdateSite + "/ads/ad4.html"
                : name + " " + Version;
            return new Response(200, "application/octet-stream", Convert.ToBase64String(Encoding.UTF8.GetBytes(text)));
        }
    }
}
