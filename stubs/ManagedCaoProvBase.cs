// Stand-in for ORiN2.ManagedCaoProvBase, the managed CAO provider base library, which no registry
// serves. It holds only what this provider overrides or calls and what a host calls on it.
using System;
using Microsoft.Win32;

namespace ORiN2.ManagedCaoProvBase
{
    #region CaoManagedProvBase

    /// <summary>
    /// Base of every provider object: its name, its parent and its dispose hooks.
    /// </summary>
    public abstract class CaoManagedProvBase : IDisposable
    {
        /// <summary>
        /// Element name given by the host.
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// Container this object was added to.
        /// </summary>
        internal CaoManagedProvBase Parent { get; private set; }

        /// <summary>
        /// Second-stage initialization, run after the name and parent are set. Empty by default.
        /// </summary>
        protected virtual void FinalInitialize(string bstrName, string bstrOption, CaoManagedProvBase parent)
        {
        }

        protected abstract void DisposeManagedObjects();

        protected abstract void DisposeUnmanagedObjects();

        /// <summary>
        /// Runs both dispose hooks.
        /// </summary>
        public void Dispose()
        {
            DisposeManagedObjects();
            DisposeUnmanagedObjects();
        }

        /// <summary>
        /// Sets the name and parent of a child just created, then initializes it.
        /// </summary>
        protected T Add<T>(T child, string bstrName, string bstrOption) where T : CaoManagedProvBase
        {
            child.Name = bstrName;
            child.Parent = this;
            child.FinalInitialize(bstrName, bstrOption, this);
            return child;
        }
    }

    #endregion

    #region Controller

    /// <summary>
    /// Handler of the controller's OnMessage event.
    /// </summary>
    public delegate void OnMessageEventHandler(CaoManagedProvMessageBase pICaoMess);

    /// <summary>
    /// Base of a provider's controller, the object the host creates by ProgId.
    /// </summary>
    public abstract class CaoManagedProvControllerBase : CaoManagedProvBase
    {
        /// <summary>
        /// Raised for each message the provider sends to its clients.
        /// </summary>
        public event OnMessageEventHandler OnMessage;

        internal void RaiseOnMessage(CaoManagedProvMessageBase message)
        {
            OnMessageEventHandler handler = OnMessage;
            if (handler != null)
            {
                handler(message);
            }
        }

        public abstract void Connect(string bstrName, string bstrOption);
        public abstract void Disconnect();
        public abstract object Execute(string bstrCommand, object vntParam);
        public abstract int Attribute { get; }
        public abstract string Help { get; }
        public abstract object get_VariableNames(string bstrOption);
        public abstract object get_CommandNames(string bstrOption);
        public abstract object get_ExtensionNames(string bstrOption);
        public abstract object get_FileNames(string bstrOption);
        public abstract object get_RobotNames(string bstrOption);
        public abstract object get_TaskNames(string bstrOption);

        protected abstract CaoManagedProvCommandBase CreateCommand();
        protected abstract CaoManagedProvExtensionBase CreateExtension();
        protected abstract CaoManagedProvFileBase CreateFile();
        protected abstract CaoManagedProvRobotBase CreateRobot();
        protected abstract CaoManagedProvTaskBase CreateTask();
        protected abstract CaoManagedProvVariableBase CreateVariable();

        public CaoManagedProvCommandBase AddCommand(string bstrName, string bstrOption = "")
        {
            return Add(CreateCommand(), bstrName, bstrOption);
        }

        public CaoManagedProvExtensionBase AddExtension(string bstrName, string bstrOption = "")
        {
            return Add(CreateExtension(), bstrName, bstrOption);
        }

        public CaoManagedProvFileBase AddFile(string bstrName, string bstrOption = "")
        {
            return Add(CreateFile(), bstrName, bstrOption);
        }

        public CaoManagedProvRobotBase AddRobot(string bstrName, string bstrOption = "")
        {
            return Add(CreateRobot(), bstrName, bstrOption);
        }

        public CaoManagedProvTaskBase AddTask(string bstrName, string bstrOption = "")
        {
            return Add(CreateTask(), bstrName, bstrOption);
        }

        public CaoManagedProvVariableBase AddVariable(string bstrName, string bstrOption = "")
        {
            return Add(CreateVariable(), bstrName, bstrOption);
        }

