/*
 * Drives the controller as a host would, against a Panel.ini the tests write over the shipped one
 * and restore afterwards. It reaches the window's rows through Application.OpenForms to compare
 * what the host reads with what the user sees and edits. Each test connects in the constructor and
 * disconnects in Dispose, and the helpers expect exactly one open form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ORiN2.ManagedCaoProvBase;
using Xunit;

// Each test writes its own Panel.ini beside the provider's assembly.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CaoProv.Dummy.ControlBoard.Tests
{
    /// <summary>
    /// The controller and its panel as the host calls them, on a Panel.ini of the tests' own.
    /// </summary>
    public class PanelTests : IDisposable
    {
        /// <summary>
        /// "Broken" has a Type that doesn't parse (the parse is case-sensitive), so it gets no row.
        /// </summary>
        const string Ini = @"[Lamp1]
Type=Button
Caption=Lamp
InitialValue=Lamp 1
InitialAttribute=2
OnBackColor=Red
OffBackColor=Blue

[Broken]
Type=button

[Speed]
Type=1
InitialValue=12.5

[Mode]
Type=Text
InitialValue=auto

[Lamp2]
Type=0
InitialValue=Lamp 2
";
        /// <summary>
        /// The usable sections in file order; "Broken" is left out because its Type doesn't parse.
        /// </summary>
        static readonly string[] Names = { "Lamp1", "Speed", "Mode", "Lamp2" };
        /// <summary>
        /// Panel.ini sits beside the provider's assembly, so the tests overwrite that file rather
        /// than a copy.
        /// </summary>
        readonly string _iniPath = Path.Combine(Path.GetDirectoryName(typeof(CaoManagedProvController).Assembly.Location), "Panel.ini");
        readonly string _shippedIni;
        readonly CaoManagedProvController _controller = new CaoManagedProvController();
        readonly List<CaoManagedProvMessageBase> _messages = new List<CaoManagedProvMessageBase>();

        /// <summary>
        /// The test text must be on disk before Connect, because the rows checked below are built
        /// from it. The shipped text is kept so that Dispose can put it back.
        /// </summary>
        public PanelTests()
        {
            _shippedIni = File.ReadAllText(_iniPath);
            File.WriteAllText(_iniPath, Ini);
            _controller.OnMessage += _messages.Add;
            _controller.Connect("CaoProv.Dummy.Panel", "");
        }

        /// <summary>
        /// Closing the window here lets the next test's Window() find a single form. Restoring the
        /// file keeps the shipped values that ExampleTests expects.
        /// </summary>
        public void Dispose()
        {
            _controller.Disconnect();
            File.WriteAllText(_iniPath, _shippedIni);
        }

        static Form Window()
        {
            // Single throws when no form or more than one form is open.
            return Application.OpenForms.Cast<Form>().Single();
        }

        static PanelDummyPanel Panel()
        {
            return Window().Controls.OfType<PanelDummyPanel>().Single();
        }

        static VariableControl Row(string name)
        {
            // The name must match VariableName exactly, in the file's case.
            return Panel().Controls.OfType<VariableControl>().Single(x => x.VariableName == name);
        }

        static T Part<T>(string name) where T : Control
        {
            return Row(name).Controls.OfType<T>().Single();
        }

        [Fact]
        public void Connect_ShowsOneRowPerUsableSectionInFileOrder()
        {
            Form window = Window();
            Assert.Equal("CaoProv.Dummy.Panel", window.Text);
            Assert.NotNull(window.Icon);
            ToolStripItem toolButton = window.Controls.OfType<ToolStrip>().Single().Items[0];
            Assert.NotNull(toolButton.Image);
            Assert.Equal("CaoProv.Dummy.Panel", toolButton.ToolTipText);

            List<VariableControl> rows = Panel().Controls.OfType<VariableControl>().ToList();
            Assert.Equal(Names, rows.Select(x => x.VariableName));
            // Type=1 (Speed) gives Text and Type=0 (Lamp2) gives Button, so numeric types are read
            // by their number.
            Assert.Equal(new[] { VariableControlType.Button, VariableControlType.Text, VariableControlType.Text, VariableControlType.Button }, rows.Select(x => x.ControlType).ToArray());
            Assert.Equal("Lamp", rows[0].Caption);
            Assert.Equal(Color.Red, rows[0].OnBackColor);
            Assert.Equal(Color.Blue, rows[0].OffBackColor);
            // Lamp1 has InitialAttribute=2 and starts checked; Lamp2 has no InitialAttribute and
            // starts unchecked.
            Assert.Equal(new[] { true, false }, new[] { rows[0].Checked, rows[3].Checked });
            Assert.Equal(0, rows[0].Top);
            // Rows are stacked with no gap: each row's top is the previous row's bottom, and the
            // panel is exactly as tall as the rows.
            for (int i = 1; i < rows.Count; i++)
            {
                Assert.Equal(rows[i - 1].Bottom, rows[i].Top);
            }
            Assert.Equal(rows[3].Bottom, Panel().Height);

            _controller.Disconnect();
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void VariableNames_ListsUsableSectionsInFileOrder()
        {
            // The names come back as a string array inside an object, so they need a cast.
            Assert.Equal(Names, (string[])_controller.get_VariableNames(""));
        }

        [Fact]
        public void AddVariable_AcceptsListedNameInAnyCase()
        {
            // "LAMP2" finds Lamp2. The value is the section's InitialValue.
            Assert.Equal("Lamp 2", _controller.AddVariable("LAMP2").Value);
        }

        [Fact]
        public void AddVariable_RefusesUnknownNameAndNonControllerParent()
        {
            // A section that gets no row is refused like any unknown name. A variable added under
            // a task is refused even for a listed name.
            Assert.Throws<ArgumentException>(() => _controller.AddVariable("Broken"));
            Assert.Throws<ArgumentException>(() => _controller.AddTask("Task").AddVariable("Speed"));
        }

        [Fact]
        public void Value_ReadsNumericTextAsDoubleOtherTextAsStringButtonAsCaption()
        {
            // The user edits the text boxes directly, as though typing.
            Part<TextBox>("Speed").Text = "8.5";
            Part<TextBox>("Mode").Text = "manual";
            // "8.5" reads back as the double 8.5, while "manual" stays a string.
            Assert.Equal(8.5, _controller.AddVariable("Speed").Value);
            Assert.Equal("manual", _controller.AddVariable("Mode").Value);
            // A button row gives its InitialValue text "Lamp 1", not its Caption "Lamp".
            Assert.Equal("Lamp 1", _controller.AddVariable("Lamp1").Value);
            // A hidden window keeps each row's type.
            Window().Hide();
            Assert.Equal(8.5, _controller.AddVariable("Speed").Value);
        }

        [Fact]
        public void Value_ComesBackAsWrittenUntilTheUserEdits()
        {
            CaoManagedProvVariableBase speed = _controller.AddVariable("Speed");
            CaoManagedProvVariableBase lamp = _controller.AddVariable("Lamp2");
            // The written values are ints.
            speed.Value = 7;
            lamp.Value = 3;
            // Until the user edits, each value comes back as written, keeping its int type.
            Assert.Equal(7, speed.Value);
            Assert.Equal(3, lamp.Value);

            Part<TextBox>("Speed").Text = "9";
            Part<CheckBox>("Lamp2").Checked = true;
            // After the user edits, the text "9" reads as the double 9.0. The button gives its
            // text "3", so the int written earlier now returns as a string.
            Assert.Equal(9.0, speed.Value);
            Assert.Equal("3", lamp.Value);
        }

        [Fact]
        public void Value_WriteShowsOnTheRow()
        {
            // The lowercase "speed" still finds the Speed row; writing 7 shows as the text "7".
            _controller.AddVariable("speed").Value = 7;
            _controller.AddVariable("Lamp2").Value = "Go";
            Assert.Equal("7", Part<TextBox>("Speed").Text);
            Assert.Equal("Go", Part<CheckBox>("Lamp2").Text);
        }

        [Fact]
        public void Attribute_IsOneWhenOnAndZeroWhenOff()
        {
            // Lamp1 reports 1 although its InitialAttribute is 2, because the attribute follows
            // the checked state.
            Assert.Equal(1, _controller.AddVariable("lamp1").Attribute);
            Assert.Equal(0, _controller.AddVariable("Lamp2").Attribute);
        }

        [Fact]
        public void Toggle_SwitchesColoursAndSendsMessage()
        {
            Assert.Empty(_messages);
            CheckBox button = Part<CheckBox>("Lamp1");
            // Lamp1 starts checked, so it shows its OnBackColor, Red.
            Assert.Equal(Color.Red, button.BackColor);

            // Unchecking gives the OffBackColor, Blue, and sends exactly one message. That message
            // carries Source Lamp1 with both Number and Value 0.
            button.Checked = false;
            Assert.Equal(Color.Blue, button.BackColor);
            Assert.Equal(Color.Black, button.ForeColor);
            CaoManagedProvMessageBase message = Assert.Single(_messages);
            Assert.Equal("Lamp1", message.Source);
            Assert.Equal(0, message.Number);
            Assert.Equal(0, message.Value);
        }

        [Fact]
        public void UnsupportedCalls_Refuse()
        {
            // Execute refuses even a plausible command name with a listed variable as its
            // argument.
            Assert.Throws<NotImplementedException>(() => _controller.Execute("GetAttribute", "Lamp1"));
            Assert.Throws<NotImplementedException>(() => _controller.get_CommandNames(""));
            Assert.Throws<NotImplementedException>(() => _controller.get_ExtensionNames(""));
            Assert.Throws<NotImplementedException>(() => _controller.get_FileNames(""));
            Assert.Throws<NotImplementedException>(() => _controller.get_RobotNames(""));
            Assert.Throws<NotImplementedException>(() => _controller.get_TaskNames(""));
            Assert.Throws<NotImplementedException>(() => _controller.AddRobot("Robot"));
            Assert.Throws<NotImplementedException>(() => _controller.AddFile("File"));
            Assert.Throws<NotImplementedException>(() => _controller.AddExtension("Extension"));
            // AddCommand itself succeeds; only Execute on the new command throws.
            Assert.Throws<NotImplementedException>(() => _controller.AddCommand("Command").Execute(0));
            // Attribute and Help answer with 0 and an empty string instead of throwing.
            Assert.Equal(0, _controller.Attribute);
            Assert.Equal("", _controller.Help);
        }
    }
}
