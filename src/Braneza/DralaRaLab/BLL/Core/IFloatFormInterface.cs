namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// A page that can be shown in a floating form (parameter tree, controller status, module
    /// activation): refresh its nodes, focus one of them, bring it to the top.
    /// </summary>
    public interface IFloatFormInterface
    {
        void RefreshNodes();
        void FocusNode(uint nodeType);
        void BringToTop();
        uint CurFocusedNode { get; }
        void Close();
    }
}
