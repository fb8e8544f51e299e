/*
 * Describes guide steps, and for the picture variant assigns images to steps by position.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 指引步骤信息
    /// </summary>
    public class StepInfo
    {
        public int StepIndex { get; set; }
        public string Name { get; set; }
        public string Information { get; set; }
    }

    /// <summary>
    /// 指引步骤信息-含图片
    /// </summary>
    public class PictureStepInfo:StepInfo
    {
        public Image Image { get; set; }

        public static void RefreshStepImage(List<PictureStepInfo> steps, List<Image> images)
        {
            if ((images == null) || (steps == null)) return;

            for (int i = 0; (i < steps.Count) && (i < images.Count); i++)
            {
                steps[i].Image = images[i];
            }

            // When steps outnumber images, the remaining steps reuse the last image: 5 steps and 2
            // images give images 0, 1, 1, 1, 1. Null inputs or an empty image list leave the steps
            // unchanged.
            if (images.Count >= steps.Count) return;
            if (images.Count < 1) return;
            int last = images.Count - 1;
            for (int i = images.Count; i < steps.Count; i++)
            {
                steps[i].Image = images[last];
            }
        }
    } 
}
