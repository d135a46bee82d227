/*
 * Supplies the extension type that the controller's CreateExtension returns. Its FinalInitialize
 * throws NotImplementedException, as do its attribute, help, ID, Execute and variable-name
 * members. The disposal hooks do nothing.
 */
using System;
using System.Runtime.InteropServices;
using CAOPROVLib;
using ORiN2.ManagedCaoProvBase;

namespace CaoProv.Dummy.ControlBoard
{
    [Serializable]
    [ComVisible(false)]
    public class CaoManagedProvExtension : CaoManagedProvExtensionBase
    {
        protected override void FinalInitialize(string bstrName, string bstrOption, CaoManagedProvBase parent)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        protected override void DisposeManagedObjects()
        {

        }
        protected override void DisposeUnmanagedObjects()
        {

        }

        public override int Attribute
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override object Execute(string bstrCommand, object vntParam)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override string Help
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override object ID
        {
            get
            {
                throw new NotImplementedException("The method or operation is not implemented.");
            }
            set
            {
                throw new NotImplementedException("The method or operation is not implemented.");
            }
        }

        public override object get_VariableNames(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// 1つの変数オブジェクトを生成する。
        /// </summary>
        /// <returns>生成された変数オブジェクト。</returns>
        protected override CaoManagedProvVariableBase CreateVariable()
        {
            // If the parent of this variable is the extension,
            // CaoManagedProvVariable.FinalInitialize throws ArgumentException, because it accepts
            // only a CaoManagedProvController parent.
            return new CaoManagedProvVariable();
        }
    }
}
