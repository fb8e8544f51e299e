/*
 * Static helpers that find an open document by its full file name through the tabbed view
 * presenter service, fetched from ServiceLocator, and pass editor commands to it: save, undo and
 * redo, clipboard, find and replace, comment, format and the current-point query. In GetDocument a
 * blank name means the current document, and a name that is not open as a tab gives null. Most
 * commands turn a null document into false rather than throwing. Program-only commands also need
 * the document to be an IProgramDocument. Close and rename go straight to the service and log any
 * exception.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class DocumentManager
    {
        public static bool IsModified(string fullFileName)
        {
            // Unlike GetDocument, a blank name here does not fall back to the current document; it
            // just reports unmodified.
            if (string.IsNullOrWhiteSpace(fullFileName)) return false;

            IDocument doc = GetDocument(fullFileName);

            if (doc == null) return false;

            return doc.Modified;
        }

        public static void CloseEditor(string fullFileName)
        {
            // A blank name does nothing, and so does a name that is not open; the current document
            // is never closed by this path.
            if (string.IsNullOrWhiteSpace(fullFileName))
                return;

            IDocument document = GetDocument(fullFileName);
            if (document == null)
                return;

            document.CloseEditors();
        }

        public static bool SaveDocument(string fullFileName)
        {
            // A blank name saves the current document through DocumentSave, and that saves only
            // when the current document is a program document.
            if (string.IsNullOrWhiteSpace(fullFileName))
            {
                return DocumentSave("");
            }

            try
            {
                ITabbedControlViewPresenterService service = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                // With no tabbed view service registered, nothing is saved and the caller gets
                // false.
                if (service == null)
                {
                    return false;
                }

                // The companion ".pts" file of a ".pro" program is saved first, so its points are
                // on disk with the program. Only the trailing ".pro" extension is swapped, never
                // the rest of the path.
                string ptsFileName = fullFileName.EndsWith(".pro", System.StringComparison.Ordinal)
                    ? fullFileName.Substring(0, fullFileName.Length - 4) + ".pts"
                    : fullFileName;
                // Each file is saved only when it is open as a tab and its presenter is an
                // IDocument. A file that is not open is skipped without affecting the result.
                if (service.HasName(ptsFileName))
                {
                    IDocument doc = service.GetPresenterOf(ptsFileName) as IDocument;

                    if (doc != null)
                    {
                        doc.Save();
                    }
                }

                if (service.HasName(fullFileName))
                {
                    IDocument doc = service.GetPresenterOf(fullFileName) as IDocument;

                    if (doc != null)
                    {
                        doc.Save();
                    }
                }

                // True means no exception was thrown, not that any document was actually saved.
                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception from the service or from Save is logged with a translated message
                // and the exception detail, and the save reports false.
                Logger.LogTranslatedError("文件保存失败");
                Logger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// The empty default resolves to the current document. The bool is whatever the document's
        /// own Backward returns, or false when nothing resolves.
        /// </summary>
        public static bool DocumentBackward(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);

            if (doc == null)
            {
                return false;
            }

            return doc.Backward();
        }

        public static bool DocumentForward(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);

            if (doc == null)
            {
                return false;
            }

            return doc.Forward();
        }

        /// <summary>
        /// DocumentCopy and the commands through DocumentFind follow one pattern: resolve the
        /// document, return false if there is none, otherwise return the document's own result.
        /// </summary>
        public static bool DocumentCopy(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);

            if (doc == null)
            {
                return false;
            }

            return doc.Copy();
        }

        /// <summary>
        /// 对文件执行剪切操作
        /// </summary>
        public static bool DocumentCut(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);

            if (doc == null)
            {
                return false;
            }

            return doc.Cut();
        }

        /// <summary>
        /// 对文件执行粘贴操作
        /// </summary>
        public static bool DocumentPaste(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);

            if (doc == null)
            {
                return false;
            }

            return doc.Paste();
        }

        /// <summary>
        /// 对文件执行重做操作
        /// </summary>
        public static bool DocumentRedo(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);

            if (doc == null)
            {
                return false;
            }

            return doc.Redo();
        }

        public static bool DocumentUndo(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);

            if (doc == null)
            {
                return false;
            }

            return doc.Undo();
        }

        public static bool DocumentReplace(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);

            if (doc == null)
            {
                return false;
            }

            return doc.Replace();
        }

        public static bool DocumentFind(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);

            if (doc == null)
            {
                return false;
            }

            return doc.Find();
        }

        /// <summary>
        /// 注释当前程序文件 
        /// </summary>
        public static bool DocumentComment(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);
            // The as-cast turns both "no document" and "not a program document" into null, so one
            // false covers both cases.
            IProgramDocument programDoc = doc as IProgramDocument;
            if (programDoc == null)
            {
                return false;
            }

            return programDoc.Comment();
        }

        /// <summary>
        /// 取消注释当前程序文件 
        /// </summary>
        public static bool DocumentUnComment(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);
            IProgramDocument programDoc = doc as IProgramDocument;
            if (programDoc == null)
            {
                return false;
            }

            return programDoc.UnComment();
        }

        /// <summary>
        /// 格式化文档
        /// </summary>
        public static bool DocumentFormat(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);
            IProgramDocument programDoc = doc as IProgramDocument;
            if (programDoc == null)
            {
                return false;
            }

            // Format returns nothing, so true here only means a program document was found.
            programDoc.Format();

            return true;
        }

        /// <summary>
        /// 获取文档
        /// </summary>
        /// <param name="fullFileName"></param>
        /// <returns></returns>
        public static IDocument GetDocument(string fullFileName)
        {
            ITabbedControlViewPresenterService service =
                ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            // The current document is cast with as, so a presenter that is not an IDocument, or no
            // active tab, gives null.
            if (string.IsNullOrWhiteSpace(fullFileName))
            {
                return service.GetCurrentDocument() as IDocument;
            }

            // HasName is checked first so that GetPresenterOf is asked only for names that are
            // open; unknown names give null.
            if (service.HasName(fullFileName))
            {
                return service.GetPresenterOf(fullFileName) as IDocument;
            }

            return null;
        }

        /// <summary>
        /// 关闭文档
        /// </summary>
        public static void CloseDocument(string fullFileName)
        {
            try
            {
                ITabbedControlViewPresenterService service =
                    ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                // Exceptions are logged and swallowed, so the caller cannot tell whether the close
                // succeeded.
                service.CloseDocument(fullFileName);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static void RenameDocument(Rename rename)
        {
            try
            {
                ITabbedControlViewPresenterService service =
                    ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                service.RenameDocument(rename);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                // Unlike CloseDocument, the exception is rethrown after logging with its stack
                // kept, so callers must handle rename failures.
                throw;
            }
        }

        /// <summary>
        /// 执行保存当前活动的文件操作
        /// </summary>
        public static bool DocumentSave(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);
            IProgramDocument programDoc = doc as IProgramDocument;
            if (programDoc == null)
            {
                return false;
            }

            ((IDocument)programDoc).Save();

            return true;
        }

        /// <summary>
        /// 获取当前光标所处轨迹指令
        /// </summary>
        public static bool DocumentGetCurPoint(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);
            IProgramDocument programDoc = doc as IProgramDocument;
            if (programDoc == null)
            {
                return false;
            }

            // The result comes from the program document, and false also covers no document or one
            // that is not a program.
            return programDoc.GetCurPoint();
        }

        /// <summary>
        /// 当前光标是否可获取姿态
        /// </summary>
        public static bool DocumentIsCanGetCurPoint(string fullFileName = "")
        {
            IDocument doc = GetDocument(fullFileName);
            IProgramDocument programDoc = doc as IProgramDocument;
            if (programDoc == null)
            {
                return false;
            }

            return programDoc.IsCanGetCurPoint();
        }
    }
}
