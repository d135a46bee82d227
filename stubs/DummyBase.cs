// Stand-in for ORiN2.DummyBase, the library of dummy-device providers, which no registry serves.
// It holds only what this provider overrides or calls and what a host calls on it.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ORiN2.ManagedCaoProvBase;

namespace ORiN2.DummyBase
{
    #region DummyProvControllerBase

    /// <summary>
    /// Controller of a dummy device: on connect it shows the device's panel in a window.
    /// </summary>
    public abstract class DummyProvControllerBase : CaoManagedProvControllerBase
    {
        Form _window;

        /// <summary>
        /// Panel created on connect.
        /// </summary>
        internal DummyDeviceBasePanel Panel { get; private set; }

        /// <summary>
        /// Creates the panel, shows it in its window, then runs FinalConnectImpl.
        /// </summary>
        public override void Connect(string bstrName, string bstrOption)
        {
            Panel = CreatePanel();
            Panel.Controller = this;
            ToolStrip toolStrip = new ToolStrip();
            toolStrip.Items.Add(new ToolStripButton() { Image = Panel.GetIcon(), ToolTipText = Panel.GetTitle() });
            _window = new Form() { Text = Panel.GetTitle(), Icon = Panel.GetFormIcon() };
            Panel.Top = toolStrip.Height;
            _window.Controls.Add(Panel);
            _window.Controls.Add(toolStrip);
            _window.ClientSize = new Size(Panel.Width, Panel.Bottom);
            _window.Show();
            FinalConnectImpl(bstrName, bstrOption);
        }

        /// <summary>
        /// Runs FinalDisconnectImpl, then closes the window and disposes the panel.
        /// </summary>
        public override void Disconnect()
        {
            FinalDisconnectImpl();
            _window.Close();
            Panel.Dispose();
        }

        public override object Execute(string bstrCommand, object vntParam)
        {
            return FinalExecute(bstrCommand, vntParam);
        }

        public override object get_VariableNames(string bstrOption)
        {
            return Panel.GetVariableNames(this, bstrOption);
        }

        protected abstract void FinalConnectImpl(string bstrName, string bstrOption);
        protected abstract void FinalDisconnectImpl();
        protected abstract object FinalExecute(string command, object data = null);
        protected abstract DummyDeviceBasePanel CreatePanel();
    }

    #endregion

    #region DummyDeviceBasePanel

    /// <summary>
    /// Panel of a dummy device, shown in the controller's window.
    /// </summary>
    public abstract class DummyDeviceBasePanel : UserControl
    {
        /// <summary>
        /// Controller this panel was joined to on connect.
        /// </summary>
        internal DummyProvControllerBase Controller { get; set; }

        /// <summary>
        /// Folder of the panel's assembly, where its settings ship.
        /// </summary>
        protected DirectoryInfo GetWorkingDirectory()
        {
            return new FileInfo(GetType().Assembly.Location).Directory;
        }

        /// <summary>
        /// Sends a message to the clients through the controller's OnMessage event.
        /// </summary>
        protected void FireOnMessage(CaoManagedProvMessageBase message, int option)
        {
            Controller.RaiseOnMessage(message);
        }

        public abstract string GetTitle();
        public abstract Image GetIcon();
        public abstract Icon GetFormIcon();

        /// <summary>
        /// Variables the base panel holds itself: none.
        /// </summary>
        public virtual string[] GetVariableNames(CaoManagedProvBase caoObj, string option)
        {
            return new string[0];
        }

        public virtual object GetVariableValue(DummyProvVariableBase var)
        {
            throw new NotSupportedException();
        }

        public virtual void SetVariableValue(DummyProvVariableBase var, object value)
        {
            throw new NotSupportedException();
        }

        public virtual object Execute(string command, object data = null)
        {
            throw new NotSupportedException();
        }
    }

    #endregion

    #region DummyProvVariableBase

    /// <summary>
    /// Variable whose value lives on its controller's panel.
    /// </summary>
    public abstract class DummyProvVariableBase : CaoManagedProvVariableBase
    {
        /// <summary>
        /// Panel of the controller this variable was added to.
        /// </summary>
        protected DummyDeviceBasePanel GetDevicePanel()
        {
            return ((DummyProvControllerBase)Parent).Panel;
        }

        public override object Value
        {
            get { return GetDevicePanel().GetVariableValue(this); }
            set { GetDevicePanel().SetVariableValue(this, value); }
        }
    }

    #endregion
}
