// Stand-in for CAOPROVLib, the interop library of the CAO provider type library, which no registry
// serves. It holds only the controller's event source interface.
using ORiN2.ManagedCaoProvBase;

namespace CAOPROVLib
{
    /// <summary>
    /// Event source interface of a provider controller; its method names the controller's event.
    /// </summary>
    public interface _ICaoProvControllerEvents
    {
        void OnMessage(CaoManagedProvMessageBase pICaoMess);
    }
}
