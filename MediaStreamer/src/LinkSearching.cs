namespace LinkSearching.cs
{
    /// <summary>
    /// A site template: where a content site keeps its listings, how its addresses are built and
    /// where on its pages the details are found.
    /// </summary>
    public class SiteTemplate
    {
        public string SiteName { get; set; }
        public string ContentType { get; set; }
        public string ContentTypeOther { get; set; }
        public string ContentTypeWebSiteURL { get; set; }
        public string ContentTypeOtherWebSiteUrl { get; set; }
        public string GeneraListHTMLTag { get; set; }
        public int GeneraListItemIndex { get; set; }
        public string ImageAltTextToStrip { get; set; }
        public string ImageHTMLTag { get; set; }
        public int ImageHeight { get; set; }
        public int ImageWidht { get; set; }
        public int ImageSpacing { get; set; }
        public int ImageStartAtIndex { get; set; }
        public int ImageStartHeight { get; set; }
        public int ImageStartWidth { get; set; }
        public string ResultHTMLTag { get; set; }
        public int ResultIndex { get; set; }
        public string ResultStripText { get; set; }
        public string SortHTMLVar { get; set; }
        public string SortURLLabelRatting { get; set; }
        public string SortURLLabelRelease { get; set; }
        public string PageHTMLVar { get; set; }
        public bool PagePHP { get; set; }
        public int PageNumber { get; set; }
        public string ItemsClass { get; set; }
        public int ReleaseDateIndex { get; set; }
        public int RunTimeIndex { get; set; }
        public int DiscriptionIndex { get; set; }
        public string SearchButton { get; set; }
        public string SearchInputName { get; set; }
        /// <summary>The listing address without its page fragment.</summary>
        public string BaseURLNoPage { get; set; }
        /// <summary>The page fragment of the last page navigation, with its separator.</summary>
        public string CurrentPage { get; set; } = "";
    }

    /// <summary>The sort values of the active site and the sort in force.</summary>
    public class SortTags
    {
        public string SortBy_Release_Date { get; set; }
        public string SortBy_Ratting { get; set; }
        public string SortBy_Default { get; set; } = "";
        public string CurrentSort { get; set; } = "";
        public string SpecialSort { get; set; } = "";
        public string BaseURLNOSORT { get; set; }
    }
}
