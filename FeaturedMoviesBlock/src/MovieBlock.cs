using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MovieBlock.cs
{
    /// <summary>
    /// The movie block under the name the program and the playlist cards use: the gallery block
    /// of FeaturedMovieBlock, whose details also carry what the program reads back.
    /// </summary>
    public class MovieBlockcontainerPlaylist : FeaturedMoviesBlock.cs.FeaturedMovieBlock
    {
        public new Propertie PropertieSettings = new Propertie();

        public PictureBox MoviePic { get { return ThumbnailImage; } }

        public RibbonBar MovieTitle { get { return RibbionTitle; } }

        [Serializable]
        public class Propertie : FeaturedMoviesBlock.cs.Propertie
        {
            public string ContentType { get; set; }
            public int PageNumber { get; set; }
            public string Episode { get; set; }
            public string Episode_Link { get; set; }
            public string Discription { get; set; }
            public string ReleaseDate { get; set; }
            public string RunTime { get; set; }
            public string PlayListName { get; set; }
        }
    }
}
