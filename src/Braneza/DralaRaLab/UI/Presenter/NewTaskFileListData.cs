/*
 * Builds a two-column table of project program files that can still be chosen as a new task's
 * entry program. It does this by removing "main.pro" and every existing task's entry file from the
 * project's file list, e.g. files {main.pro, a.pro, b.pro} with one task on a.pro leave only
 * b.pro.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class NewTaskFileListData : DataTable
    {
        /// <summary>
        /// Column header text, translated once when the type is first used.
        /// </summary>
        public new static string Name = DTOTools.GTR("名称");
        public const string Image = "Image";
        private readonly RcProject _rcProject;
        public NewTaskFileListData(RcProject rcProject)
        {
            _rcProject = rcProject;

            Columns.Add(Name, typeof(string)).ReadOnly = true;
            Columns.Add(Image, typeof(string));

            //获取已存在的文件名
            var unusedFiles = new List<string>(_rcProject.Data.ProgramFiles);

            //获取已存在任务对象的入口程序名或者默认程序名
            var existsEnterprogramFiles = new List<string> { "main.pro" };
            existsEnterprogramFiles.AddRange(_rcProject.Data.MultiTaskInfos.Select(taskInfo => taskInfo.EnterProgramFile));

            //取消那些已存在入口程序的文件
            foreach (var fileName in existsEnterprogramFiles)
            {
                // Remove drops only the first match, so a file listed twice in ProgramFiles would
                // still appear once.
                if (unusedFiles.Contains(fileName))
                    unusedFiles.Remove(fileName);
            }

            //显示在列表中
            foreach (var unusedFile in unusedFiles)
            {
                Rows.Add(new object[] { unusedFile, NewTaskPresenter.Image.File });
            }
        }
    }
}
