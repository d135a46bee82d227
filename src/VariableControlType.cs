/*
 * Names two control kinds, pinned to the integer values 0 and 1.
 */
using System.Windows.Forms;
using ORiN2;
using ORiN2.ManagedCaoProvBase;

namespace CaoProv.Dummy.ControlBoard
{
    public enum VariableControlType
    {
        Button=0,
        Text=1,
    }
}
