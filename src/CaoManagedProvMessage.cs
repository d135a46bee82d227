/*
 * Carries one message that PanelDummyPanel raises when a row's button changes state. The
 * constructor stores the variable name as the source and the button's 0 or 1 state as the status.
 * The numeric and value views both return that status, while the text fields other than the source
 * are empty. Replying throws NotImplementedException.
 */
using System;
using System.Runtime.InteropServices;
using CAOPROVLib;
using ORiN2.ManagedCaoProvBase;

namespace CaoProv.Dummy.ControlBoard
{
    /// <summary>
    /// メッセージを表すクラス
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [Guid("54BA06B4-2E9E-4699-A5B4-86E95A364448")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CaoManagedProvMessage : CaoManagedProvMessageBase
    {
        /// <summary>
        /// Holds the variable name passed by the panel, not a reference to any object.
        /// </summary>
        string _source;
        /// <summary>
        /// Holds whatever VariableControl.Attribute gave: 0 for unchecked, 1 for checked.
        /// </summary>
        int _status;

        /// <summary>
        /// 新しいメッセージオブジェクトを生成する
        /// </summary>
        /// <param name="source">送信元オブジェクト</param>
        /// <param name="status">メッセージ状態</param>
        public CaoManagedProvMessage(string source, int status)
        {
            _source = source;
            _status = status;
        }

        #region メソッドのデフォルト実装（オーバーライドしない限り、サポートしない機能として例外を発生する）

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
        /// <summary>
        /// メッセージを消去する（何もしない）
        /// </summary>
        public override void Clear()
        {
        }
        /// <summary>
        /// メッセージに対する説明を取得する
        /// </summary>
        public override string Description
        {
            // An empty string, never null.
            get { return ""; }
        }
        /// <summary>
        /// メッセージの送信先を取得する
        /// </summary>
        public override string Destination
        {
            get { return ""; }
        }
        /// <summary>
        /// メッセージターゲットが理解するコードを取得する
        /// </summary>
        public override int Number
        {
            // The status is the same number that Value returns.
            get { return _status; }
        }
        /// <summary>
        /// メッセージターゲットに返信する
        /// </summary>
        /// <param name="vntData">返信データ</param>
        public override void Reply(object vntData)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// メッセージの送信元を取得する
        /// </summary>
        public override string Source
        {
            get { return _source; }
        }
        /// <summary>
        /// メッセージを送信した格納要素が送信データを取得する
        /// </summary>
        public override object Value
        {
            // The int status is returned boxed. For example, a button toggled on gives 1 from both
            // Value and Number.
            get { return _status; }
        }
        #endregion
    }
}
