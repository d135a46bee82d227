/*
 * Exposes the panel provider as a COM-visible controller and builds the child objects it hands
 * out. Registration from regasm goes through RegisterFunction and UnregisterFunction to the base
 * class's local-server helpers. ProviderInstaller calls those same two functions at commit,
 * rollback and uninstall, so both install paths run the same registration code. The Create
 * factories return this assembly's command, extension, file, robot, task, variable and panel
 * types. The panel from CreatePanel holds the variable list that CaoManagedProvVariable checks
 * against. The connect, disconnect and disposal hooks do nothing here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ORiN2.ManagedCaoProvBase;
using ORiN2.DummyBase;

namespace CaoProv.Dummy.ControlBoard
{
    /// <summary>
    /// (アプリケーションのトップ)CaoController型オブジェクトの処理
    /// </summary>
    [Serializable]
    [Guid("337B7676-342B-4A48-A412-284450916C55")]
    [ProgId("CaoProv.Dummy.Panel")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(CAOPROVLib._ICaoProvControllerEvents))]
    public class CaoManagedProvController : DummyProvControllerBase
    {
        #region CaoObjectBase
        /// <summary>
        /// 公開されるCOM関数
        /// </summary>
        /// <param name="type">レジストリ登録するための情報</param>
        [ComRegisterFunction]
        internal static void RegisterFunction(Type type)
        {
            // The ProgId string passed here is the same as the ProgId attribute on the class, so a
            // change to one must be made to the other. The third argument is a display string
            // handed to the base helper.
            CaoManagedProvControllerBase.RegasmRegisterLocalServer(type, "CaoProv.Dummy.Panel", "Dummy Panel CAO Provider");
        }
        /// <summary>
        /// 公開されるCOM関数
        /// </summary>
        /// <param name="type">レジストリを削除するための情報</param>
        [ComUnregisterFunction]
        internal static void UnregisterFunction(Type type)
        {
            // Runs both for regasm unregistration and for ProviderInstaller's rollback and
            // uninstall steps.
            CaoManagedProvControllerBase.RegasmUnregisterLocalServer(type);
        }

        /// <summary>
        /// オブジェクトの第二段階初期化処理を行う
        /// </summary>
        /// <param name="bstrName">要素名</param>
        /// <param name="bstrOption">オプション引数（現在は未サポート）</param>
        protected override void FinalConnectImpl(string bstrName, string bstrOption)
        {

        }
        /// <summary>
        /// オブジェクトの切断処理を行う
        /// </summary>
        protected override void FinalDisconnectImpl()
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

        #region ICaoBaseControllerクラスメソッド（汎用IOプロバイダの場合）

        /// <summary>
        /// コントローラーの属性を返す
        /// </summary>
        public override int Attribute
        {
            // Returns 0 on every read, so no attribute bits are reported for the controller.
            get { return 0; }
        }
        /// <summary>
        /// ベンダー独自の拡張コマンド。 コマンド名が存在しない場合にも例外を発生する。
        /// </summary>
        /// <param name="command">実行するコマンド名</param>
        /// <param name="data">オプション引数。未使用の場合は null</param>
        /// <returns>戻り値（詳細はプロバイダのヘルプを参照）</returns>
        protected override object FinalExecute(string command, object data = null)
        {
            // Every vendor command, whether known or not, throws, and data is never read. The
            // panel's GetAttribute command does not come through here: CaoManagedProvVariable
            // sends it through GetDevicePanel().Execute.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// ヘルプを返す
        /// </summary>
        public override string Help
        {
            // An empty string, not null, so callers can use it without a null check.
            get { return ""; }
        }
        /// <summary>
        /// コントローラの状態を調べるコマンド名称の配列を取得する
        /// </summary>
        /// <param name="bstrOption">オプション引数。未使用の場合は null</param>
        /// <returns>コントローラの状態を調べるコマンド名称の配列</returns>
        public override object get_CommandNames(string bstrOption)
        {
            // Variable names are not overridden in this class, but every other name list here
            // throws. Clients therefore cannot enumerate commands, extensions, files, robots or
            // tasks.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// コントローラに実装されている機能の名称の配列を取得する
        /// </summary>
        /// <param name="bstrOption">オプション引数。未使用の場合は null</param>
        /// <returns>コントローラに実装されている機能の名称の配列</returns>
        public override object get_ExtensionNames(string bstrOption)
        {
            // bstrOption is not read; the call throws whatever the option is.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// 格納要素直下にあるファイルの名称の配列を取得する
        /// </summary>
        /// <param name="bstrOption">オプション引数。未使用の場合は null</param>
        /// <returns>格納要素直下にあるファイルの名称の配列</returns>
        public override object get_FileNames(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// 格納要素直下にあるロボットの名称の配列を取得する
        /// </summary>
        /// <param name="bstrOption">オプション引数。未使用の場合は null</param>
        /// <returns>格納要素直下にあるロボットの名称の配列</returns>
        public override object get_RobotNames(string bstrOption)
        { 
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// 格納要素直下にあるタスクの名称の配列を取得する
        /// </summary>
        /// <param name="bstrOption">オプション引数。未使用の場合は null</param>
        /// <returns>格納要素直下にあるタスクの名称の配列</returns>
        public override object get_TaskNames(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        #endregion

        #region コンテナオブジェクトメソッドのデフォルト実装（オーバーライドしない限りいくつかのオブジェクトタイプは例外が発生する）

        /// <summary>
        /// 1つのコマンドオブジェクトを生成する。
        /// </summary>
        /// <returns>生成されたコマンドオブジェクト。</returns>
        protected override CaoManagedProvCommandBase CreateCommand()
        {
            // The constructor takes no arguments, so a command's name and parent reach it only
            // through its FinalInitialize.
            return new CaoManagedProvCommand();
        }
        /// <summary>
        /// 1つのエクステンションオブジェクトを生成する。
        /// </summary>
        /// <returns>生成されたエクステンションオブジェクト。</returns>
        protected override CaoManagedProvExtensionBase CreateExtension()
        {
            // CaoManagedProvExtension.FinalInitialize throws, so an extension made here cannot
            // finish initializing.
            return new CaoManagedProvExtension();
        }
        /// <summary>
        /// 1つのファイルオブジェクトを生成する。
        /// </summary>
        /// <returns>生成されたファイルオブジェクト。</returns>
        protected override CaoManagedProvFileBase CreateFile()
        {
            // CaoManagedProvFile.FinalInitialize throws as well, so the same holds for files.
            return new CaoManagedProvFile();
        }
        /// <summary>
        /// 1つのロボットオブジェクトを生成する。
        /// </summary>
        /// <returns>生成されたロボットオブジェクト。</returns>
        protected override CaoManagedProvRobotBase CreateRobot()
        {
            // CaoManagedProvRobot.FinalInitialize throws, so robot objects cannot finish
            // initializing either.
            return new CaoManagedProvRobot();
        }
        /// <summary>
        /// 1つのタスクオブジェクトを生成する。
        /// </summary>
        /// <returns>生成されたタスクオブジェクト。</returns>
        protected override CaoManagedProvTaskBase CreateTask()
        {
            return new CaoManagedProvTask();
        }
        /// <summary>
        /// 1つの変数オブジェクトを生成する。
        /// </summary>
        /// <returns>生成された変数オブジェクト。</returns>
        protected override CaoManagedProvVariableBase CreateVariable()
        {
            // The new variable passes initialization only if its parent is this controller type
            // and its name is on the panel's list. Otherwise its FinalInitialize throws
            // ArgumentException.
            return new CaoManagedProvVariable();
        }
        /// <summary>
        /// 1つのパネルオブジェクトを生成する。
        /// </summary>
        /// <returns>生成されたパネルオブジェクト。</returns>
        protected override DummyDeviceBasePanel CreatePanel()
        {
            // The panel's constructor reads Panel.ini and builds one row per section. Edits to the
            // ini file therefore show up only in a panel created here after the edit.
            return new PanelDummyPanel();
        }

        #endregion

    }
    /// <summary>
    /// アプリケーションにインストールするときに使用できるサーバーリソースを提供する Installer を表します
    /// </summary>
    [System.ComponentModel.RunInstaller(true)]
    public class ProviderInstaller : System.Configuration.Install.Installer
    {
        /// <summary>
        /// コミット段階を実行する。
        /// </summary>
        /// <param name="savedState">アプリケーション状態の情報が入っている IDictionary</param>
        public override void Commit(System.Collections.IDictionary savedState)
        {
            // Registration is done at the commit step, using the same function that regasm calls.
            CaoManagedProvController.RegisterFunction(typeof(CaoManagedProvController));
        }

        /// <summary>
        /// ロールバック段階を実行する。
        /// </summary>
        /// <param name="savedState">アプリケーション状態の情報が入っている IDictionary</param>
        public override void Rollback(System.Collections.IDictionary savedState)
        {
            // Rollback removes the registration in the same way that Uninstall does below.
            CaoManagedProvController.UnregisterFunction(typeof(CaoManagedProvController));
        }

        /// <summary>
        /// アンインストール段階を実行する。
        /// </summary>
        /// <param name="savedState">アプリケーション状態の情報が入っている IDictionary</param>
        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            CaoManagedProvController.UnregisterFunction(typeof(CaoManagedProvController));
        }
    }
}
