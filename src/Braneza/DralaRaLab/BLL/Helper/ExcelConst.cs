namespace Braneza.DralaRaLab.BLL.Helper
{
 /// <summary>
 /// Same shape as ExcelColumn2 except value is numeric.
 /// </summary>
 public class ExcelColumn
 {
  public string id;
  public string member;

  public double value;

 }
 public class ExcelColumn2
 {
  public string id;
  public string member;

  public string value;

 }
 /// <summary>
 /// 整机-伺服模板
 /// </summary>
 public class ExcelServo
 {
  /// <summary>
  /// All fields are strings because the readers produce text. When filled from the JSON of a
  /// DataTable, Newtonsoft matches these names to the header text, so renaming a field stops that
  /// column from binding.
  /// </summary>
  public string 轴序;
  public string 索引;
  public string 子索引;
  public string 功能码;
  public string 定义;
  public string 值;
  public string 最小单位;
  public string 字节大小;
  public string 读写权限;
  public string 前一版本值;
  public string 是否删除;
  public string 写入下限;
  public string 写入上限;
  public string 用户是否可修改;
  public string 是否需要重启标志;
  public string 是否随版本升级;

 }
 public class ExcelRelationShipServo
 {
  public string 伺服参数文件名称;
  public string 软件机型;

 }

 /// <summary>
 /// Field names must match the sheet's header text to bind.
 /// </summary>
 public class ExcelRelationShipManual
 {
  /// <summary>
  /// 序号
  /// </summary>
  public string 序号;
  /// <summary>
  /// 软件机型
  /// </summary>
  public string 软件机型;
  /// <summary>
  /// 整机编码
  /// </summary>
  public string 整机编码;

  /// <summary>
  /// 系统名称
  /// </summary>
  public string 系统名称;
  /// <summary>
  /// 机器人名称
  /// </summary>
  public string 机器人名称;

 }

 public class ExcelRelationShipFull
 {
  /// <summary>
  /// 序号
  /// </summary>
  public string 序号;
  /// <summary>
  /// 软件机型
  /// </summary>
  public string 软件机型;
  /// <summary>
  /// 整机编码
  /// </summary>
  public string 整机编码;
  /// <summary>
  /// 机器人名称
  /// </summary>
  public string 机器人名称;
   /// <summary>
   /// 系统名称
   /// </summary>
  public string 系统名称;

  /// <summary>
  /// 生命周期
  /// </summary>
  public string 生命周期;

 }

 public class ExcelRelationShipPLM
 {
  /// <summary>
  /// 软件机型
  /// </summary>
  public string 软件机型;
  /// <summary>
  /// 整机编码
  /// </summary>
  public string 整机编码;

  /// <summary>
  /// 状态
  /// </summary>
  public string 状态;


  /// <summary>
  /// 机型名称
  /// </summary>
  public string 机型名称;
  /// <summary>
  /// 机型码
  /// </summary>
  public string 机型码;
  /// <summary>
  /// 机器人系统
  /// </summary>
  public string 机器人系统;
  /// <summary>
  /// 生成阶段
  /// </summary>
  public string 生成阶段;

 }

 /// <summary>
 /// 整机DB配置表 - 非联动机型
 /// </summary>
 public class UnOrderMatchDB
 {

  
  /// <summary>
  /// Field names must match the sheet's header text to bind. Values stay as text.
  /// </summary>
  public  string 整机编码;

  public  string 整机规格型号;
  public  string 电柜编码;
  public  string DB电阻J1;
  public  string DB电阻J2;
  public  string DB电阻J3;
  public  string DB电阻J4;
  public  string DB电阻J5;
  public  string DB电阻J6;

 }
}
