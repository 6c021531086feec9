/*
 * Tests drive a real Form1 window through its controls. Each test shows the form, which loads
 * fifteen baskets over four products. Calculate then types the support and confidence thresholds
 * into the two text boxes, clicks the button and reads the result grid back as one list of strings
 * per column. Column j of the grid holds the rule strings for product j+1, and the tests compare
 * those lists against the expected strings.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Apriory.Tests
{
    /// <summary>
    /// Drives the real window: the fields, the button and the result grid
    /// </summary>
    public class Form1Tests
    {
        /// <summary>
        /// Enters both fields, presses «Рассчитать» and reads the result grid column by column
        /// </summary>
        private static List<string>[] Calculate(Form1 form, string minSupp, string minConf)
        {
            form.Controls["textBoxMin"].Text = minSupp;
            form.Controls["textBoxMinConf"].Text = minConf;
            ((Button)form.Controls["button1"]).PerformClick();
            var grid = (DataGridView)form.Controls["dataGridView2"];
            // There is one list per grid column, so index 0 is the Товар1 column, as the header
            // check in the start test confirms.
            var columns = new List<string>[grid.Columns.Count];
            for (int j = 0; j < grid.Columns.Count; j++)
            {
                columns[j] = new List<string>();
                // Null cells are skipped, so each list holds only filled cells, and the lists can
                // differ in length.
                foreach (DataGridViewRow row in grid.Rows)
                    if (row.Cells[j].Value != null) columns[j].Add(row.Cells[j].Value.ToString());
            }
            return columns;
        }

        [Fact]
        public void StartLoadsFifteenBasketsOverFourProducts()
        {
            using (var form = new Form1())
            {
                form.Show();
                var result = (DataGridView)form.Controls["dataGridView2"];
                Assert.Equal(4, form.dataGridView1.Columns.Count);
                Assert.Equal("Товар4", form.dataGridView1.Columns[3].HeaderText);
                Assert.Equal(4, result.Columns.Count);
                Assert.Equal("Товар1", result.Columns[0].HeaderText);
                // The grid shape is checked against the form's own data: fifteen transactions,
                // with the basket at index 1 holding all four products.
                Assert.Equal(15, form.Context1.GetTransactionCount());
                List<Form1.Product> basket;
                Assert.True(form.Context1.GetTransaction(1, out basket));
                Assert.Equal(4, basket.Count);
            }
        }

        [Fact]
        public void ButtonFillsRulesPerProductAndRepeatsThem()
        {
            using (var form = new Form1())
            {
                form.Show();
                var expected = new[]
                {
                    new List<string> { "Товар4 66%" },
                    new List<string> { "Товар1 57%", "Товар3 57%" },
                    new List<string> { "Товар2 66%" },
                    new List<string> { "Товар1 66%" }
                };
                Assert.Equal(expected, Calculate(form, "20", "50"));
                // The second identical call must return the same lists, so pressing the button
                // again must replace the earlier results rather than append to them.
                Assert.Equal(expected, Calculate(form, "20", "50"));
            }
        }

        [Fact]
        public void SupportMustExceedMinimumWhileEqualConfidenceIsKept()
        {
            using (var form = new Form1())
            {
                form.Show();
                // Товар3 with Товар4 has support exactly 20 % and confidence exactly 50 %.
                Assert.DoesNotContain(Calculate(form, "20", "0")[2], rule => rule.StartsWith("Товар4"));
                // With support at 0 and confidence at 50, the same rule is kept, so a confidence
                // equal to the minimum passes.
                Assert.Contains("Товар4 50%", Calculate(form, "0", "50")[2]);
            }
        }

        [Fact]
        public void EachProductEndsWithItsRuleOverAllThreeOthers()
        {
            using (var form = new Form1())
            {
                form.Show();
                // With both thresholds at zero, every rule is kept. Товар1's column lists the
                // single products first, then the pairs, then all three.
                var columns = Calculate(form, "0", "0");
                Assert.Equal(new List<string>
                {
                    "Товар2 44%", "Товар3 22%", "Товар4 66%",
                    "Товар2, Товар3 11%", "Товар2, Товар4 22%", "Товар3, Товар4 22%",
                    "Товар2, Товар3, Товар4 11%"
                }, columns[0]);
                // Only the last entry of each remaining column is checked, and it must be the rule
                // over the other three products.
                Assert.Equal("Товар1, Товар3, Товар4 14%", columns[1][columns[1].Count - 1]);
                Assert.Equal("Товар1, Товар2, Товар4 16%", columns[2][columns[2].Count - 1]);
                Assert.Equal("Товар1, Товар2, Товар3 11%", columns[3][columns[3].Count - 1]);
            }
        }
    }
}