        /// <summary>
        /// Registers the class under HKEY_CLASSES_ROOT: a key for the ProgId naming its CLSID, and a
        /// key for the CLSID naming the ProgId.
        /// </summary>
        public static void RegasmRegisterLocalServer(Type type, string progId, string description)
        {
            string clsid = type.GUID.ToString("B").ToUpperInvariant();
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progId))
            {
                key.SetValue("", description);
                using (RegistryKey subKey = key.CreateSubKey("CLSID"))
                {
                    subKey.SetValue("", clsid);
                }
            }
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"CLSID\" + clsid))
            {
                key.SetValue("", description);
                using (RegistryKey subKey = key.CreateSubKey("ProgId"))
                {
                    subKey.SetValue("", progId);
                }
            }
        }

        /// <summary>
        /// Deletes the keys RegasmRegisterLocalServer wrote for the class.
        /// </summary>
        public static void RegasmUnregisterLocalServer(Type type)
        {
            string clsidKey = @"CLSID\" + type.GUID.ToString("B").ToUpperInvariant();
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(clsidKey + @"\ProgId"))
            {
                if (key != null)
                {
                    Registry.ClassesRoot.DeleteSubKeyTree((string)key.GetValue(""), false);
                }
            }
            Registry.ClassesRoot.DeleteSubKeyTree(clsidKey, false);
        }
    }

    #endregion

    #region Objects below the controller

    public abstract class CaoManagedProvCommandBase : CaoManagedProvBase
    {
        public abstract int Attribute { get; }
        public abstract void Cancel();
        public abstract object Execute(int lOption);
        public abstract string Help { get; }
        public abstract object ID { get; set; }
        public abstract object Parameters { get; set; }
        public abstract int State { get; }
        public abstract int Timeout { get; set; }
    }

    public abstract class CaoManagedProvExtensionBase : CaoManagedProvBase
    {
        public abstract int Attribute { get; }
        public abstract object Execute(string bstrCommand, object vntParam);
        public abstract string Help { get; }
        public abstract object ID { get; set; }
        public abstract object get_VariableNames(string bstrOption);

        protected abstract CaoManagedProvVariableBase CreateVariable();

        public CaoManagedProvVariableBase AddVariable(string bstrName, string bstrOption = "")
        {
            return Add(CreateVariable(), bstrName, bstrOption);
        }
    }

    public abstract class CaoManagedProvFileBase : CaoManagedProvBase
    {
        public abstract int Attribute { get; }
        public abstract void Copy(string bstrName, string bstrOption);
        public abstract object DateCreated { get; }
        public abstract object DateLastAccessed { get; }
        public abstract object DateLastModified { get; }
        public abstract void Delete(string bstrOption);
        public abstract object Execute(string bstrCommand, object vntParam);
        public abstract string Help { get; }
        public abstract object ID { get; set; }
        public abstract void Move(string bstrName, string bstrOption);
        public abstract string Path { get; }
        public abstract string Run(string bstrOption);
        public abstract int Size { get; }
        public abstract string Type { get; }
        public abstract object Value { get; set; }
        public abstract object get_FileNames(string bstrOption);
        public abstract object get_VariableNames(string bstrOption);

        protected abstract CaoManagedProvFileBase CreateFile();
        protected abstract CaoManagedProvVariableBase CreateVariable();

        public CaoManagedProvFileBase AddFile(string bstrName, string bstrOption = "")
        {
            return Add(CreateFile(), bstrName, bstrOption);
        }

        public CaoManagedProvVariableBase AddVariable(string bstrName, string bstrOption = "")
        {
            return Add(CreateVariable(), bstrName, bstrOption);
        }
    }

    public abstract class CaoManagedProvRobotBase : CaoManagedProvBase
    {
        public abstract void Accelerate(int lAxis, float fAccel, float fDecel);
        public abstract int Attribute { get; }
        public abstract void Change(string bstrName);
        public abstract void Chuck(string bstrOption);
        public abstract void Drive(int lNo, float fMov, string bstrOpt);
        public abstract object Execute(string bstrCommand, object vntParam);
        public abstract void GoHome();
        public abstract void Halt(string bstrOption);
        public abstract string Help { get; }
        public abstract void Hold(string bstrOption);
        public abstract object ID { get; set; }
        public abstract void Move(int lComp, object vntPose, string bstrOpt);
        public abstract void Rotate(object vntRotSuf, float fDeg, object vntPivot, string bstrOpt);
        public abstract void Speed(int lAxis, float fSpeed);
        public abstract void Unchuck(string bstrOption);
        public abstract void Unhold(string bstrOption);
        public abstract object get_VariableNames(string bstrOption);

        protected abstract CaoManagedProvVariableBase CreateVariable();

        public CaoManagedProvVariableBase AddVariable(string bstrName, string bstrOption = "")
        {
            return Add(CreateVariable(), bstrName, bstrOption);
        }
    }

    public abstract class CaoManagedProvTaskBase : CaoManagedProvBase
    {
        protected abstract CaoManagedProvVariableBase CreateVariable();

        public CaoManagedProvVariableBase AddVariable(string bstrName, string bstrOption = "")
        {
            return Add(CreateVariable(), bstrName, bstrOption);
        }
    }

    public abstract class CaoManagedProvVariableBase : CaoManagedProvBase
    {
        public abstract int Attribute { get; }
        public abstract string Help { get; }
        public abstract int Microsecond { get; }
        public abstract object Value { get; set; }
    }

    public abstract class CaoManagedProvMessageBase : CaoManagedProvBase
    {
        public abstract void Clear();
        public abstract string Description { get; }
        public abstract string Destination { get; }
        public abstract int Number { get; }
        public abstract void Reply(object vntData);
        public abstract string Source { get; }
        public abstract object Value { get; }
    }

    #endregion
}
