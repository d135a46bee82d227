/*
 * Supplies the task object of the dummy control-board provider; both dispose hooks release
 * nothing, and its one working override hands the base class a new CaoManagedProvVariable each
 * time a task variable is created.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ORiN2;
using ORiN2.ManagedCaoProvBase;

namespace CaoProv.Dummy.ControlBoard
{
    #region Task Provider

    [Serializable()]
    [ComVisible(false)]
    public class CaoManagedProvTask : CaoManagedProvTaskBase
    {
        #region Initialization/Finalization Members

        /// <summary>
        /// Left empty because this class declares no fields of its own to release.
        /// </summary>
        protected override void DisposeManagedObjects()
        {
        }

        protected override void DisposeUnmanagedObjects()
        {
        }

        #endregion

        #region Task Object factory methods

        protected override CaoManagedProvVariableBase CreateVariable()
        {
            return new CaoManagedProvVariable();
        }
        
        #endregion
    }
    #endregion
}
