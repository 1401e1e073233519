/*
 * Draws a progress bar made of colored segments. Each segment is a child ProgressbarBlock whose
 * width is proportional to its value against a shared maximum. Segments are added with Probar and
 * found by the name pattern index plus "ProgressBar". RemoveBar renumbers them so those names stay
 * contiguous. Writing Value updates the selected segment, while reading it sums all segments and
 * turns every segment red once that sum exceeds the maximum. Widths come from GetSize, which
 * splits the per-unit width into whole and fractional parts via Round, and are recalculated on
 * resize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
namespace BlockedProgressbar
{
    public partial class ProgessbarProperties : UserControl
    {
        /// <summary>
        /// Last value written through the Value setter; the getter returns this, not the sum of the
        /// segments.
        /// </summary>
        private int Val = 0;
        private int MaximumValue = 100;
        /// <summary>
        /// Fractional-part text left by Round, such as ".57", which GetSize parses; "0" when the
        /// per-unit width is whole.
        /// </summary>
        private string ConcatValue = "";
        /// <summary>
        /// Index of the most recently added segment, -1 while none exist; the next segment is named
        /// from Barindex + 1.
        /// </summary>
        private int Barindex = -1;
        private int TotalValueSize = 0;
        private int Bar_Count = 0;
        /// <summary>
        /// -1 means no segment is chosen, in which case Value writes go to "0ProgressBar".
        /// </summary>
        private int SelectedBar = -1;
        private int SizeCal = 0;
        public ProgressbarBlock ProgressBarItem = null;

        public Image Red = BlockedProgressbar.Properties.Resources.BarBoxRed;
        public Image Green = BlockedProgressbar.Properties.Resources.BarBoxGreen;

        /// <summary>
        /// Set by the Value getter when the segment total exceeds MaximumValue, cleared when it
        /// does not.
        /// </summary>
        public bool ValueOverSized = false;




        public ProgessbarProperties()
        {
            InitializeComponent();
        }

        public int SelectBarIndex
        {
            get { return SelectedBar; }
            set
            {
                // The new index is taken only while the current one is below Bar_Count; the next
                // check caps it at Bar_Count - 1, so with 3 segments a request of 7 gives 2.
                if (SelectedBar < Bar_Count)
                    SelectedBar = value;
                if (SelectedBar >= Bar_Count)
                    SelectedBar = Bar_Count - 1;
                // The segment is looked up by name, so names must follow the index order kept by
                // Probar and RemoveBar.
                if (Bar_Count > 0)
                    ProgressBarItem = this.Controls.Find(SelectedBar.ToString()+ "ProgressBar", true).FirstOrDefault() as ProgressbarBlock;
            }
        }

        public void RemoveBar(int Removeindex)
        {
     
            ProgressbarBlock item = this.Controls.Find(Removeindex.ToString() + "ProgressBar",true).FirstOrDefault() as ProgressbarBlock;
            this.Controls.Remove(item);
            item.Dispose();    
            // Counters drop by one and the removed value leaves the running total before the
            // remaining segments are renamed.
            Bar_Count--;
            Barindex--;
            TotalValueSize -= item.Value;
            // The segments left are renamed in order, so names stay "0ProgressBar" upwards.
            int Renumber = 0;
            foreach (ProgressbarBlock bar in this.Controls.OfType<ProgressbarBlock>())
            {
                bar.IndexAt = Renumber;
                bar.Name = (Renumber++).ToString() + "ProgressBar";
            }
        }                
        
        public int TotalValue
        {
            get { GetTotalValue(); return TotalValueSize; }
        }

        /// <summary>
        /// Rebuilds the total from scratch by summing Value over every child control; the loop
        /// casts each child, so only segments may be added to Controls.
        /// </summary>
        private void GetTotalValue()
        {
            TotalValueSize = 0;
            if (Bar_Count > 0)
            {     
                foreach (ProgressbarBlock item in this.Controls)
                {
                    TotalValueSize += item.Value;
                }
            }
        }

        /// <summary>
        /// The Pro bar.
        /// </summary>
        public ProgressbarBlock Probar(string Color)
        {
        
            // The new segment takes the next index as its name, e.g. after segments 0 and 1 it
            // becomes "2ProgressBar", and it becomes the target of later Value writes.
            ProgressBarItem = new ProgressbarBlock();
            ProgressBarItem.Name = (Barindex + 1).ToString() + "ProgressBar";
            ProgressBarItem.Width = SizeCal;

            // Only "Green" and "Red" set an image; any other string leaves the segment's default
            // background.
            if (Color == "Green")
            {
                ProgressBarItem.BackgroundImage = BlockedProgressbar.Properties.Resources.BarBoxGreen;
            }

            if (Color == "Red")
            {
                ProgressBarItem.BackgroundImage = BlockedProgressbar.Properties.Resources.BarBoxRed;
            }

            ProgressBarItem.Height = this.ClientRectangle.Height;
            ProgressBarItem.BackgroundImageLayout = ImageLayout.Stretch;
            // A fresh segment has Value 0, so the total only changes once a value is written to
            // it.
            TotalValueSize += ProgressBarItem.Value;
            Bar_Count++;
            Barindex++;
            ProgressBarItem.IndexAt = Barindex;
            this.Controls.Add(ProgressBarItem);
            return ProgressBarItem;
          
        }

       
        /// <summary>
        /// Paints every segment red, not only the one that pushed the total over, and raises the
        /// overflow flag.
        /// </summary>
        private void OverSizedPropety()
        {
            if (Bar_Count > 0)
            {
                foreach (ProgressbarBlock item in this.Controls.OfType<ProgressbarBlock>())
                {
                    item.BackgroundImage = BlockedProgressbar.Properties.Resources.BarBoxRed;
                    ValueOverSized = true;
                }
            }
        }

        public int Maximum_Value
        {
            get { return MaximumValue; }
            // Clamped to no less than the current Value and no less than zero, e.g. with Value 40,
            // setting 30 stores 40; reading Value here also recomputes the total.
            set
            {
                MaximumValue = value;
                if (MaximumValue < Value)
                    MaximumValue = Value;
                if (MaximumValue <0)
                    MaximumValue = 0;
            }

        }


        /// <summary>
        /// Setting Bars changes only the counter; no segments are added or removed.
        /// </summary>
        public int Bars { get { return Bar_Count; } set { Bar_Count = value; } }
     

        public int Value
        {
            // Reading recomputes the total and updates the red state as a side effect, then
            // returns the last written value.
            get
            {
                GetTotalValue();
                if(TotalValueSize > MaximumValue)
                {
                    OverSizedPropety();
                }
                else
                {
                    ValueOverSized = false;  
                }
                return Val;
            }
            set
            {
                if (Bar_Count > 0)
                {
                    if (SelectedBar == -1)
                    {
                        ProgressBarItem = this.Controls.Find("0ProgressBar", true).FirstOrDefault() as ProgressbarBlock;
                    }

                    Val = value;

                    // A zero value hides the segment so it takes no room.
                    if (Value == 0)
                    {
                        ProgressBarItem.Visible = false;
                    }
                    else
                    {
                        ProgressBarItem.Visible = true;
                    }

                    // Out-of-range values are clamped by assigning through the setter again, e.g.
                    // 150 with maximum 100 is rewritten as 100.
                    if (Value > MaximumValue)
                    {
                        Value = MaximumValue;
                    }
                    if (Value < 0)
                    {
                        Value = 0;
                    }
                    if (Bar_Count > 0)
                    {
                        // Width comes from GetSize(0), which uses the current Value, and is set
                        // before the value is stored on the segment.
                        ProgressBarItem.Width = GetSize(0);
                        ProgressBarItem.Value = Value;
                    }
                }
            }
                
        }

        /// <summary>
        /// Width in pixels for Exp units, or for the current Value when Exp is 0 or less. Example:
        /// width 357 and maximum 100 give 3.57 per unit; RoundI is 3 and Round leaves ".57", so 10
        /// units give 30 + (int)5.7 = 35.
        /// </summary>
        private int GetSize(int Exp)
        {
          
            int Size = 0;
          
            double SizeBarCal = (double)this.ClientRectangle.Width / Maximum_Value;
            int ConvertVal = 0;
            int RoundI = (int)SizeBarCal;
            // Called for its effect on ConcatValue, which the next line parses.
            Round(SizeBarCal);
            double DecValue = double.Parse(ConcatValue, CultureInfo.InvariantCulture);
            if (Exp > 0)
            {
                // Get Size of beble
                ConvertVal = (int)(DecValue * Exp);
                Size = (RoundI * Exp) + ConvertVal;
            }
            else
            {
                // Get Size of beble
                ConvertVal = (int)(DecValue * Value);
                Size = (RoundI * Value) + ConvertVal;
            }
            return Size;
        }

        /// <summary>
        /// Rounds a positive number half up, e.g. 3.57 to 4 and 3.4 to 3, storing its decimal part
        /// as text in ConcatValue; zero or negative input returns 0 and leaves ConcatValue
        /// unchanged.
        /// </summary>
        private int Round(double Value)
        {
            int RoundValue = 0;
            if (Value > 0)
            {
                ConcatValue = Value.ToString(CultureInfo.InvariantCulture);
                if (ConcatValue.Contains('.'))
                {
                    RoundValue = (int)Value;
                    int IndexAt = ConcatValue.IndexOf('.');
                    ConcatValue = ConcatValue.Substring(IndexAt);
                    double DecimalI = double.Parse(ConcatValue, CultureInfo.InvariantCulture);
                    if (DecimalI >= .5)
                    {
                        RoundValue++;
                    }
                }
                else
                {
                    ConcatValue = "0";
                }
                return RoundValue;

            }
            else
                return 0;
        }

        /// <summary>
        /// On each resize every segment's width is recomputed from its own stored value against the
        /// new client width.
        /// </summary>
        private void ProgessbarProperties_Resize(object sender, EventArgs e)
        {
            if (Bar_Count > 0)
            {       
                foreach (ProgressbarBlock item in this.Controls)
                {
                    // GetSize(0) would fall back to the current Value, so an empty segment stays empty.
                    item.Width = item.Value > 0 ? GetSize(item.Value) : 0;
                }
            }
        }
    }
}
