/*
 * A Windows Forms user control that shows one featured movie tile: a DotNetBar RibbonBar fills the
 * control and shows placeholder title text, and a PictureBox fills the bar. Both use the same
 * embedded background image, stretched. Propertie is a serializable holder for per-movie settings,
 * such as the title, link, thumbnail, embed code, image URL, template name and several integer
 * indexes. The control exposes one instance through its public PropertieSettings field.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;


namespace FeaturedMoviesBlock.cs
{
     public class FeaturedMovieBlock : UserControl
     {
         /// <summary>
         /// Created with the control, so callers can set values on it straight away without a null
         /// check.
         /// </summary>
         public Propertie PropertieSettings = new Propertie();
         public RibbonBar RibbionTitle;
     

         /// <summary>
         /// Added to RibbionTitle rather than to this control, so it docks inside the bar's area.
         /// </summary>
         public PictureBox ThumbnailImage;

         /// <summary>
         /// Stays null unless designer components are added, which is why Dispose checks it first.
         /// </summary>
         private System.ComponentModel.IContainer components = null;

         public FeaturedMovieBlock()
         {
             InitializeComponent();
         }


        protected override void Dispose(bool disposing)
         {
             if (disposing && (components != null))
             {
                 components.Dispose();
             }
             base.Dispose(disposing);
         }

         /// <summary>
         /// Layout is suspended before the children are added and resumed at the end, so docking is
         /// worked out once.
         /// </summary>
         private void InitializeComponent()
         {
             this.RibbionTitle = new DevComponents.DotNetBar.RibbonBar();
             this.ThumbnailImage = new System.Windows.Forms.PictureBox();
             this.RibbionTitle.SuspendLayout();
             ((System.ComponentModel.ISupportInitialize)(this.ThumbnailImage)).BeginInit();
             this.SuspendLayout();
             // RibbionTitle
             this.RibbionTitle.AutoOverflowEnabled = true;
             this.RibbionTitle.BackgroundImage = global::FeaturedMoviesBlock.cs.Properties.Resources._101;
             this.RibbionTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
             this.RibbionTitle.BackgroundMouseOverStyle.Class = "";
             this.RibbionTitle.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
             this.RibbionTitle.BackgroundStyle.Class = "";
             this.RibbionTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
             this.RibbionTitle.ContainerControlProcessDialogKey = true;
             this.RibbionTitle.Controls.Add(this.ThumbnailImage);
             this.RibbionTitle.Dock = System.Windows.Forms.DockStyle.Fill;
             this.RibbionTitle.Location = new System.Drawing.Point(0, 0);
             this.RibbionTitle.Name = "RibbionTitle";
             this.RibbionTitle.Size = new System.Drawing.Size(111, 145);
             this.RibbionTitle.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
             this.RibbionTitle.TabIndex = 0;
             this.RibbionTitle.Text = "Title Here";

             this.RibbionTitle.TitleStyle.Class = "";
             this.RibbionTitle.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;

             this.RibbionTitle.TitleStyleMouseOver.Class = "";
             this.RibbionTitle.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;

             // ThumbnailImage
             this.ThumbnailImage.BackgroundImage = global::FeaturedMoviesBlock.cs.Properties.Resources._101;
             this.ThumbnailImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
             this.ThumbnailImage.Dock = System.Windows.Forms.DockStyle.Fill;
             this.ThumbnailImage.Location = new System.Drawing.Point(0, 0);
             this.ThumbnailImage.Name = "ThumbnailImage";
             this.ThumbnailImage.Size = new System.Drawing.Size(111, 130);
             this.ThumbnailImage.TabIndex = 0;
             this.ThumbnailImage.TabStop = false;
             // FeaturedMovieBlock
             this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
             this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
             this.Controls.Add(this.RibbionTitle);
             this.Name = "FeaturedMovieBlock";
             this.Size = new System.Drawing.Size(111, 145);
             this.RibbionTitle.ResumeLayout(false);
             ((System.ComponentModel.ISupportInitialize)(this.ThumbnailImage)).EndInit();
             this.ResumeLayout(false);

         }
     }


     [System.Serializable]
     public class Propertie
     {

         private string info_link = null;
         private string title = null;

         private Image thumbnail = null;
         private string enbedCode = null;
         private string imageUrl = null;

         /// <summary>
         /// All start at zero, so an index that is never set reads as 0.
         /// </summary>
         private int discription = 0, releasedate = 0, runtime = 0;
         private string templatename = null;

         private int ratting = 0;

         public Propertie() {  }

         public int UserRattingIndex
         {
             get { return ratting; }
             set { ratting = value; }
         }

         public string TemplateName
         {
             get { return templatename; }
             set { templatename = value; }
         }

         public string Info_Link
         {
             get { return info_link; }
             set { info_link = value; }
         }

         public string Title
         {
             get { return title; }
             set { title = value; }
         }

         public Image Thumbnail
         {
             get { return thumbnail; }
             set { thumbnail = value; }
         }

         public string EnbedCode
         {
             get { return enbedCode; }
             set { enbedCode = value; }
         }
         public string ImageUrl
         {
             get { return imageUrl; }
             set { imageUrl = value; }
         }

       

         public int DiscriptionIndex
         {
             get { return discription; }
             set { discription = value; }
         }

         public int ReleaseDateIndex
         {
             get { return releasedate; }
             set { releasedate = value; }
         }


         public int RunTimeIndex
         {
             get { return runtime; }
             set { runtime = value; }
         }

     }
}
