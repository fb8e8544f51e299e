namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// A document shown in the tabbed view (program editor, parameter pages, monitors ...): the
    /// edit commands of the main menu go to the active document through this interface.
    /// </summary>
    public interface IDocument
    {
        /// <summary>获取或设置Document名称</summary>
        string Name { get; set; }
        /// <summary>获取或设置Document标题</summary>
        string Text { get; set; }
        /// <summary>获取或设置文档是否是只读的</summary>
        bool ReadOnly { get; set; }
        /// <summary>文档是否已修改</summary>
        bool Modified { get; }

        bool Close();
        bool Rename(string newName);
        bool Copy();
        bool CopyAll();
        bool Cut();
        bool Paste();
        bool Save();
        bool Undo();
        bool Redo();
        bool Find();
        bool Replace();
        bool Forward();
        bool Backward();
        /// <summary>关闭前询问，返回false则不关闭</summary>
        bool AboutToClose();
        void SetValue(object objHeader, object objContent);
        void CloseEditors();
    }
}
