/*
 * Tests work Form1 through its window: each opens the form, changes combo box choices or calls
 * drawCloud, then reads the grid that drawing writes to test.txt in the current directory. Grid
 * turns that file into rows of space-separated cells, with "1" marking a blocked cell and "0" a
 * free one. Tests that check whether a draw happened delete test.txt first, so finding the file
 * proves a fresh write.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Capstone.Tests
{
    // Drives Form1 as a user does: the window opens, then the combo boxes are set.
    public class TagCloudTests
    {
        static Form1 Open()
        {
            // With empty standard input, any console read during construction returns end of input
            // at once instead of waiting.
            Console.SetIn(new StringReader(""));
            Form1 form = new Form1();
            form.Show();
            // Pumping queued messages lets the form handle what showing it raised before the test
            // goes on.
            Application.DoEvents();
            return form;
        }

        static void Choose(Form1 form, string comboBox, string item)
        {
            ((ComboBox)form.Controls[comboBox]).SelectedItem = item;
        }

        static string[][] Grid()
        {
            // Each line becomes one array of cells, and runs of spaces yield no empty entries.
            return File.ReadAllLines("test.txt").Select(line => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
        }

        [Fact]
        public void OpenDrawsTagsOnPinkPanelAndWritesGrid()
        {
            // Removing the old grid means the read below only succeeds if this open or draw wrote
            // a new one.
            File.Delete("test.txt");
            using (Form1 form = Open())
            {
                form.drawCloud();

                Assert.Equal("Tag Cloud Generator", form.Text);
                Assert.Equal(Color.LightPink, form.GetBackgroundColor());
                Assert.Equal(Color.DarkRed, form.GetTextColor(12));
                string[][] grid = Grid();
                Assert.Equal(150, grid.Length);
                Assert.All(grid, column => Assert.Equal(94, column.Length));
                Assert.Contains(grid, column => column.Contains("1"));
            }
        }

        [Fact]
        public void ColourSchemeRecoloursAndRedraws()
        {
            using (Form1 form = Open())
            {
                // The delete comes after Open, so the file checked below can only come from the
                // redraw that follows the scheme change.
                File.Delete("test.txt");

                Choose(form, "colorSchemeComboBox", "Feelin' Blue");
                Application.DoEvents();

                Assert.Equal(Color.LightSteelBlue, form.GetBackgroundColor());
                Assert.Equal(Color.MediumBlue, form.GetTextColor(1));
                Assert.Equal(Color.DarkBlue, form.GetTextColor(12));
                Assert.True(File.Exists("test.txt"));

                // A paint that changed the background would raise Paint again without end.
                Choose(form, "colorSchemeComboBox", "Random");
                Color background = form.Controls["panel1"].BackColor;
                form.drawCloud();
                Assert.Equal(background, form.Controls["panel1"].BackColor);
            }
        }

        [Fact]
        public void CrowdedTagsStopWhenNoDirectionHasRoom()
        {
            string tags = File.ReadAllText("tags.txt");
            try
            {
                // Two hundred tags at size 12 crowd the panel; the test passes only if drawCloud
                // returns and still writes the grid, so drawing must stop once no tag fits.
                File.WriteAllLines("tags.txt", Enumerable.Range(1, 200).Select(i => "crowded" + i + " 12"));
                using (Form1 form = Open())
                {
                    File.Delete("test.txt");
                    form.drawCloud();
                    Assert.True(File.Exists("test.txt"));
                }
            }
            finally
            {
                // Putting back the original tags keeps later tests on the usual list even when an
                // assertion fails.
                File.WriteAllText("tags.txt", tags);
            }
        }

        [Fact]
        public void ShapesBlockTheirCells()
        {
            using (Form1 form = Open())
            {
                Choose(form, "shapeComboBox", "Square");
                form.drawCloud();
                string[][] grid = Grid();
                // Square blocks rows 40 to 79, cells 20 to 59 of each, a 40 by 40 block.
                for (int i = 40; i < 80; i++)
                    for (int j = 20; j < 60; j++)
                        Assert.Equal("1", grid[i][j]);

                Choose(form, "shapeComboBox", "Triangle");
                form.drawCloud();
                grid = Grid();
                // Triangle blocks cells from 20 up to, but not including, the row index for rows
                // 20 to 69; row 25, for instance, covers cells 20 to 24.
                for (int i = 20; i < 70; i++)
                    for (int j = 20; j < i; j++)
                        Assert.Equal("1", grid[i][j]);

                Choose(form, "shapeComboBox", "No Shape");
                form.drawCloud();
                // Cell [40][20] lay inside both earlier shapes, so a "0" there shows the previous
                // block was cleared.
                Assert.Equal("0", Grid()[40][20]);
            }
        }
    }
}
