/*
 * Backs each provider variable with a row on PanelDummyPanel. Initialization admits a variable
 * only under a CaoManagedProvController parent, and only when its name, ignoring case, is on the
 * panel's list. Attribute asks the panel for the matching row's 0 or 1 state through the
 * GetAttribute command.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using ORiN2.ManagedCaoProvBase;

namespace CaoProv.Dummy.ControlBoard
{
    /// <summary>
    /// 変数オブジェクトの処理
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class CaoManagedProvVariable : ORiN2.DummyBase.DummyProvVariableBase
    {
        /// <summary>
        /// オブジェクトの第二段階初期化処理を行う
        /// </summary>
        /// <param name="bstrName">要素名</param>
        /// <param name="bstrOption">オプション引数（現在は未サポート）</param>
        /// <param name="parent">親オブジェクト</param>
        protected override void FinalInitialize(string bstrName, string bstrOption, CaoManagedProvBase parent)
        {
            // 生成された変数が指定したパネルに書かれているかどうか確認
            if (parent is CaoManagedProvController)
            {
                // The list starts with any names the base class supplies, followed by the
                // Panel.ini sections.
                string[] vars = GetDevicePanel().GetVariableNames(parent, String.Empty);
                // Matching ignores case, so the name "DO1" matches a section called "do1".
                if (vars.Any(x => x.Equals(bstrName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    // Only an accepted name reaches base initialization.
                    base.FinalInitialize(bstrName, bstrOption, parent);
                    return;
                }
            }

            // The same exception, with no message, covers both a wrong parent type and an unknown
            // name.
            throw new System.ArgumentException();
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

        /// <summary>
        /// 変数の属性を返す
        /// </summary>
        public override int Attribute
        {
            // A name that came only from the base list, with no row on the panel, makes the
            // panel's Execute throw ArgumentException here. The int cast holds because the panel
            // returns VariableControl.Attribute.
            get
            {
                // The panel matches this variable's Name ignoring case, as FinalInitialize does.
                return (int)GetDevicePanel().Execute(PanelDummyPanel.GET_ATTRIBUTE, Name);
            }
        }

        /// <summary>
        /// ヘルプを返す
        /// </summary>
        public override string Help
        {
            get { return String.Empty; }
        }
        /// <summary>
        /// イベント検出させない
        /// </summary>
        public override int Microsecond
        {
            // Reading Microsecond throws NotImplementedException.
            get { throw new NotImplementedException("The method or operation is not implemented."); }
        }
    }
}
