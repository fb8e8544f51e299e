/*
 * A modal form collects one line of input, validated as a string or a number, plus an optional
 * program kind picked from three radio buttons. The constructor sets a regex mask on the editor,
 * selects string input with Range {0,0} and precision 4, and checks the first radio. OK and Enter
 * both run CheckValid, and only on success set IsResultValid and close. Cancel empties the text
 * and closes with IsResultValid still false. InputValueKind and Range are read only when
 * validating, so callers may change them after construction.
 */
using Braneza.DralaRaLab.BLL.Core;
using System;

namespace Braneza.DralaRaLab.UI.View
{
	public partial class StringInputView : DevExpress.XtraEditors.XtraForm, IStringInputToolDlg
	{
		/// <summary>
		/// The limit counts bytes in the system default encoding, not characters, so multibyte text
		/// reaches it with fewer characters.
		/// </summary>
		private const int MaxStringLenEnglishOnly = 256;

		public StringInputView(string caption = "", string editMask = "", string text = "",bool isShowRadioBtn=false)
		{
			InitializeComponent();
			this.Text = caption;
			this.IsResultValid = false;
			this.SetEditorMask(editMask);
			this.InputValueKind = InputValueKind.String;
			// Range holds inclusive {min, max}; left at {0,0}, a numeric entry other than 0 is
			// rejected.
			this.Range = new double[2] { 0, 0 };
			this.Precision = 4;
			this.EditContent = text;
			RadioBtnShow = isShowRadioBtn;
			inoRadioFunc.Checked = true;

		}

		#region 公共属性
		public bool IsResultValid { get; private set; }

		public string EditMask
		{
			set
			{
				if (string.IsNullOrWhiteSpace(value))
					this.ClearEditorMask();
				else
					this.SetEditorMask(value);
			}
		}

		public string EditContent
		{
			get
			{
				return this.textEdit.Text;
			}
			set
			{
				this.textEdit.Text = value;
			}
		}

		public double[] Range { get; set; }

		public int Precision { get; set; }

		public InputValueKind InputValueKind { get; set; }

		public enum ValueKind
		{
			String = 0,
			Float = 1,
			Integer = 2
		}
		public sealed override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}
		public bool RadioBtnShow
		{
			set
			{
				inoRadioFunc.Visible = value;
				inoRadioStart.Visible = value;
				inoRadioInterrupt.Visible = value;
			}
		}
		/// <summary>
		/// If no radio is checked, 0 is returned, the same value as the first radio.
		/// </summary>
		public int ProgramType
		{
			get
			{
				if (inoRadioFunc.Checked)
				{
					return 0;
				}
				else if (inoRadioStart.Checked)
				{
					return 1;
				}
				else if (inoRadioInterrupt.Checked)
				{
					return 2;
				}
				else
				{
					return 0;
				}
			}
		}
		#endregion

		public string Msg
		{
			get
			{
				return this.labelMsg.Text;
			}
			private set
			{
				this.labelMsg.Text = value;
			}
		}

		private void SetEditorMask(string editMask)
		{
			// With no mask given, the default pattern accepts a letter followed by letters, digits
			// or underscores.
			string mask = string.IsNullOrWhiteSpace(editMask) ? "[A-Za-z]([A-Za-z0-9_]?)+" : editMask;
			this.textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.textEdit.Properties.Mask.EditMask = mask;
		}

		private void ClearEditorMask()
		{
			this.textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.textEdit.Properties.Mask.EditMask = "";
		}

		private void btn_Ok_Click(object sender, EventArgs e)
		{
			if (!CheckValid())
				return;
			this.IsResultValid = true;
			this.Close();
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			this.EditContent = "";
			this.Close();
		}

		private void textEdit_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyValue == (int)System.Windows.Forms.Keys.Enter)
			{
				if (!CheckValid())
					return;
				this.IsResultValid = true;
				this.Close();
			}
		}

		private bool CheckValid()
		{
			try
			{
				if (this.InputValueKind == InputValueKind.String)
				{
					byte[] bytes = System.Text.Encoding.Default.GetBytes(this.EditContent);
					if (bytes.Length > MaxStringLenEnglishOnly)
					{
						this.Msg = UITools.GTR("输入的字符长度最长为{0}字节").Replace("{0}", MaxStringLenEnglishOnly.ToString());
						return false;
					}

					return true;
				}

				// A parse failure here lands in the catch: non-numeric text is rejected, while empty
				// text passes as before (the callers skip an empty result).
				double value = Convert.ToDouble(this.EditContent);
				// For non-Float kinds the message shows the bound cast to int: with Range {1.5,
				// 10}, entering 1.2 is rejected but the message names 1.
				if (value < this.Range[0])
				{
					Msg = this.InputValueKind == InputValueKind.Float
						? UITools.GTR("请输入大于或等于{0}的数").Replace("{0}", Range[0].ToString())
						: UITools.GTR("请输入大于或等于{0}的数").Replace("{0}", ((int)Range[0]).ToString());
					return false;
				}
				else if (value > this.Range[1])
				{
					Msg = this.InputValueKind == InputValueKind.Float
						? UITools.GTR("请输入小于或等于{0}的数").Replace("{0}", Range[1].ToString())
						: UITools.GTR("请输入小于或等于{0}的数").Replace("{0}", ((int)Range[1]).ToString());
					return false;
				}
			}
			catch (Exception)
			{
				// No Msg is set on this path, so the label keeps whatever message it showed
				// before.
				return string.IsNullOrWhiteSpace(this.EditContent);
			}

			return true;
		}
	}
}
