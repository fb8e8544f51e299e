/*
 * Moves covariance data for a native library between unmanaged memory and managed collections. The
 * data is a sequence of square matrices. The struct holds a pointer plus the matrix count and
 * size, and the doubles are laid out by time step and then row by row within each matrix. The Get
 * methods copy out of an existing struct and leave its pointer alone. The Convert methods allocate
 * fresh CoTaskMem blocks, which the returned struct then points at. The native entry points
 * exchange such structs by reference together with flat signal and mean arrays.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    // 特征值分析封装
    public class Algo_Eigen
    {
        // C结构体定义
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CovarianceMatrices
        {
            /// <summary>
            /// Points to time_steps * squa_size * squa_size contiguous doubles, matrix after
            /// matrix.
            /// </summary>
            public IntPtr data;        // 指向协方差数据的指针
            public int time_steps;     // 时间步长数量
            public int squa_size;      // 每个方阵的尺寸
        }

        // 错误码枚举
        public enum ErrorCode
        {
            Success = 0,
            InvalidInput = -1,
            DimensionMismatch = -2,
            AllocationFailed = -3
        }

        // P/Invoke声明
        [DllImport("MaAlgo_E.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Shell_CalculateReferenceCondition(double[] current, double[] speed, int samples, int timeSteps, ref CovarianceMatrices covOut,double[] iMeanOut, double[] sMeanOut);

        [DllImport("MaAlgo_E.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void FreeCovarianceMatrix(ref CovarianceMatrices cov);

        /// <summary>
        /// The native side fills distances_out, so the caller must size it beforehand; nothing here
        /// checks that length.
        /// </summary>
        [DllImport("MaAlgo_E.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Shell_FaultDetection(double[] current_signal,double[] speed_signal,double threshold,double[] i_mean_ref,double[] s_mean_ref,ref CovarianceMatrices cov_ref,out  int health_indicator,double[] distances_out,out double avg_distance_out);


        /// <summary>
        /// CovarianceMatrices结构体中包含的协方差数据转换为List<List<List<double>>>结构
        /// </summary>
        /// <param name="cov"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public static List<List<List<double>>> GetCovarianceData(ref CovarianceMatrices cov)
        {
            // A zero squa_size passes this check and yields empty matrices. A negative time_steps
            // or squa_size fails later, when the buffer size goes negative and the array
            // allocation throws.
            if (cov.data == IntPtr.Zero || cov.time_steps == 0)
                throw new ArgumentException("Invalid covariance data");

            int ts = cov.time_steps;
            int ss = cov.squa_size;
            // Example: squa_size 3 gives 9 doubles per matrix, and 4 time steps give a 36-element
            // buffer.
            int matrixSize = ss * ss;
            double[] buffer = new double[ts * matrixSize];
            // A single bulk copy into managed memory means the loops below never read through the
            // pointer. The unmanaged block is not freed here.
            Marshal.Copy(cov.data, buffer, 0, buffer.Length);

            var result = new List<List<List<double>>>();
            for (int t = 0; t < ts; t++)
            {
                // Each matrix starts at t * matrixSize; with squa_size 3, matrix 2 begins at
                // element 18.
                int offset = t * matrixSize;
                var matrix = new List<List<double>>();

                for (int row = 0; row < ss; row++)
                {
                    var rowData = new List<double>();
                    for (int col = 0; col < ss; col++)
                    {
                        // Row-major indexing: row 1, column 2 of matrix 2 is at 18 + 1*3 + 2 = 23.
                        rowData.Add(buffer[offset + row * ss + col]);
                    }
                    matrix.Add(rowData);
                }
                result.Add(matrix);
            }
            return result;
        }

        public static double[,,] GetCovarianceData2(ref CovarianceMatrices cov)
        {
            if (cov.data == IntPtr.Zero || cov.time_steps == 0)
                throw new ArgumentException("Invalid covariance data");

            int ts = cov.time_steps;
            int ss = cov.squa_size;
            int matrixSize = ss * ss;
            double[] buffer = new double[ts * matrixSize];
            Marshal.Copy(cov.data, buffer, 0, buffer.Length);

            // Same layout and indexing as GetCovarianceData, but the result goes into a
            // rectangular array instead of nested lists.
            double[,,] result = new double[cov.time_steps, cov.squa_size, cov.squa_size];
            for (int t = 0; t < ts; t++)
            {
                int offset = t * matrixSize;
                for (int row = 0; row < ss; row++)
                {
                    for (int col = 0; col < ss; col++)
                    {
                        result[t,row,col] = buffer[offset + row * ss + col];
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List<List<List<double>>>结构转换为CovarianceMatrices结构
        /// </summary>
        public static CovarianceMatrices ConvertToCovarianceStruct(List<List<List<double>>> covarianceData)
        {
            // 参数验证
            if (covarianceData == null || covarianceData.Count == 0)
                throw new ArgumentException("Invalid covariance data");

            int timeSteps = covarianceData.Count;
            // The size is taken from the row count of the first matrix only. A row or matrix
            // shorter than this throws on access, and any extra entries are silently dropped.
            int squareSize = covarianceData[0].Count;

            int matrixSize = squareSize * squareSize;
            // Example: 2 matrices of size 4 give 32 doubles, so 256 bytes of CoTaskMem are
            // allocated.
            int totalElements = timeSteps * matrixSize;

            // 分配非托管内存
            IntPtr dataPtr = Marshal.AllocCoTaskMem(totalElements * sizeof(double));

            // 复制数据到连续内存块
            double[] flattenedData = new double[totalElements];
            // The data is flattened into a managed array first so one Marshal.Copy can move it
            // all.
            for (int t = 0; t < timeSteps; t++)
            {
                int timeOffset = t * matrixSize;
                var currentMatrix = covarianceData[t];

                // 二维遍历，直接按行填充
                for (int row = 0; row < squareSize; row++)
                {
                    for (int col = 0; col < squareSize; col++)
                    {
                        // The index formula matches the one GetCovarianceData reads with, so
                        // converting one way and back reproduces the same values.
                        flattenedData[timeOffset + row * squareSize + col] = (double)currentMatrix[row][col];
                    }
                }            
            }

            // 复制到非托管内存
            Marshal.Copy(flattenedData, 0, dataPtr, flattenedData.Length);

            // 返回结构体
            return new CovarianceMatrices
            {
                data = dataPtr,
                time_steps = timeSteps,
                squa_size = squareSize
            };
        }

        /// <summary>
        /// Unlike the list version, this one checks that the last two dimensions match, so every
        /// matrix is known to be square before allocation.
        /// </summary>
        public static CovarianceMatrices ConvertToCovarianceStruct2(double[,,] covarianceData)
        {
            // 参数验证
            if (covarianceData == null || covarianceData.GetLength(0) == 0 || covarianceData.GetLength(1) != covarianceData.GetLength(2))
                throw new ArgumentException("Invalid covariance data");

            int timeSteps = covarianceData.GetLength(0);
            int squareSize = covarianceData.GetLength(1);

            int matrixSize = squareSize * squareSize;
            int totalElements = timeSteps * matrixSize;

            // 分配非托管内存
            IntPtr dataPtr = Marshal.AllocCoTaskMem(totalElements * sizeof(double));

            // 复制数据到连续内存块
            double[] flattenedData = new double[totalElements];
            for (int t = 0; t < timeSteps; t++)
            {
                int timeOffset = t * matrixSize;

                // 二维遍历，直接按行填充
                for (int row = 0; row < squareSize; row++)
                {
                    for (int col = 0; col < squareSize; col++)
                    {
                        // The block this fills is referenced by the returned struct's data. The
                        // caller is responsible for releasing it with Marshal.FreeCoTaskMem once
                        // the native code is done with it.
                        flattenedData[timeOffset + row * squareSize + col] = (double)covarianceData[t,row,col];
                    }
                }
            }

            // 复制到非托管内存
            Marshal.Copy(flattenedData, 0, dataPtr, flattenedData.Length);

            // 返回结构体
            return new CovarianceMatrices
            {
                data = dataPtr,
                time_steps = timeSteps,
                squa_size = squareSize
            };
        }
    }
}
