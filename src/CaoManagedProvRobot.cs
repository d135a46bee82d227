/*
 * Supplies the robot type that the controller's CreateRobot returns. FinalInitialize throws
 * NotImplementedException. So does every motion, hand, speed, program and query member, so each
 * robot operation reaches the caller as that exception without touching the panel. The disposal
 * hooks do nothing. CreateVariable returns CaoManagedProvVariable, which refuses any parent other
 * than the controller.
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
    /// ロボットオブジェクトの処理
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class CaoManagedProvRobot : CaoManagedProvRobotBase
    {
        #region CaoObjectBase メンバ

        /// <summary>
        /// オブジェクトの第二段階初期化処理を行う
        /// </summary>
        /// <param name="bstrName">要素名</param>
        /// <param name="bstrOption">オプション引数（現在は未サポート）</param>
        /// <param name="parent">親オブジェクト</param>
        protected override void FinalInitialize(string bstrName, string bstrOption, CaoManagedProvBase parent)
        {
            // Throws before using the name, option or parent, so no robot object keeps any state.
            throw new NotImplementedException("The method or operation is not implemented.");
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

        #region ICaoBaseRobotクラスメソッド

        /// <summary>
        /// ロボットの加減速時間を設定する
        /// </summary>
        /// <param name="lAxis">ロボットの軸番号（-1：すべての軸 0～格納された最大値の軸）</param>
        /// <param name="fAccel">加速時間を秒で設定する</param>
        /// <param name="fDecel">減速時間を秒で設定する</param>
        public override void Accelerate(int lAxis, float fAccel, float fDecel)
        {
            // lAxis is not checked, so -1 for all axes gets the same exception as a single axis
            // number. The times are never read.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// ロボットの属性を返す
        /// </summary>
        public override int Attribute
        {
            // Attribute throws rather than returning 0 as the controller's does.
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }
        /// <summary>
        /// ロボットコントローラに格納されているロボットプログラム(タスク)を変更する
        /// </summary>
        /// <param name="bstrName">ロボットプログラム名（タスク名）</param>
        public override void Change(string bstrName)
        {
            // The program name is not looked up; the call throws at once.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// ハンド（ツール）を掴む
        /// </summary>
        /// <param name="bstrOption">オプション引数：なし</param>
        public override void Chuck(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// 指定ロボットの指定軸を動かす
        /// </summary>
        /// <param name="lNo">ロボットの関節No</param>
        /// <param name="fMov">動かす距離</param>
        /// <param name="bstrOpt">オプション引数：なし</param>
        public override void Drive(int lNo, float fMov, string bstrOpt)
        {
            // Neither the joint number nor the distance is range-checked before the throw.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// ベンダー独自の拡張コマンド。 コマンド名が存在しない場合にも例外を発生する。
        /// </summary>
        /// <param name="bstrCommand">実行するコマンド名</param>
        /// <param name="vntParam">オプション引数。未使用の場合は null</param>
        /// <returns>戻り値（詳細はプロバイダのヘルプを参照）</returns>
        public override object Execute(string bstrCommand, object vntParam)
        {
            // Every command string, whether recognised or not, produces NotImplementedException
            // and not an error specific to the command.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// ロボットを原点（ホーム）位置へ移動する
        /// </summary>
        public override void GoHome()
        {
            // GoHome takes no arguments and throws as soon as it is called.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// ロボットコントローラのプログラムの実行を停止する（スイッチオフ相当）
        /// </summary>
        /// <param name="bstrOption">オプション引数：なし</param>
        public override void Halt(string bstrOption)
        {
            // Halt, Hold and Unhold all throw, so a motion cannot be stopped or resumed through
            // this object.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// ヘルプを返す
        /// </summary>
        public override string Help
        {
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }
        /// <summary>
        /// ハンド（ツール）の動作を停止する
        /// </summary>
        /// <param name="bstrOption">オプション引数：なし</param>
        public override void Hold(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// ロボットのIDを返す／設定する
        /// </summary>
        public override object ID
        {
            // Reading the ID throws.
            get { throw new NotImplementedException("The method or operation is not implemented."); }
            // Writing the ID throws too, so no ID value is kept.
            set { throw new NotImplementedException("The method or operation is not implemented."); }
        }
        /// <summary>
        /// ロボットを移動する
        /// </summary>
        /// <param name="lComp">移動量の補間の方式</param>
        /// <param name="vntPose">移動量</param>
        /// <param name="bstrOpt">オプション引数：なし</param>
        public override void Move(int lComp, object vntPose, string bstrOpt)
        {
            // vntPose is not inspected, so its shape does not matter, and every lComp value
            // throws.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// ロボットを現在位置を中心に指定された回転軸を中心に回転する
        /// </summary>
        /// <param name="vntRotSuf">回転軸</param>
        /// <param name="fDeg">度単位の回転量</param>
        /// <param name="vntPivot">回転基準</param>
        /// <param name="bstrOpt">オプション引数：なし</param>
        public override void Rotate(object vntRotSuf, float fDeg, object vntPivot, string bstrOpt)
        {
            // The rotation axis, the angle and the pivot are all ignored before the throw.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// ロボットの動作速度をパーセント単位で設定する
        /// </summary>
        /// <param name="lAxis">ロボットの軸番号（-1：すべての軸 0～格納された最大値の軸）</param>
        /// <param name="fSpeed">動作速度をパーセント単位で設定する</param>
        public override void Speed(int lAxis, float fSpeed)
        {
            // A speed of 0, 100 or any out-of-range percentage gets the same exception.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// ハンド（ツール）を放す
        /// </summary>
        /// <param name="bstrOption">オプション引数：なし</param>
        public override void Unchuck(string bstrOption)
        {
            // Unchuck, like Chuck, throws whatever option string is passed.
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// 停止された回転動作や移動動作を再開する
        /// </summary>
        /// <param name="bstrOption">オプション引数：なし</param>
        public override void Unhold(string bstrOption)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// ロボットが所有する変数名一覧を返す
        /// </summary>
        /// <param name="bstrOption">オプション引数。未使用の場合はnull</param>
        /// <returns>変数名一覧</returns>
        public override object get_VariableNames(string bstrOption)
        {
            // Listing the robot's variables throws, even though CreateVariable below can produce
            // one.
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        #endregion

        #region コンテナオブジェクトメソッドのデフォルト実装（オーバーライドしない限り例外を発生する）

        protected override CaoManagedProvVariableBase CreateVariable()
        {
            // A variable created here has a robot parent, which
            // CaoManagedProvVariable.FinalInitialize rejects with ArgumentException.
            return new CaoManagedProvVariable();
        }

        #endregion
    }
}
