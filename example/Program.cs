using System;
using System.Windows.Forms;
using CaoProv.Dummy.ControlBoard;
using ORiN2.ManagedCaoProvBase;

namespace CaoProv.Dummy.Example
{
    /// <summary>
    /// Does a host's part: connects the provider, prints and writes its variables, prints its
    /// messages while the panel's window is open.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Each argument Name=Value writes Value to the variable Name.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            CaoManagedProvController controller = new CaoManagedProvController();
            controller.OnMessage += message => Console.WriteLine("message: {0} = {1}", message.Source, message.Number);
            controller.Connect("CaoProv.Dummy.Panel", "");
            foreach (string name in (string[])controller.get_VariableNames(""))
            {
                CaoManagedProvVariableBase variable = controller.AddVariable(name);
                Console.WriteLine("{0} = {1} (attribute {2})", name, variable.Value, variable.Attribute);
            }
            foreach (string arg in args)
            {
                string[] pair = arg.Split(new[] { '=' }, 2);
                CaoManagedProvVariableBase variable = controller.AddVariable(pair[0]);
                variable.Value = pair[1];
                Console.WriteLine("{0} <- {1}", pair[0], variable.Value);
            }
            Application.Run(Application.OpenForms[0]);
            controller.Disconnect();
        }
    }
}
