/*
 * Runs the example program's entry point on the shipped Panel.ini. A one-shot Application.Idle
 * handler plays the user inside the window's message loop. The test then checks every console line
 * and that no window stays open.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CaoProv.Dummy.ControlBoard.Tests
{
    /// <summary>
    /// The example start, on the shipped Panel.ini.
    /// </summary>
    public class ExampleTests
    {
        [Fact]
        public void Main_PrintsVariablesWritesAndMessagesUntilTheWindowCloses()
        {
            // Once the window's loop runs: the user switches Lamp1 off, then closes the window.
            EventHandler user = null;
            // Idle fires only once Application.Run has started, so Main has already printed and
            // written by then. The handler unsubscribes first so that it acts only once.
            user = (sender, e) =>
            {
                Application.Idle -= user;
                Form window = Application.OpenForms.Cast<Form>().Single();
                // Unchecking the first row, Lamp1, is what makes the panel send the message
                // expected last.
                window.Controls.OfType<PanelDummyPanel>().Single().Controls.OfType<VariableControl>().First().Checked = false;
                window.Close();
            };
            Application.Idle += user;
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // Two writes, "Lamp2=Go" and "Speed=3", give the two "<-" lines.
                Assembly.Load("CaoProv.Dummy.Panel.Example").EntryPoint.Invoke(null, new object[] { new[] { "Lamp2=Go", "Speed=3" } });
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Equal(new[]
            {
                "Lamp1 = Lamp 1 (attribute 1)",
                "Lamp2 = Lamp 2 (attribute 0)",
                "Speed = 12.5 (attribute 0)",
                "Lamp2 <- Go",
                "Speed <- 3",
                "message: Lamp1 = 0",
            }, output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            // Closing the window ends Application.Run, so Main goes on to Disconnect and returns.
            Assert.Empty(Application.OpenForms);
        }
    }
}
