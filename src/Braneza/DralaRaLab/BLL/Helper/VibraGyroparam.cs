namespace Braneza.DralaRaLab.BLL.Helper
{
 using Newtonsoft.Json;
 using System.ComponentModel;

 /// <summary>
 /// 振动相关参数：包括了陀螺仪参数，FFT振动检测相关参数，及CVR和SLVS抑制相关参数。
 /// </summary>
 public class VibraGyroParam
 {
  /// <summary>
  /// 陀螺仪参数
  /// </summary>
  [Description("VibraTGyroPara")]
  public TGyroPara VibraTGyroPara = new TGyroPara();

  /// <summary>
  /// CVR参数
  /// </summary>
  [Description("VibraTCVRPara")]
  public TCVRPara VibraTCVRPara = new TCVRPara();

  /// <summary>
  /// SLVS参数
  /// </summary>
  [Description("自学习振动抑制")]
  public TSLVSPara VibraTSLVSPara = new TSLVSPara();

  /// <summary>
  /// FFT参数
  /// </summary>
  [Description("VibraTFFTPara")]
  public TFFTPara VibraTFFTPara = new TFFTPara();
 }


 /// <summary>
 /// 陀螺仪参数
 /// </summary>
 public class TGyroPara 
 {
  /// <summary>
  /// 加速度计标志
  /// </summary>
  [Description("加速度计标志")]
  public short calibraFlag;

  /// <summary>
  /// 采样点数
  /// </summary>
  [Description("采样点数")]
  public short Tn;

  /// <summary>
  /// 标定完成
  /// </summary>
  [Description("标定完成")]
  public short calibraFinish;

  /// <summary>
  /// 加速度计X方向偏置
  /// </summary>
  [Description("加速度计X方向偏置")]
  public short offset_ax;

  /// <summary>
  /// 加速度计Y方向偏置
  /// </summary>
  [Description("加速度计Y方向偏置")]
  public short offset_ay;

  /// <summary>
  /// 加速度计Z方向偏置
  /// </summary>
  [Description("加速度计Z方向偏置")]
  public short offset_az;

  /// <summary>
  /// 陀螺仪X方向偏置
  /// </summary>
  [Description("陀螺仪X方向偏置")]
  public short offset_wx;

  /// <summary>
  /// 陀螺仪Y方向偏置
  /// </summary>
  [Description("陀螺仪Y方向偏置")]
  public short offset_wy;

  /// <summary>
  /// 陀螺仪Z方向偏置
  /// </summary>
  [Description("陀螺仪Z方向偏置")]
  public short offset_wz;

  /// <summary>
  /// 陀螺仪温度偏置
  /// </summary>
  [Description("陀螺仪温度偏置")]
  public short offset_Temp;

  /// <summary>
  /// 陀螺仪滤波
  /// </summary>
  [Description("陀螺仪滤波")]
  public short gyroFlr;

  /// <summary>
  /// 加速度计滤波
  /// </summary>
  [Description("加速度计滤波")]
  public short accFlr;

  /// <summary>
  /// rotationAngle
  /// </summary>
  [Description("rotationAngle")]
  public double rotationAngle;

  /// <summary>
  /// installAngle
  /// </summary>
  [Description("installAngle")]
  public double installAngle;

  /// <summary>
  /// installLength
  /// </summary>
  [Description("installLength")]
  public double installLength;

  /// <summary>
  /// 陀螺仪安装的臂号
  /// </summary>
  [Description("陀螺仪安装的臂号")]
  public short installArmNo;

  /// <summary>
  /// 安装类型
  /// </summary>
  [Description("安装类型")]
  public short installType;

  /// <summary>
  /// 大臂振动标志
  /// </summary>
  [Description("大臂振动标志")]
  public short mainArmVibraFlag;

  /// <summary>
  /// lmtTemperMin
  /// </summary>
  [Description("lmtTemperMin")]
  public double lmtTemperMin;

  /// <summary>
  /// lmtTemperMax
  /// </summary>
  [Description("lmtTemperMax")]
  public double lmtTemperMax;

  /// <summary>
  /// threshold_dax
  /// </summary>
  [Description("threshold_dax")]
  public double threshold_dax;

  /// <summary>
  /// threshold_day
  /// </summary>
  [Description("threshold_day")]
  public double threshold_day;

  /// <summary>
  /// threshold_daz
  /// </summary>
  [Description("threshold_daz")]
  public double threshold_daz;

  /// <summary>
  /// threshold_dwx
  /// </summary>
  [Description("threshold_dwx")]
  public double threshold_dwx;

  /// <summary>
  /// threshold_dwy
  /// </summary>
  [Description("threshold_dwy")]
  public double threshold_dwy;

  /// <summary>
  /// threshold_dwz
  /// </summary>
  [Description("threshold_dwz")]
  public double threshold_dwz;

  /// <summary>
  /// threshold_dT
  /// </summary>
  [Description("threshold_dT")]
  public double threshold_dT;
 }

 /// <summary>
 /// CVR参数
 /// </summary>
 public class TCVRPara 
 {
  /// <summary>
  /// 振动抑制模式
  /// </summary>
  [Description("振动抑制模式")]
  [JsonProperty("CloseLoopVRMode")]
  public short CVRMode;

  /// <summary>
  /// 陀螺仪报警等级
  /// </summary>
  [Description("陀螺仪报警等级")]
  public short ErrMode;

  /// <summary>
  /// VECoff
  /// </summary>
  [Description("VECoff")]
  public double[] VECoff;

  /// <summary>
  /// ffTrqFlr
  /// </summary>
  [Description("ffTrqFlr")]
  public double[] ffTrqFlr;

  /// <summary>
  /// 残余振动阈值A
  /// </summary>
  [Description("残余振动阈值A")]
  public double residualLevelA;

  /// <summary>
  /// 残余振动阈值B
  /// </summary>
  [Description("残余振动阈值B")]
  public double residualLevelB;

  /// <summary>
  /// dyKa
  /// </summary>
  [Description("dyKa")]
  public double dyKa;

  /// <summary>
  /// dyKb
  /// </summary>
  [Description("dyKb")]
  public double dyKb;

  /// <summary>
  /// 耦合轴系数
  /// </summary>
  [Description("耦合轴系数")]
  public double coupAxisCoff;

  /// <summary>
  /// reserved
  /// </summary>
  [Description("reserved")]
  public double reserved;
 }

 /// <summary>
 /// SLVS参数
 /// </summary>
 public class TSLVSPara 
 {
  /// <summary>
  /// SLVSEnable
  /// </summary>
  [Description("SLVSEnable")]
  public short SLVSEnable;

  /// <summary>
  /// axisToModalMapping
  /// </summary>
  [Description("axisToModalMapping")]
  public short[] axisToModalMapping;
  /// <summary>
  /// cartToModalMapping
  /// </summary>
  [Description("cartToModalMapping")]
  public short[] cartToModalMapping;
  /// <summary>
  /// axisVibAmpDemd
  /// </summary>
  [Description("axisVibAmpDemd")]
  public double[] axisVibAmpDemd;
  /// <summary>
  /// cartVibAmpDemd
  /// </summary>
  [Description("cartVibAmpDemd")]
  public double[] cartVibAmpDemd;
  /// <summary>
  /// distVibAmpDemd
  /// </summary>
  [Description("distVibAmpDemd")]
  public double distVibAmpDemd;

  /// <summary>
  /// poseVibAmpDemd
  /// </summary>
  [Description("poseVibAmpDemd")]
  public double poseVibAmpDemd;

  /// <summary>
  /// modalParaJ2AngInterval
  /// </summary>
  [Description("modalParaJ2AngInterval")]
  public double modalParaJ2AngInterval;

  /// <summary>
  /// modalParaJ3AngInterval
  /// </summary>
  [Description("modalParaJ3AngInterval")]
  public double modalParaJ3AngInterval;

  /// <summary>
  /// modalParaMassInterval
  /// </summary>
  [Description("modalParaMassInterval")]
  public double modalParaMassInterval;

  /// <summary>
  /// modalParaInertiaInterval
  /// </summary>
  [Description("modalParaInertiaInterval")]
  public double modalParaInertiaInterval;

  /// <summary>
  /// reserved1
  /// </summary>
  [Description("reserved1")]
  public double reserved1;

  /// <summary>
  /// reserved2
  /// </summary>
  [Description("reserved2")]
  public double reserved2;
 }

 /// <summary>
 /// FFT参数
 /// </summary>
 public class TFFTPara 
 {
  /// <summary>
  /// fftFlag
  /// </summary>
  [Description("fftFlag")]
  public short fftFlag;

  /// <summary>
  /// fftFinish
  /// </summary>
  [Description("fftFinish")]
  public short fftFinish;

  /// <summary>
  /// Tn
  /// </summary>
  [Description("Tn")]
  public short Tn;

  /// <summary>
  /// DelayTime
  /// </summary>
  [Description("DelayTime")]
  public short DelayTime;

  /// <summary>
  /// SmpInterval
  /// </summary>
  [Description("SmpInterval")]
  public short SmpInterval;

  /// <summary>
  /// SmpDataNum
  /// </summary>
  [Description("SmpDataNum")]
  public short SmpDataNum;

  /// <summary>
  /// sigType
  /// </summary>
  [Description("sigType")]
  public short[] sigType;

  /// <summary>
  /// axisFFTActiveMode
  /// </summary>
  [Description("axisFFTActiveMode")]
  public short axisFFTActiveMode;

  /// <summary>
  /// dyncCalcEnableFlag
  /// </summary>
  [Description("dyncCalcEnableFlag")]
  public short dyncCalcEnableFlag;

  /// <summary>
  /// Fs
  /// </summary>
  [Description("Fs")]
  public double Fs;

  /// <summary>
  /// minFd
  /// </summary>
  [Description("minFd")]
  public double minFd;

  /// <summary>
  /// maxFd
  /// </summary>
  [Description("maxFd")]
  public double maxFd;

  /// <summary>
  /// calibTime
  /// </summary>
  [Description("calibTime")]
  public double[] calibTime;

  /// <summary>
  /// smallVibLevelRad
  /// </summary>
  [Description("smallVibLevelRad")]
  public double[] smallVibLevelRad;

  /// <summary>
  /// smallVibLevelPer
  /// </summary>
  [Description("smallVibLevelPer")]
  public double[] smallVibLevelPer;

  /// <summary>
  /// smallVibLevelMtr
  /// </summary>
  [Description("smallVibLevelMtr")]
  public double[] smallVibLevelMtr;

  /// <summary>
  /// vibLevelRatio
  /// </summary>
  [Description("vibLevelRatio")]
  public double[] vibLevelRatio;

  /// <summary>
  /// reserved1
  /// </summary>
  [Description("reserved1")]
  public double reserved1;

  /// <summary>
  /// reserved2
  /// </summary>
  [Description("reserved2")]
  public double reserved2;
 }

}
