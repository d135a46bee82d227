/*
 * Shows one variable as a row with a caption, a name and either a text box or a toggle button,
 * keeping the value, type and on and off colours in its own fields. A value written through
 * VariableValue is kept as the given object until the user edits the text or toggles the button.
 * After that, reads are rebuilt from the visible control. Toggling recolours the button and raises
 * CheckedChanged for the owning panel. Colour updates are passed to the UI thread when made from
 * another thread.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CaoProv.Dummy.ControlBoard
{
    /// <summary>
    /// 変数（汎用IO）を表現するコントロール
    /// </summary>
    public partial class VariableControl : UserControl
    {
        string _caption = String.Empty;
        string _variableName = String.Empty;
        /// <summary>
        /// The last object written. Null means reads come from the visible control.
        /// </summary>
        object _value;
        VariableControlType _controlType;
        /// <summary>
        /// These defaults are the same colours PanelDummyPanel uses when a Panel.ini key is
        /// missing.
        /// </summary>
        Color _onBackColor = Color.Green;
        Color _onForeColor = Color.White;
        Color _offBackColor = Color.LightGray;
        Color _offForeColor = Color.Black;

        /// <summary>
        /// 変数（汎用IO）を表現するコントロールの新しいインスタンスを初期化します。
        /// </summary>
        public VariableControl()
        {
            InitializeComponent();
            // Starts as Text, so the textbox shows and the button stays hidden until a caller
            // picks Button.
            ControlType = VariableControlType.Text;
            // Applies the off colours, since the button starts unchecked.
            UpdateCheckboxColor();
        }

        /// <summary>
        /// 著者が <see cref="CheckedChanged"/> イベントを発生させる方法を提供します。
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/></param>
        protected virtual void OnCheckedChanged(EventArgs e)
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// 表示文字列を取得・設定します。
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                // The label shows the caption with a full-width colon appended, while _caption
                // keeps the bare text.
                lblCaption.Text = value + "：";
            }
        }

        /// <summary>
        /// 変数名を取得・設定します。
        /// </summary>
        public string VariableName
        {
            get { return _variableName; }
            set
            {
                _variableName = value;
                lblVariableName.Text = value + "：";
            }
        }

        /// <summary>
        /// 変数の値を取得・設定します。
        /// </summary>
        public object VariableValue
        {
            get
            {
                if (_value != null)
                {
                    return _value;
                }
                // Button rows return the caption text unparsed. For text rows, "12.5" returns the
                // double 12.5, parsed with the current culture, and "abc" returns the string.
                if (ControlType == VariableControlType.Button)
                {
                    return chkOnOff.Text;
                }
                double d;
                if(Double.TryParse(txtValue.Text, out d))
                {
                    return d;
                }
                return txtValue.Text;
            }
            set
            {
                if (ControlType == VariableControlType.Button)
                {
                    // Convert.ToString(null) gives an empty string, while _value still becomes
                    // null, so the next read falls back to the control.
                    chkOnOff.Text = Convert.ToString(value);
                }
                else
                {
                    txtValue.Text = Convert.ToString(value);
                }
                // Assigning the textbox Text raises TextChanged, which clears _value. Storing
                // _value after that assignment is what keeps the written object.
                _value = value;
            }
        }

        /// <summary>
        /// コントロールタイプを取得・設定します。
        /// </summary>
        public VariableControlType ControlType
        {
            get
            {
                // The type is kept in its own field, as txtValue.Visible is false while the
                // window is hidden.
                return _controlType;
            }
            set
            {
                _controlType = value;
                // Only Text shows the textbox; every other type shows the button.
                bool visibleValue = (value == VariableControlType.Text);
                chkOnOff.Visible = !visibleValue;
                txtValue.Visible = visibleValue;
            }
        }

        /// <summary>
        /// チェック状態を取得・設定します。
        /// </summary>
        public bool Checked
        {
            get { return chkOnOff.Checked; }
            // Setting a different value runs the inner handler, which clears _value and raises
            // this control's CheckedChanged.
            set { chkOnOff.Checked = value; }
        }

        /// <summary>
        ///  操作属性を取得します。
        /// </summary>
        public int Attribute
        {
            get
            {
                // Derived from the button alone, so Text rows also report 0 or 1.
                if(chkOnOff.Checked == false)
                {
                    return 0;
                }
                return 1;
            }
        }

        /// <summary>
        /// 「ON」時の文字の背景色を取得・設定します。
        /// </summary>
        public Color OnBackColor
        {
            get { return _onBackColor; }
            set
            {
                _onBackColor = value;
                // Each colour setter repaints at once, so the button shows the new colour for its
                // current state.
                UpdateCheckboxColor();
            }
        }

        /// <summary>
        /// 「ON」時の文字の前景色を取得・設定します。
        /// </summary>
        public Color OnForeColor
        {
            get { return _onForeColor; }
            set
            {
                _onForeColor = value;
                UpdateCheckboxColor();
            }
        }

        /// <summary>
        /// 「OFF」時の文字の背景色を取得・設定します。
        /// </summary>
        public Color OffBackColor
        {
            get { return _offBackColor; }
            set
            {
                _offBackColor = value;
                UpdateCheckboxColor();
            }
        }

        /// <summary>
        /// 「OFF」時の文字の前景色を取得・設定します。
        /// </summary>
        public Color OffForeColor
        {
            get { return _offForeColor; }
            set
            {
                _offForeColor = value;
                UpdateCheckboxColor();
            }
        }

        /// <summary>
        /// チェック状態が変更される時に発生します。 
        /// </summary>
        /// <remarks>
        /// 値自体の変更に伴って <strong>CheckedChanged</strong> イベントは
        /// 発生しません。
        /// </remarks>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// チェック状態の変更時の処理。
        /// </summary>
        /// <param name="sender">イベント発生元の擬似I/Oコントロールオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void chkOnOff_CheckedChanged(object sender, EventArgs e)
        {
            // After a toggle, VariableValue reads the button caption instead of a stale stored
            // object.
            _value = null;
            UpdateCheckboxColor();

            OnCheckedChanged(e);
        }

        private void UpdateCheckboxColor()
        {
            // InvokeRequired is false while no window handle exists, so during construction the
            // update runs directly. Invoke blocks until the UI thread has applied it.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateCheckboxColorImpl));
                return;
            }

            UpdateCheckboxColorImpl();
        }

        private void UpdateCheckboxColorImpl()
        {
            chkOnOff.ForeColor = chkOnOff.Checked ? _onForeColor : _offForeColor;
            chkOnOff.BackColor = chkOnOff.Checked ? _onBackColor : _offBackColor;
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            // Any edit drops the stored object, including the one the VariableValue setter causes;
            // the setter stores the object again right after.
            _value = null;
        }

    }
}
