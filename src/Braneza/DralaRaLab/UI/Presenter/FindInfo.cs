/*
 * Declares IAdLabelView, a view with focus, read-only, editor-closing and row-selection calls, and
 * the FindMode flags, where BothSide equals 3.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
	public interface IAdLabelView : IView
	{
		void InitControls();
		void SetFocusNode(System.Guid id);
		bool ReadOnly
		{
			get;
			set;
		}
		void CloseEditors();
		void SelectRow(DralaRa.Business.Model.Project.LabelType labelType, int indexValue);
	}

	[System.Flags]
	public enum FindMode
	{
		Forward = 0x1,
		Backward = 0x2,
		BothSide = Forward | Backward //Forward和Backward按位或
	}
}
