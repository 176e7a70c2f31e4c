using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Capstone {
    public partial class Form1 : Form {
        public struct tagLabel //holding tag text, frequency and size
        {
            public string tagText;
            public int tagFrequency;
            public SizeF tagSize;

        }

        public int WINDOWSFORM_HEIGHT = 575;
        public int WINDOWSFORM_WIDTH = 775;
        public int PANEL1_HEIGHT = 470;
        public int PANEL1_WIDTH = 750;

        // Values for adjusting Font Size
        public int SMALLEST_FONTSIZE_FREQCUTOFF = 1;
        public int SMALL_FONTSIZE_FREQCUTOFF = 3;
        public int MEDIUM_FONTSIZE_FREQCUTOFF = 5;
        public int LARGE_FONTSIZE_FREQCUTOFF = 10;
        public int SMALLEST_FONTSIZE = 8; // adjust this value to raw desired font size
        public int SMALL_FONTSIZE = 14; // adjust this value to raw desired font size
        public int MEDIUM_FONTSIZE = 20; // adjust this value to raw desired font size
        public int LARGE_FONTSIZE = 26; // adjust this value to raw desired font size
        public Random r = new Random();
        public int LOCATION_SIZE = 5;


        public Form1()
        {
            InitializeComponent();
            SetWindowsFormSize();
            panel1.BackColor = GetBackgroundColor();

            Console.ReadLine();
        }

        /// <summary>
        /// Equal minimum and maximum sizes keep the window at 775 by 575 pixels.
        /// </summary>
        private void SetWindowsFormSize()
        {
            MinimumSize = new Size(WINDOWSFORM_WIDTH, WINDOWSFORM_HEIGHT);
            MaximumSize = new Size(WINDOWSFORM_WIDTH, WINDOWSFORM_HEIGHT);

        }
        /// <summary>
        /// Frequencies up to 3 get 8 pt, 4 to 5 get 14 pt, 6 to 10 get 20 pt, and above 10 get 26
        /// pt; for example, a count of 7 gives 20 pt. Zero and negative counts fall in the smallest
        /// band.
        /// </summary>
        private int GetFontSize(int tagFrequency)
        {
            if (tagFrequency <= SMALL_FONTSIZE_FREQCUTOFF)
            {
                return SMALLEST_FONTSIZE;
            }
            else if (tagFrequency <= MEDIUM_FONTSIZE_FREQCUTOFF)
            {
                return SMALL_FONTSIZE;
            }
            else if (tagFrequency <= LARGE_FONTSIZE_FREQCUTOFF)
            {
                return MEDIUM_FONTSIZE;
            }
            else
            {
                return LARGE_FONTSIZE;
            }

        }

        //File Reader:
        void readFile(List<tagLabel> tags)
        {
            tagLabel tempTag = new tagLabel();
            string[] delimited;

            string[] text = File.ReadAllLines(Path.Combine(Environment.CurrentDirectory, "tags.txt"));
            foreach (string line in text)
            {
                // Each line must be the word, a single space, then a whole-number count. A line
                // with no space, including an empty line, throws IndexOutOfRangeException, and a
                // non-numeric count throws FormatException.
                delimited = line.Split(' ');
                tempTag.tagText = delimited[0];
                tempTag.tagFrequency = Convert.ToInt32(delimited[1]);

                // tagLabel is a struct, so Add stores a copy, and reusing tempTag for the next
                // line does not change entries already added.
                tags.Add(tempTag);
            }
        }

        //Here is the once-called-procedure to update the Panel. The panel's Paint event will raise whenever the proc Panel.Invalidate() is called.
        public void panel1_Paint_1(object sender, PaintEventArgs e)
        {
            drawCloud();
        }
        //MAIN DRAW PROCEDURE:
        public void drawCloud()
        {
            // The file is read again and the whole layout rebuilt on every Paint, so each repaint
            // starts from an empty grid.
            List<tagLabel> tags = new List<tagLabel>();
            readFile(tags);

            // This overrides the designer size on every paint, which keeps the grid dimensions
            // below fixed.
            panel1.Height = PANEL1_HEIGHT;
            panel1.Width = PANEL1_WIDTH;
            int height = panel1.Height;
            int width = panel1.Width;


            // Count how many positions there are on the form and save as an integer 
            int numWidth = width / LOCATION_SIZE;
            int numHeight = height / LOCATION_SIZE;

            // 2-dim array for tag locations
            int[,] tagLocations = new int[numWidth, numHeight];

            // Set all of the values in the array to 0 
            for(int i = 0; i < tagLocations.GetLength(0); i++)
            {
                for(int j = 0; j < tagLocations.GetLength(1); j++) 
                    tagLocations[i,j] = 0;
            }

            // Find where tag will be drawn; 
            int curX = width / 2; int curY = height / 2;

            Graphics formGraphics = panel1.CreateGraphics();

            // Set shape of the tag cloud
            setShape(tagLocations);

            int curDirection = 0;
            foreach (tagLabel curTag in tags)
            {               
                
                //Get font size for the text being written
                Font font = new Font("Arial", GetFontSize(curTag.tagFrequency));


                SizeF textSize = formGraphics.MeasureString(curTag.tagText, font);
                // Heights and widths are rounded up to whole 5-pixel cells, so every cell the text
                // touches is taken. For example, text measured at 43.8 by 18.4 pixels gives j_max 9
                // and i_max 4.
                int i_max = (int)Math.Ceiling(textSize.Height / LOCATION_SIZE);
                int j_max = (int)Math.Ceiling(textSize.Width / LOCATION_SIZE);


                // placeTag moves curX and curY in place, and they are not reset between tags, so
                // each tag's search starts where the previous tag landed. If panelFull returns
                // early, the coordinates stay as they were, and the tag is still marked and drawn
                // there as long as it fits inside the grid.
                placeTag(tagLocations, ref curDirection, ref curX, ref curY, i_max, j_max);

                // changeLocations takes the width in cells as its first span because the grid is
                // indexed [column, row]. It marks cells as it goes and stops at the first cell
                // outside the grid. A rejected tag still leaves the cells it already marked set to
                // 1, and it is not drawn.
                if (changeLocations(tagLocations, curX, curY, j_max, i_max))
                {
                    // DrawString places the text's top-left corner at curX, curY, the same corner
                    // changeLocations marks from.
                    using (SolidBrush textBrush = new SolidBrush(GetTextColor(curTag.tagFrequency)))
                        formGraphics.DrawString(curTag.tagText, font, textBrush, curX, curY);
                }
                font.Dispose();
                // Turning one direction per tag sends each new tag off from the previous position
                // in a different direction.
                curDirection = (curDirection + 1) % 8;
            }
            formGraphics.Dispose();
        
            List<string> lines = new List<string>(); 
            // There is one output line per column, so each line in the file is a vertical strip of
            // the panel: 150 lines of 94 values each.
            for(int i = 0; i < numWidth; i++) {
                StringBuilder currentLine = new StringBuilder();
                for(int j = 0; j < numHeight; j++) currentLine.Append(tagLocations[i,j]).Append(' ');
                lines.Add(currentLine.ToString());
            }
            File.WriteAllLines(Path.Combine(Environment.CurrentDirectory, "test.txt"), lines);
        }

        /// <summary>
        /// Checks to see if the panel is full of tags.
        /// </summary>
        /// <param name="tagLocations">An array of all the locations</param>
        /// <returns></returns>
        bool panelFull(int[,] tagLocations)
        {
            for (int i = 0; i < tagLocations.GetLength(0); i++)
                for (int j = 0; j < tagLocations.GetLength(1); j++)
                    if (tagLocations[i, j] == 0)
                        return false;

            return true;
        }

        bool outOfBounds(int x, int y, int height, int width)
        {
            int BottomRightX = (int)Math.Ceiling(GetBottomRightX(x, y, width, height));
            int BottomRightY = (int)Math.Ceiling(GetBottomRightY(x, y, width, height));
            if( x < 0
                || x > panel1.Width
                || y < 0
                || y > panel1.Height
                || BottomRightX < 0
                || BottomRightX > panel1.Width
                || BottomRightY < 0
                || BottomRightY > panel1.Height)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Based upon the location and the size, attempts to place tag.
        /// </summary>
        /// <param name="tagLocations">An array of all the locations</param>
        /// <param name="direction">The direction being tried</param>
        /// <param name="curX">The x-value of the center of the newly placed tag</param>
        /// <param name="curY">The y-value of the center of the newly placed tag</param>
        /// <param name="height">The i-value of the height</param>
        /// <param name="width">The j-value of the width</param>
        /// <param name="turns">How many times the search has been sent back to the centre</param>
        void placeTag(int[,] tagLocations, ref int direction, ref int curX, ref int curY, int height, int width, int turns = 0)
        {
            // This is checked on every step, and each check can scan all 14,100 cells of the grid.
            if (panelFull(tagLocations))
                return;

            // Leaving the panel sends the search back to the centre and turns it to the next of
            // the eight directions. Once all eight have been tried from the centre, the search
            // stops off the panel, where the tag is not drawn.
            if (outOfBounds(curX, curY, height, width))
            {
                if (turns == 8)
                    return;
                curX = PANEL1_WIDTH / 2;
                curY = PANEL1_HEIGHT / 2;
                direction = (direction + 1) % 8;
                placeTag(tagLocations, ref direction, ref curX, ref curY, height, width, turns + 1);
            }
            else
            {
                if (LocationGood(tagLocations, curX, curY, height, width))
                    return;
                else
                {
                    // Each step moves the point one cell in the current direction, with y growing
                    // downward: 0 down, 1 down-left, 2 left, 3 up-left, 4 up, 5 up-right, 6 right,
                    // 7 down-right. Every step adds a recursive call, so a long walk across the
                    // panel builds a deep call stack.
                    switch (direction)
                    {
                        case 0:
                            curY = curY + LOCATION_SIZE;
                            placeTag(tagLocations, ref direction, ref curX, ref curY, height, width, turns);
                            break;

                        case 1:
                            curX = curX - LOCATION_SIZE;
                            curY = curY + LOCATION_SIZE;
                            placeTag(tagLocations, ref direction, ref curX, ref curY, height, width, turns);
                            break;

                        case 2:
                            curX = curX - LOCATION_SIZE;
                            placeTag(tagLocations, ref direction, ref curX, ref curY, height, width, turns);
                            break;

                        case 3:
                            curX = curX - LOCATION_SIZE;
                            curY = curY - LOCATION_SIZE;
                            placeTag(tagLocations, ref direction, ref curX, ref curY, height, width, turns);
                            break;

                        case 4:
                            curY = curY - LOCATION_SIZE;
                            placeTag(tagLocations, ref direction, ref curX, ref curY, height, width, turns);
                            break;

                        case 5:
                            curY = curY - LOCATION_SIZE;
                            curX = curX + LOCATION_SIZE;
                            placeTag(tagLocations, ref direction, ref curX, ref curY, height, width, turns);
                            break;

                        case 6:
                            curX = curX + LOCATION_SIZE;
                            placeTag(tagLocations, ref direction, ref curX, ref curY, height, width, turns);
                            break;

                        case 7:
                            curY = curY + LOCATION_SIZE;
                            curX = curX + LOCATION_SIZE;
                            placeTag(tagLocations, ref direction, ref curX, ref curY, height, width, turns);
                            break;
                    }
                }
            }
        }

        /// Boolean that returns true if a tag does not intersect with any existing tags
        bool LocationGood(int[,]tagLocations, int x, int y, int height, int width){
            // x and y are pixels, while height and width are counts of cells. The first grid index
            // spans width and the second spans height.
            if (x < 0 || x > panel1.Width || y < 0 || y > panel1.Height)
                return false;


            int i_start = x / LOCATION_SIZE;
            int j_start = y / LOCATION_SIZE;
            if (i_start < 0 || i_start > tagLocations.GetLength(0) || j_start < 0 || j_start > tagLocations.GetLength(1))
                return false;

            int i_max = i_start + width;
            int j_max = j_start + height;
            if (i_max < 0 || i_max > tagLocations.GetLength(0) || j_max < 0 || j_max > tagLocations.GetLength(1))
                return false;

            for (int i = i_start; i < i_max; i++)
                for (int j = j_start; j < j_max; j++)
                    if (tagLocations[i, j] == 1)
                        return false;

            return true;
        }
        
        //Changes the locations to indicate that a tag has been placed there
        bool changeLocations(int[,]tagLocations, int startX, int startY, int i_max, int j_max){

            int i_start = startX / LOCATION_SIZE;
            int j_start = startY / LOCATION_SIZE;

            for (int i = i_start; i < i_start + i_max; i++)
                for (int j = j_start; j < j_start + j_max; j++)
                {
                    if (i >= tagLocations.GetLength(0) || j >= tagLocations.GetLength(1) || i < 0 || j < 0)
                    {
                        return false;
                    }
                    tagLocations[i, j] = 1;
                }

            return true;
        }

        // Determines whether two rectangles intersect
        bool IntersectsWith(int x1, int y1, float width1, float height1, int x2, int y2, float width2, float height2)
        {
            //      Top Left Corner, Top Right Corner, Bottom Left Corner, Bottom Right Corner
            float topLeftX1 = GetTopLeftX(x1, y1, width1, height1);
            float topLeftY1 = GetTopLeftY(x1, y1, width1, height1);

            float topRightX1 = GetTopRightX(x1, y1, width1, height1);
            float topRightY1 = GetTopRightY(x1, y1, width1, height1);

            float bottomLeftX1 = GetBottomLeftX(x1, y1, width1, height1);
            float bottomLeftY1 = GetBottomLeftY(x1, y1, width1, height1);

            float bottomRightX1 = GetBottomRightX(x1, y1, width1, height1);
            float bottomRightY1 = GetBottomRightY(x1, y1, width1, height1);

            float topLeftX2 = GetTopLeftX(x2, y2, width2, height2);
            float topLeftY2 = GetTopLeftY(x2, y2, width2, height2);

            float topRightX2 = GetTopRightX(x2, y2, width2, height2);
            float topRightY2 = GetTopRightY(x2, y2, width2, height2);

            float bottomLeftX2 = GetBottomLeftX(x2, y2, width2, height2);
            float bottomLeftY2 = GetBottomLeftY(x2, y2, width2, height2);

            float bottomRightX2 = GetBottomRightX(x2, y2, width2, height2);
            float bottomRightY2 = GetBottomRightY(x2, y2, width2, height2);

            if  ((topLeftX2 <= bottomRightX1) && (topLeftY2 <= bottomRightY1) && (topLeftX2 >= topLeftX1) && (topLeftY2 >= topLeftY1))
            {
                return true;
            } else if ((topRightX2 <= bottomLeftX1) && (topRightY2 >= bottomLeftY1) && (topRightX2 >= topRightX1) && (topRightY2 <= topRightY1))
            {
                return true;
            } else if((bottomLeftX2 >= topRightX1) && (bottomLeftY2 <= topRightY1) && (bottomLeftX2 <= bottomLeftX1) && (bottomLeftY2 >= bottomLeftY1))
            {
                return true;
            }
            //  if the bottom right corner of second rec intersects 
            else if ((bottomRightX2 >= topLeftX1) && (bottomRightY2 >= topLeftY1) && (bottomRightX2 <= bottomRightX1) && (bottomRightY2 <= bottomRightY1))
            {
                return true;
            }



            return false;
        }

        float GetTopLeftX(int x, int y, float width, float height)
        {
            return x;
        }
        float GetTopLeftY(int x, int y, float width, float height)
        {
            return y;
        }

        float GetTopRightX(int x, int y, float width, float height)
        {
            return x + width;
        }
        float GetTopRightY(int x, int y, float width, float height)
        {
            return y;
        }

        float GetBottomLeftX(int x, int y, float width, float height)
        {
            return x;
        }
        float GetBottomLeftY(int x, int y, float width, float height)
        {
            return y + height;
        }

        float GetBottomRightX(int x, int y, float width, float height)
        {
            return x + width;
        }
        float GetBottomRightY(int x, int y, float width, float height)
        {
            return y + height;
        }

        /// <summary>
        /// The background is set only here and at start, since setting it raises Paint again.
        /// Invalidate raises Paint, which rebuilds the whole cloud with the new choice.
        /// </summary>
        private void colorSchemeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            panel1.BackColor = GetBackgroundColor();
            panel1.Invalidate();
        }

        private void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            panel1.Invalidate();
        }

        // This gets the text color based upon the colorSchemeComboBox
        public Color GetTextColor(int frequency)
        {
            // The text is compared with the designer's item strings exactly, so renaming an item
            // there needs the same change here and in GetBackgroundColor. "Random" ignores
            // frequency and picks a new color on every call, so colors change on each repaint.
            // "Roses Are Red" and any unmatched text take the final else branch.
            string item = colorSchemeComboBox.SelectedItem.ToString();

            // Feelin' Blue Color Scheme - Use MediumBlue value for low frequency values
            if (item == "Feelin' Blue")
            {
                // The bands match GetFontSize, so words of the same font size share a color.
                if (frequency <= SMALL_FONTSIZE_FREQCUTOFF)
                {
                    return Color.MediumBlue;
                }
                else if (frequency <= MEDIUM_FONTSIZE_FREQCUTOFF)
                {
                    return Color.DodgerBlue;
                }
                else if (frequency <= LARGE_FONTSIZE_FREQCUTOFF)
                {
                    return Color.DeepSkyBlue;
                }
                else
                {
                    return Color.DarkBlue;
                }
            }

            // You are my sunshine value
            else if (item == "You Are My Sunshine")
            {
                if (frequency <= SMALL_FONTSIZE_FREQCUTOFF)
                {
                    return Color.Gold;
                }
                else if (frequency <= MEDIUM_FONTSIZE_FREQCUTOFF)
                {
                    return Color.OrangeRed;
                }
                else if (frequency <= LARGE_FONTSIZE_FREQCUTOFF)
                {
                    return Color.Orange;
                }
                else
                {
                    return Color.Yellow;
                }
            }

            // It's not easy being green
            else if (item == "It's Not Easy Being Green")
            {
                if (frequency <= SMALL_FONTSIZE_FREQCUTOFF)
                {
                    return Color.Green;
                }
                else if (frequency <= MEDIUM_FONTSIZE_FREQCUTOFF)
                {
                    return Color.DarkSeaGreen;
                }
                else if (frequency <= LARGE_FONTSIZE_FREQCUTOFF)
                {
                    return Color.ForestGreen;
                }
                else
                {
                    return Color.DarkGreen;
                }
            }

            // Gold and green scheme
            else if (item == "Robin's Favorite")
            {
                if (frequency <= SMALL_FONTSIZE_FREQCUTOFF)
                {
                    return Color.Goldenrod;
                }
                else if (frequency <= MEDIUM_FONTSIZE_FREQCUTOFF)
                {
                    return Color.Green;
                }
                else if (frequency <= LARGE_FONTSIZE_FREQCUTOFF)
                {
                    return Color.Yellow;
                }
                else
                {
                    return Color.ForestGreen;
                }
            }

            // Random colors!
            else if (item == "Random")
                return Color.FromArgb(r.Next(0, 256), r.Next(0, 256), r.Next(0, 256));
            else
            {
                if (frequency <= SMALL_FONTSIZE_FREQCUTOFF)
                {
                    return Color.DeepPink;
                }
                else if (frequency <= MEDIUM_FONTSIZE_FREQCUTOFF)
                {
                    return Color.HotPink;
                }
                else if (frequency <= LARGE_FONTSIZE_FREQCUTOFF)
                {
                    return Color.Red;
                }
                else
                {
                    return Color.DarkRed;
                }
            }

        }

        /// <summary>
        /// Blocked cells are set to 1 before any tag is placed, so LocationGood treats them as
        /// taken. "No Shape" and any other text leave the grid clear. The indices are fixed, so the
        /// grid must have at least 80 columns and 69 rows.
        /// </summary>
        public void setShape(int[,] tagLocations)
        {
            string item = shapeComboBox.SelectedItem.ToString();

            // Square Choice
            if (item == "Square")
            {
                // This covers columns 40 to 79 and rows 20 to 59, which is pixels 200 to 399
                // across and 100 to 299 down.
                for (int i = 40; i < 80; i++)
                    for (int j = 20; j < 60; j++)
                        tagLocations[i, j] = 1;
            }

            // Triangle Choice - Triangle in middle of cloud
            else if (item == "Triangle")
            {
                // Column i blocks rows 20 to i - 1, so column 20 blocks none and column 69 blocks
                // 49 rows. This gives a triangle with a flat top edge along row 20.
                for (int i = 20; i < 70; i++)
                    for (int j = 20; j < i; j++)
                        tagLocations[i, j] = 1;
            }
        }

        // This gets the background colors of the form based upon colorSchemeComboBox
        public Color GetBackgroundColor()
        {
            // This uses the same strings as GetTextColor, and "Random" draws from the same Random
            // as the text colors.
            string item = colorSchemeComboBox.SelectedItem.ToString();

            // Feelin' Blue
            if (item == "Feelin' Blue")
                return Color.LightSteelBlue;

            // You are my Sunshine
            else if (item == "You Are My Sunshine")
                return Color.LightYellow;

            // It's not easy being green
            else if (item == "It's Not Easy Being Green")
                return Color.LightGreen;

            // Gold and green scheme
            else if (item == "Robin's Favorite")
                return Color.LightGoldenrodYellow;

            // Random colors!
            else if (item == "Random")
                return Color.FromArgb(r.Next(0, 256), r.Next(0, 256), r.Next(0, 256));
            else
                return Color.LightPink;
        }
    }
}
