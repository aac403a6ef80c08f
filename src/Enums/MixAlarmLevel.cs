namespace Zalvotia.Ics.Mix.Enums;

public enum MixAlarmLevel
{
    /// <summary>
    /// 合格
    /// </summary>
    HG = 0,

    /// <summary>
    /// 初级
    /// </summary>
    C = 1,

    /// <summary>
    /// 中级
    /// </summary>
    Z = 2,

    /// <summary>
    /// 高级
    /// </summary>
    G = 3
}
