/*
 * Drives manual nine-point teaching: for each of nine points it records a robot joint position and
 * a vision coordinate into the shared vision parameter set and shows the points as pictures.
 * PictureFilePathList holds one image path per point: blue for the point being taught, green for a
 * saved point and black otherwise. OnLoad must fill the list first, because the other methods only
 * replace entries by index. GetCurPoints stores the current point and marks it saved or not, and
 * RefreshView then moves the selection to the next point, wrapping from 8 to 0.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ManualNinePointTeachPagePresenter : Presenter<IManualNinePointTeachPage>, IViewShowRefresh
    {
        public const int VisionPointCount = 9;
        public Controller Controller { get; set; }
        /// <summary>
        /// Starts empty; OnLoad adds the nine entries that RefreshPicture and RefreshView overwrite
        /// by index.
        /// </summary>
        private List<string> PictureFilePathList = new List<string>();
        public ManualNinePointTeachPagePresenter(IManualNinePointTeachPage view) : base(view)
        {
        }

        public void OnPageIn()
        {
            // A null sender selects point 0.
            OnPictureClick(null, null);
        }
        public void OnPictureClick(object sender, EventArgs e)
        {
            VisionParameter visionParameter = VisionCaliManager.Instance.GetVisionParameterObj();
            if (sender != null)
            {
                PictureEdit edit = (PictureEdit)sender;
                string name = edit.Name; //图片名称为pictureEdit编号
                // The point number is the last character of the control name, counted from one;
                // e.g. a name ending in 4 gives index 3. Only names ending in 1 to 9 fit the nine
                // points.
                int checkIndex = Convert.ToInt32(edit.Name.Substring(edit.Name.Length - 1, 1));//当前选中的将要示教的点
                View.CheckPointIndex = checkIndex - 1;
            }
            else
                View.CheckPointIndex = 0;
            // The view's selected index is set before the pictures and values are read from it.
            RefreshPicture(View.CheckPointIndex, visionParameter);
            View.RobotPosition = visionParameter.ListRobotPoint[View.CheckPointIndex];
            View.VisionCoord = visionParameter.ListVisionPoint[View.CheckPointIndex];
        }
        private void RefreshPicture(int CheckPointIndex, VisionParameter VisionParameter)
        {
            // Blue takes priority over the saved state, so the selected point shows blue even when
            // it was saved.
            for (int i = 0; i < VisionPointCount; i++)
            {
                if (i == CheckPointIndex)
                {
                    PictureFilePathList[i] = ImageHelper.VisionNinePointBlue;
                }
                else
                {
                    if (VisionParameter.ListIsSavePoint[i])
                    {
                        PictureFilePathList[i] = ImageHelper.VisionNinePointGreen;
                    }
                    else
                    {
                        PictureFilePathList[i] = ImageHelper.VisionNinePointBlack;
                    }
                }
            }
            View.PictureFilePathList = PictureFilePathList;
        }
        public void OnEditChangedEvent(object sender, EventArgs e)
        {
            CheckEdit editVisionEnable = sender as CheckEdit;
            View.CoordCamaraEnable = editVisionEnable.Checked;
        }
        public void OnGetPresentPointEvent(object sender, EventArgs e)
        {
            bool returnValue=  GetCurPoints();
        }
        /// <summary>
        /// 获取当前点
        /// </summary>
        private bool GetCurPoints()
        {
            // Becomes true only when the joint position is read and, if camera points are wanted,
            // GetCameraPoints returns 0. It is written to ListIsSavePoint for the selected index
            // in every case, so a failed attempt clears an earlier saved mark.
            bool returnValue = false;
            VisionParameter VisionParameter = VisionCaliManager.Instance.GetVisionParameterObj();
            if (View.CheckPointIndex > VisionPointCount || View.CheckPointIndex < 0)
            {
                returnValue = false;
            }
            else
            {
                // The manager's MPosition is passed by ref to GetCurJPos; when the call returns
                // true, its JointData is stored as the robot point for the selected index.
                M_JPos mjPosPresent = MPosition;
                if (MController.GetInstance().GetPosition().GetCurJPos(ref mjPosPresent))
                {
                    VisionParameter.ListRobotPoint[View.CheckPointIndex] = mjPosPresent.JointData;
                    // With IsSaveCameraPoint set, the camera point is fetched by the manager for
                    // this index and counts as saved on status 0; otherwise the coordinate entered
                    // in the view is stored as the vision point.
                    if (View.IsSaveCameraPoint)
                    {
                        int returnStatus = VisionCaliManager.Instance.GetCameraPoints(View.CheckPointIndex);
                        if (returnStatus == 0)
                        {
                            returnValue = true;
                        }
                        else
                        {
                            returnValue = false;
                        }
                    }
                    else
                    {
                        VisionParameter.ListVisionPoint[View.CheckPointIndex] = View.VisionCoord;
                        returnValue = true;
                    }
                }
                else
                {
                    returnValue = false;
                }
            }
            //将还回值写进去 对应编号中
            VisionParameter.ListIsSavePoint[View.CheckPointIndex] = returnValue;
            RefreshView(returnValue);
            return returnValue;
        }
        /// <summary>
        /// 刷新页面显示
        /// </summary>
        private void RefreshView(bool returnValue)
        {
            // On success the saved point turns green and the selection moves on; e.g. from index 8
            // it becomes 9, which resets it to 0, and that point turns blue with its stored values
            // shown.
            if (returnValue)
            {
                PictureFilePathList[View.CheckPointIndex] = ImageHelper.VisionNinePointGreen;//获取绿点

                View.CheckPointIndex = View.CheckPointIndex + 1;
                if (View.CheckPointIndex >= VisionPointCount)
                {
                    View.CheckPointIndex = 0;
                }

                PictureFilePathList[View.CheckPointIndex] = ImageHelper.VisionNinePointBlue;
                VisionParameter visionParameter = VisionCaliManager.Instance.GetVisionParameterObj();
                View.VisionCoord = visionParameter.ListVisionPoint[View.CheckPointIndex];
                View.RobotPosition = visionParameter.ListRobotPoint[View.CheckPointIndex];
            }
            else
            {
                // On failure the selection stays where it is and the shown robot position is
                // cleared.
                View.RobotPosition = null;
            }
            View.PictureFilePathList = PictureFilePathList;
        }
        public void OnLoad()
        {
            // Adds the nine entries with point 0 blue; RefreshPicture then recolours them from the
            // saved flags and the view's selected index.
            for (int i = 0; i < VisionPointCount; i++)
            {
                if (i == 0)
                    PictureFilePathList.Add(ImageHelper.VisionNinePointBlue);
                else
                    PictureFilePathList.Add(ImageHelper.VisionNinePointBlack);
            }
            VisionParameter visionParameter = VisionCaliManager.Instance.GetVisionParameterObj();
            RefreshPicture(View.CheckPointIndex, visionParameter);
            View.VisionCoord = visionParameter.ListVisionPoint[View.CheckPointIndex];
            View.RobotPosition= visionParameter.ListRobotPoint[View.CheckPointIndex];
        }
        #region
        /// <summary>
        /// Reads the manager's MPosition on every access; nothing is cached here.
        /// </summary>
        private M_JPos MPosition
        {
            get { return VisionCaliManager.Instance.MPosition; }
        }
        private M_AXIS_DBPARAM MAxisDbparam
        {
            get { return VisionCaliManager.Instance.MAxisDbparam; }
        }
        #endregion
        #region 事件处理
        public void OnViewLoad(object sender, EventArgs e)
        {
            IMainViewPresenterService viewShowRefreshService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            viewShowRefreshService.AddViewShowRefresh(this);
        }

        /// <summary>
        /// 界面销毁时
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            IMainViewPresenterService viewShowRefreshService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            viewShowRefreshService.RemoveViewShowRefresh(this);
        }
        #endregion
    }
}
