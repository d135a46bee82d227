/*
 * Supplies the file type that the controller's CreateFile returns, and that this class's own
 * CreateFile returns for nested files. FinalInitialize throws NotImplementedException. So does
 * every file member: the date, path, size, type and value properties, the copy, move, delete, run
 * and execute operations, and both name lists. The disposal hooks do nothing. The factories return
 * this same file class and CaoManagedProvVariable.
 */
using System;
using System.Runtime.InteropServices;
using CAOPROVLib;
using ORiN2.ManagedCaoProvBase;

namespace CaoProv.Dummy.ControlBoard
{
    [Serializable]
    [ComVisible(false)]
    public class CaoManagedProvFile : CaoManagedProvFileBase
    {
        /// <summary>
        /// None of bstrName, bstrOption or parent is read before the exception.
        /// </summary>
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
        /// <summary>
        /// Neither the target name nor the option is examined; copying throws before it touches
        /// anything.
        /// </summary>
        public override void Copy(string bstrName, string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// The three date properties are typed object rather than DateTime, and each getter throws.
        /// </summary>
        public override object DateCreated
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }
        public override object DateLastAccessed
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }
        public override object DateLastModified
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }
        public override void Delete(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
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
        /// <summary>
        /// Move throws just as Copy does, so a file can be neither relocated nor renamed.
        /// </summary>
        public override void Move(string bstrName, string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        public override string Path
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }
        /// <summary>
        /// Run would return a string, but it throws before producing one.
        /// </summary>
        public override string Run(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        public override int Size
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }
        public override string Type
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }
        /// <summary>
        /// Reading and writing the file's contents both throw, so no data passes through a file
        /// object.
        /// </summary>
        public override object Value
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
        /// A file's child listings, files and variables alike, throw instead of returning an empty
        /// array.
        /// </summary>
        public override object get_FileNames(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        public override object get_VariableNames(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// 1つのファイルオブジェクトを生成する。
        /// </summary>
        /// <returns>生成されたファイルオブジェクト。</returns>
        protected override CaoManagedProvFileBase CreateFile()
        {
            // Nested files use this same class, so a child file behaves like its parent and every
            // member throws.
            return new CaoManagedProvFile();
        }

        /// <summary>
        /// 1つの変数オブジェクトを生成する。
        /// </summary>
        /// <returns>生成された変数オブジェクト。</returns>
        protected override CaoManagedProvVariableBase CreateVariable()
        {
            // A variable created here gets a file parent, and
            // CaoManagedProvVariable.FinalInitialize rejects that parent with ArgumentException.
            return new CaoManagedProvVariable();
        }
    }
}
