/*
 * Declares seven internal delegate types, usable only within this assembly, each returning void
 * and taking one argument: four take a string, one an Image, one a DotNetBar ComboBoxItem and one
 * a bool.
 */
namespace MediaStreamer
{
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using WatiN.Core;
    using WatiN.Core.DialogHandlers;

    internal delegate void SetDATADISCRIPTION(string discription);

    internal delegate void SetDATARELEASEDATE(string Releasedate);

    internal delegate void SetDATARUNTIME(string Runtime);

    internal delegate void SetDATATHUMBNAIL(System.Drawing.Image thumbnail);

    internal delegate void SetDATATITLE(string title);

    /// <summary>
    /// Matching methods must accept the DotNetBar ComboBoxItem type, not a Windows Forms item.
    /// </summary>
    internal delegate void SetEpisodeItem(DevComponents.DotNetBar.ComboBoxItem Episode);

    internal delegate void SetEpisodeVisalbe(bool Visalbe);
}
