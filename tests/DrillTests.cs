/*
 * These tests drive a console drill by feeding answers through Console input and capturing Console
 * output, while a WinForms timer closes any message box and records its title. One test runs the
 * assembly's entry point with only right answers and checks every prompt, the exit code and that
 * no box appeared. The other calls table_5 twice on one table instance to show misses escalating
 * to a box and carrying over between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace learn_c_sharp.Tests
{
    // One class, so that the tests that redirect Console never run in parallel.
    public class DrillTests
    {
        const string First = "faux !cela ne fait pas {0} grosse pédale !";
        const string Second = "faux!cela ne fait pas {0} TOTO passe en zone rouge ! Il perd son métier et ses liberté ! et oui mon toto ! ";
        const string Black = " JE VAIS CRAQUEEERRRRR !!!!!  TOTO PASSE EN ZONE NOIR ! C EST PERDU , IL FAUT APPRENDRE CES TABLES !\n";
        const string Bug = "********************  BUG DE WINDOWS   *******************";
        const string Title = "GROS BUG DE WINDOWS DE MERDE DE CHIASSE DE TRACE DE PNEU ! xd ";

        /// <summary>
        /// Swaps Console input and output for in-memory ones, runs the action, and always restores
        /// standard output afterwards, even if the action throws; input is left redirected.
        /// </summary>
        static string Run(string input, Action act)
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            try { act(); }
            finally { Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true }); }
            // Dropping carriage returns and trailing newlines lets expected text be joined with
            // plain "\n" whatever line ending WriteLine uses.
            return output.ToString().Replace("\r", "").TrimEnd('\n');
        }

        // Closes each message box, as a user would, and keeps its title.
        static Timer CloseBoxes(List<string> boxes)
        {
            // Each tick closes at most one open form, the first found, so stacked boxes close one
            // per 200 ms tick.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    boxes.Add(form.Text);
                    form.Close();
                    break;
                }
            };
            timer.Start();
            return timer;
        }

        static string Lines(params string[] lines) => string.Join("\n", lines);

        [Fact]
        public void Drill_asks_every_question_in_order_and_returns()
        {
            object code = null;
            var boxes = new List<string>();
            string output;
            // The timer must run before Run starts, since a modal box would otherwise block;
            // disposing it afterwards stops further ticks.
            using (CloseBoxes(boxes))
                output = Run("40\n30\n45\n24\n48\n72\n64\n56\n32\n36\n63\n72\n81\n102\n",
                    () => code = typeof(table).Assembly.EntryPoint.Invoke(null, null));

            // Fourteen answers cover 5x8, 5x6 and 5x9, six from the table of 8, four from the
            // table of 9 and 17x6, all right, so the entry point returns 0.
            Assert.Equal(0, code);
            Assert.Empty(boxes);
            Assert.Equal(Lines(
                "Programme pour réviser les tables de multiplications ! LOLiLOL ...", "",
                "5x8= ?", "5x6= ?", "5x9= ?",
                "ensuite , passons a la table préféré de toto ... table de 8 ",
                "8x3= ?", "8x6= ?", "8x9= ?", "8x8= ?", "8x7= ?", "8x4= ?",
                "ensuite , passons a la table de 9 ! la on rigole moins Monsieur TOTO ! XD",
                "9x4= ?", "9x7= ?", "9x8= ?", "9x9= ?",
                "ensuite , passons a la table de 17 ! la on rigole moins Monsieur TOTO ! XD",
                "17x6= ?"), output);
        }

        [Fact]
        public void Misses_climb_to_the_message_box_then_start_again_and_carry_over()
        {
            var boxes = new List<string>();
            var t = new table();
            int first = 0, second = 0;
            using (CloseBoxes(boxes))
            {
                // Trace: 1 is miss one, "abc" and the empty line are skipped silently, 2 is miss
                // two, 3 raises the box, then 3 and 7 count again from one, and 40 is accepted.
                var output = Run("1\nabc\n\n2\n3\n7\n40\n", () => first = t.table_5(5, 8));
                Assert.Equal(40, first);
                Assert.Equal(Lines("5x8= ?",
                    string.Format(First, 1), "5x8= ?",
                    string.Format(Second, 2), "5x8= ?",
                    Black, Bug,
                    string.Format(First, 3), "5x8= ?",
                    string.Format(Second, 7), "5x8= ?",
                    "40, très bien ZAZA !"), output);
                Assert.Equal(new[] { Title }, boxes);

                // Two misses are left on the table, so the next miss goes straight to the box.
                output = Run("1\n30\n", () => second = t.table_5(5, 6));
                Assert.Equal(30, second);
                Assert.Equal(Lines("5x6= ?", Black, Bug,
                    string.Format(First, 1), "5x6= ?",
                    "30, très bien ZAZA !"), output);
                Assert.Equal(new[] { Title, Title }, boxes);
            }
        }
    }
}
