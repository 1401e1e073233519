// Stand-in for Google's GData YouTube client, which no registry serves here: YouTubeRequest.Get
// fetches the Atom feed at the address it is given (through http_proxy) and parses it. Only the
// members the program calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Google.GData.Client;
using Google.GData.Extensions;
using Google.GData.Extensions.MediaRss;

namespace Google.GData.Extensions.MediaRss
{
    public class MediaThumbnail
    {
        public string Url { get; set; }
    }
}

namespace Google.GData.Extensions
{
    public class ExtensionCollection<T> : List<T> { }
}

namespace Google.GData.Client
{
    /// <summary>An Atom entry: its id, title and time of last update.</summary>
    public class Entry
    {
        protected static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";

        public string Id { get; set; }
        public string Title { get; set; }
        public DateTime Updated { get; set; }

        protected internal virtual void Load(XElement entry)
        {
            Id = (string)entry.Element(Atom + "id");
            Title = (string)entry.Element(Atom + "title");
            Updated = (DateTime?)entry.Element(Atom + "updated") ?? DateTime.MinValue;
        }
    }

    public class Feed<T> where T : Entry
    {
        public Feed(int totalResults, IEnumerable<T> entries) { TotalResults = totalResults; Entries = entries.ToList(); }
        public int TotalResults { get; }
        public IEnumerable<T> Entries { get; }
    }
}

namespace Google.YouTube
{
    public class YouTubeRequestSettings
    {
        public YouTubeRequestSettings(string applicationName, string developerKey) { }
    }

    public class YouTubeRequest
    {
        private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";

        public YouTubeRequest(YouTubeRequestSettings settings) { }

        /// <summary>Fetches and parses the feed at that address.</summary>
        public Feed<T> Get<T>(Uri uri) where T : Entry, new()
        {
            string text;
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                text = client.DownloadString(uri);
            XElement feed = XDocument.Parse(text).Root;
            int total = (int?)feed.Elements().FirstOrDefault(e => e.Name.LocalName == "totalResults") ?? 0;
            return new Feed<T>(total, feed.Elements(Atom + "entry").Select(e => { var entry = new T(); entry.Load(e); return entry; }));
        }
    }

    /// <summary>A video entry: its thumbnails (media:thumbnail).</summary>
    public class Video : Entry
    {
        private static readonly XNamespace Media = "http://search.yahoo.com/mrss/";

        public ExtensionCollection<MediaThumbnail> Thumbnails { get; } = new ExtensionCollection<MediaThumbnail>();

        protected internal override void Load(XElement entry)
        {
            base.Load(entry);
            Thumbnails.AddRange(entry.Descendants(Media + "thumbnail").Select(t => new MediaThumbnail { Url = (string)t.Attribute("url") }));
        }
    }
}
