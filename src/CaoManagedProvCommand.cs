/*
 * Supplies the command object that the controller's CreateCommand returns. Its initialization and
 * disposal hooks do nothing. Every ICaoCommand property and method throws NotImplementedException,
 * so any command call from a client ends in that exception.
 */
using System;
using System.Runtime.InteropServices;
using CAOPROVLib;
using ORiN2.ManagedCaoProvBase;
using ORiN2.DummyBase;
using System.Windows.Forms;

namespace CaoProv.Dummy.ControlBoard
{
    /// <summary>
    /// コマンドオブジェクトの処理
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class CaoManagedProvCommand : CaoManagedProvCommandBase
    {
        #region CaoObjectBase

        /// <summary>
        /// オブジェクトの第二段階初期化処理を行う
        /// </summary>
        /// <param name="bstrName">要素名</param>
        /// <param name="bstrOption">オプション引数（現在は未サポート）</param>
        /// <param name="parent">親オブジェクト</param>
        protected override void FinalInitialize(string bstrName, string bstrOption, CaoManagedProvBase parent)
        {

        }
        /// <summary>
        /// オブジェクトのマネージドリソースを開放する
        /// </summary>
        protected override void DisposeManagedObjects()
        {

        }
        /// <summary>
        /// オブジェクトのアンマネージドリソースを開放する
        /// </summary>
        protected override void DisposeUnmanagedObjects()
        {

        }

        #endregion

        #region ICaoCommand


        /// <summary>
        /// Reading Attribute throws rather than returning a default value, so even a client that
        /// only displays the command's properties gets the exception.
        /// </summary>
        public override int Attribute
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        public override void Cancel()
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// lOption is never read, because the call throws before it is looked at.
        /// </summary>
        public override object Execute(int lOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override string Help
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Setting ID throws just as reading it does, so this object never stores an ID.
        /// </summary>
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

        /// <summary>
        /// Parameters throws in both directions, so a client cannot pass arguments in or read them
        /// back before calling Execute.
        /// </summary>
        public override object Parameters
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

        /// <summary>
        /// State cannot be polled; a client waiting for completion gets the exception on its first
        /// read.
        /// </summary>
        public override int State
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }

        /// <summary>
        /// The Timeout setter throws too, so a client cannot change how long Execute waits.
        /// </summary>
        public override int Timeout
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
        #endregion
    }
}
