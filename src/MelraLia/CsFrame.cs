using System;

namespace MelraLia
{
    /// <summary>
    /// 坐标系计算：位姿(x, y, z, a, b, c；角度为度，按Z-Y-X顺序旋转：a绕Z、b绕Y、c绕X)与4x4齐次矩阵互换，
    /// 三点法求坐标系
    /// </summary>
    internal static class CsFrame
    {
        private const double Deg = Math.PI / 180.0;

        public static double[,] FromPose(double[] p)
        {
            double ca = Math.Cos(p[3] * Deg), sa = Math.Sin(p[3] * Deg);
            double cb = Math.Cos(p[4] * Deg), sb = Math.Sin(p[4] * Deg);
            double cc = Math.Cos(p[5] * Deg), sc = Math.Sin(p[5] * Deg);
            return new double[4, 4]
            {
                { ca * cb, ca * sb * sc - sa * cc, ca * sb * cc + sa * sc, p[0] },
                { sa * cb, sa * sb * sc + ca * cc, sa * sb * cc - ca * sc, p[1] },
                { -sb, cb * sc, cb * cc, p[2] },
                { 0, 0, 0, 1 },
            };
        }

        public static double[] ToPose(double[,] m)
        {
            var p = new double[M_Constants.CARTESIAN_DOF];
            p[0] = m[0, 3];
            p[1] = m[1, 3];
            p[2] = m[2, 3];
            p[4] = Math.Atan2(-m[2, 0], Math.Sqrt(m[0, 0] * m[0, 0] + m[1, 0] * m[1, 0])) / Deg;
            p[3] = Math.Atan2(m[1, 0], m[0, 0]) / Deg;
            p[5] = Math.Atan2(m[2, 1], m[2, 2]) / Deg;
            return p;
        }

        public static double[,] Multiply(double[,] a, double[,] b)
        {
            var r = new double[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i, j] += a[i, k] * b[k, j];
            return r;
        }

        /// <summary>刚体变换的逆(旋转转置，平移反向)</summary>
        public static double[,] Inverse(double[,] m)
        {
            var r = new double[4, 4];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                    r[i, j] = m[j, i];
                r[i, 3] = -(m[0, i] * m[0, 3] + m[1, i] * m[1, 3] + m[2, i] * m[2, 3]);
            }
            r[3, 3] = 1;
            return r;
        }

        /// <summary>
        /// 三点法：第1点为原点，第2点在X轴正方向上，第3点在XY平面的Y正侧；三点重合或共线时失败
        /// </summary>
        public static bool FromThreePoints(M_RobPos[] points, out double[,] frame)
        {
            frame = null;
            double[] o = points[0].RPosData, px = points[1].RPosData, pxy = points[2].RPosData;
            double[] x = Normalize(new[] { px[0] - o[0], px[1] - o[1], px[2] - o[2] });
            double[] v = { pxy[0] - o[0], pxy[1] - o[1], pxy[2] - o[2] };
            if (x == null)
                return false;
            double[] z = Normalize(Cross(x, v));
            if (z == null)
                return false;
            double[] y = Cross(z, x);
            frame = new double[4, 4]
            {
                { x[0], y[0], z[0], o[0] },
                { x[1], y[1], z[1], o[1] },
                { x[2], y[2], z[2], o[2] },
                { 0, 0, 0, 1 },
            };
            return true;
        }

        private static double[] Cross(double[] a, double[] b)
        {
            return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
        }

        private static double[] Normalize(double[] v)
        {
            double n = Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
            if (n < 1e-6)
                return null;
            return new[] { v[0] / n, v[1] / n, v[2] / n };
        }
    }

    /// <summary>
    /// 标定点在控制器中的保存(标定方法与各点位置)，以及标定数据的修改权限
    /// </summary>
    internal static class CsCalibPointsStore
    {
        public static bool Save(string key, M_CsCalibPoints points)
        {
            var data = new double[points.Points.Length][];
            for (int i = 0; i < data.Length; i++)
                data[i] = (double[])points.Points[i].RPosData.Clone();
            return DataSerManage.Store(key, points.MethodType, data) == 0;
        }

        public static void Load(string key, M_CsCalibPoints points)
        {
            int method = points.MethodType;
            double[][] data = null;
            DataSerManage.Load(key, 0, ref method);
            DataSerManage.Load(key, 1, ref data);
            points.MethodType = method;
            for (int i = 0; data != null && i < data.Length && i < points.Points.Length; i++)
                Array.Copy(data[i], points.Points[i].RPosData, Math.Min(data[i].Length, points.Points[i].RPosData.Length));
        }

        /// <summary>连接中且控制权在本软件时可修改</summary>
        public static bool CanModify()
        {
            MController controller = MController.GetInstance();
            return controller.GetConnection().GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED
                && controller.GetControlAuthority() == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
        }
    }
}
