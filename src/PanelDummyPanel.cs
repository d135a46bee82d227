/*
 * Builds a panel of VariableControl rows from the sections of Panel.ini in the working directory.
 * It serves the provider's variable reads, writes and attribute queries from those rows. The
 * constructor adds each section whose row was built successfully to _variableList.
 * GetVariableNames, GetVariableValue and SetVariableValue check that list first, then scan
 * Controls for the row whose VariableName matches ignoring case. Names not on the list fall
 * through to the base class. When a row's button changes state, the panel fires a
 * CaoManagedProvMessage carrying the name and the 0 or 1 state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ORiN2.DummyBase;
using ORiN2.ManagedCaoProvBase;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace CaoProv.Dummy.ControlBoard
{
    /// <summary>
    /// ControlBoardを表現するプラグイン
    /// </summary>
    public partial class PanelDummyPanel : DummyDeviceBasePanel
    {
        /// <summary>
        /// Shared with CaoManagedProvVariable.Attribute, which sends this command with the variable
        /// name as data.
        /// </summary>
        internal const string GET_ATTRIBUTE = "GetAttribute";
        /// <summary>
        /// Names are added in ini order, and only after their row is on the panel, so every listed
        /// name has a matching row.
        /// </summary>
        List<string> _variableList = new List<string>(); // 変数名リスト
        /// <summary>
        /// ControlBoardを表現するプラグインの、新しいインスタンスを初期化します。
        /// </summary>
        public PanelDummyPanel()
        {
            // Sets the designer size first; the Height assignment after the loop then replaces the
            // height.
            InitializeComponent();
            // ControlBoard上にコントロールを描画
            string iniPath = Path.Combine(GetWorkingDirectory().FullName, "Panel.ini");
            InifileManager ini = new InifileManager(iniPath);
            // 指定したiniファイルのセクション一覧を取得
            string[] sections = ini.GetPrivateProfileSectionNames();
            // top is the y position of the next row, and each row starts at the previous row's
            // Bottom. If each row is 65 high as designed, three rows sit at 0, 65 and 130, and the
            // panel height becomes 195.
            int top = 0;
            foreach (var section in sections)
            {
                // Any exception in a section drops only that section: it gets no row and no list
                // entry, and top does not advance.
                try
                {
                    // Type defaults to "Text". This Enum.Parse overload is case-sensitive, so a
                    // Type written in a case that differs from the enum name throws and drops the
                    // section.
                    VariableControlType ctrlType = (VariableControlType)Enum.Parse(typeof(VariableControlType), ini.GetPrivateProfileString(section, "Type", "Text"));
                    string value = ini.GetPrivateProfileString(section, "InitialValue", "");
                    // Read as text; it is used only for Button rows below.
                    string attribute = ini.GetPrivateProfileString(section, "InitialAttribute", "");
                    string caption = ini.GetPrivateProfileString(section, "Caption", "");
                    // For an unknown name, Color.FromName returns a colour whose ARGB value is 0
                    // rather than throwing. A misspelled colour therefore does not drop the
                    // section.
                    Color onBackColor = Color.FromName(ini.GetPrivateProfileString(section, "OnBackColor", "Green"));
                    Color offBackColor = Color.FromName(ini.GetPrivateProfileString(section, "OffBackColor", "LightGray"));
                    Color onForeColor = Color.FromName(ini.GetPrivateProfileString(section, "OnForeColor", "White"));
                    Color offForeColor = Color.FromName(ini.GetPrivateProfileString(section, "OffForeColor", "Black"));

                    // The initializer assigns in order, so ControlType is set before
                    // VariableValue. This matters because the value setter writes to the textbox
                    // or to the button caption depending on the type already set.
                    VariableControl ctrl = new VariableControl() { ControlType = ctrlType, VariableName = section, VariableValue = value, Caption = caption, Top = top, OnBackColor = onBackColor, OnForeColor = onForeColor, OffBackColor = offBackColor, OffForeColor = offForeColor };
                    if (ctrlType == VariableControlType.Button)
                    {
                        int intAttribute;
                        bool chkValue = false;
                        // "2" or "-1" counts as checked and "0" as unchecked. An empty or
                        // non-numeric value leaves the button unchecked.
                        if (Int32.TryParse(attribute, out intAttribute) == true)
                        {
                            chkValue = (intAttribute == 0) ? false : true;
                        }
                        // Set before the panel's handler is attached, so initial states fire no
                        // messages. The row's inner handler still clears its stored value, so it
                        // then reports its value from the button caption.
                        ctrl.Checked = chkValue;
                    }
                    ctrl.CheckedChanged += new EventHandler(ctrl_CheckedChanged);
                    Controls.Add(ctrl);
                    // Read after Top is set, so Bottom is this row's top plus its height.
                    top = ctrl.Bottom;
                    _variableList.Add(section);
                }
                catch (Exception)
                {
                }
            }
            // With no usable sections, the panel height becomes 0.
            Height = top;
        }

        /// <summary>
        /// チェック状態を変更する。
        /// </summary>
        /// <param name="sender">イベント発生元の擬似I/Oコントロールオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        void ctrl_CheckedChanged(object sender, EventArgs e)
        {
            // sender is a VariableControl, because only those rows are subscribed to this handler.
            string name = ((VariableControl)sender).VariableName;
            int value = ((VariableControl)sender).Attribute;
            if (String.IsNullOrEmpty(name) == false)
            {
                // 対応する変数がある場合
                FireOnMessage(new CaoManagedProvMessage(name, value), 0);
            }
        }

        /// <summary>
        /// ツールチップに表示するテキストを取得します。
        /// </summary>
        /// <returns>ツールチップに表示するテキスト。</returns>
        public override string GetTitle()
        {
            return "CaoProv.Dummy.Panel";
        }
        /// <summary>
        /// ツールバーボタンの画像を取得します。
        /// </summary>
        /// <returns>ツールバーボタンの画像。</returns>
        public override Image GetIcon()
        {
            return IconImage.Panel;
        }
        /// <summary>
        /// ツールバーボタンに対応する フォームのアイコンを取得します。
        /// </summary>
        /// <returns>ツールバーボタンに対応する フォームのアイコン。</returns>
        public override System.Drawing.Icon GetFormIcon()
        {
            return IconImage.Panel1;
        }

        /// <summary>
        /// 変数の値を取得する。
        /// </summary>
        /// <param name="var">操作対象の変数オブジェクト</param>
        /// <returns>変数値</returns>
        public override object GetVariableValue(DummyProvVariableBase var)
        {
            // The list decides ownership: Panel.ini names are answered from their row, and every
            // other name goes to the base class.
            if (GetVariableNameList().Any(x => x.Equals(var.Name, StringComparison.InvariantCultureIgnoreCase)) == true)
            {
                // 変数テーブルに存在するなら、コントロールに表示された値を返す
                VariableControl ctrl;
                foreach (var item in this.Controls)
                {
                    if (item is VariableControl)
                    {
                        ctrl = (VariableControl)item;
                        if (ctrl.VariableName.Equals(var.Name, StringComparison.InvariantCultureIgnoreCase) == true)
                        {
                            // Returns the object last written through SetVariableValue, unless the
                            // row has been edited or toggled since. Otherwise it returns a double
                            // parsed from the textbox, the textbox text, or a button's caption.
                            return ctrl.VariableValue;
                        }
                    }
                }
                return null; // 本来ありえない
            }
            return base.GetVariableValue(var);
        }
        /// <summary>
        /// 変数の値を変更する。
        /// </summary>
        /// <param name="var">操作対象の変数オブジェクト</param>
        /// <param name="value">変数の値</param>
        public override void SetVariableValue(DummyProvVariableBase var, object value)
        {
            // The same ownership check as in GetVariableValue, so a write and a read of a name
            // reach the same place.
            if (GetVariableNameList().Any(x => x.Equals(var.Name, StringComparison.InvariantCultureIgnoreCase)) == true)
            {
                // 変数テーブルに存在するなら、コントロールに表示された値を変更
                VariableControl ctrl;
                foreach (var item in this.Controls)
                {
                    if (item is VariableControl)
                    {
                        ctrl = (VariableControl)item;
                        if (ctrl.VariableName.Equals(var.Name, StringComparison.InvariantCultureIgnoreCase) == true)
                        {
                            // On a button row this changes the caption, not the checked state, so
                            // no message is fired.
                            ctrl.VariableValue = value;
                            return;
                        }
                    }
                }
                throw new NotImplementedException(); // 本来ありえない
            }
            base.SetVariableValue(var, value);
        }
        /// <summary>
        /// このダミーパネルに対応する格納要素の下にぶら下がる変数名一覧を返す。
        /// </summary>
        /// <param name="caoObj">取得要求のあった格納要素</param>
        /// <param name="option">予約済み</param>
        /// <returns>変数名一覧</returns>
        public override string[] GetVariableNames(CaoManagedProvBase caoObj, string option)
        {
            // Only the controller has variables on this panel.
            if (caoObj is CaoManagedProvController)
            {
                // Built from a fresh array, so inserting the base names cannot alter
                // _variableList.
                List<string> list = new List<string>(GetVariableNameList());
                try
                {
                    // Controller直下に変数がある場合は先に作成しておく
                    String[] buff = base.GetVariableNames(caoObj, option);
                    // Base names go first. If the base throws, the panel names are returned alone,
                    // and a name present in both lists appears twice.
                    list.InsertRange(0, buff);
                }
                catch (Exception)
                {

                }
                return list.ToArray();
            }
            // Any other container, such as a robot, file or extension, gets NotSupportedException.
            throw new NotSupportedException();
        }
        /// <summary>
        /// このダミーパネルに対応する格納要素の変数名一覧を取得する
        /// </summary>
        /// <returns>変数名一覧</returns>
        private string[] GetVariableNameList()
        {
            // Returns a copy, so callers cannot change the stored list.
            return _variableList.ToArray();
        }
        /// <summary>
        /// ベンダー独自の処理の拡張メソッド オーバーライドして固有の処理を実装する。<br />
        /// ・GetAttribute変数の属性を返す。(引数variableName：string型 変数名、返し値：int型 属性)
        /// </summary>
        /// <param name="command">拡張処理を説明する文字列</param>
        /// <param name="data">拡張処理に対するパラメータ。 通常は null</param>
        /// <returns>関数結果。通常は null</returns>
        public override object Execute(string command, object data = null)
        {
            // The command name is matched exactly, including case; the variable name ignoring case,
            // as in GetVariableValue.
            if (command == GET_ATTRIBUTE)
            {
                // dataは変数名として解釈する
                string variableName = Convert.ToString(data);
                // Convert.ToString turns a null data argument into an empty string, which matches
                // no row and so leads to the ArgumentException below.
                VariableControl ctrl;
                foreach (var item in this.Controls)
                {
                    if (item is VariableControl)
                    {
                        ctrl = (VariableControl)item;
                        // 対象の変数を取得
                        if (ctrl.VariableName.Equals(variableName, StringComparison.InvariantCultureIgnoreCase) == true)
                        {
                            // 0 means unchecked and 1 means checked. Text rows give 0 unless their
                            // hidden button was checked.
                            return ctrl.Attribute;
                        }
                    }
                }
                // Unlike GetVariableValue, a name not found on the panel is not passed to the base
                // class here.
                throw new ArgumentException();
            }
            else
            {
                return base.Execute(command, data);
            }
        }

    }
}
