using System;
using System.ComponentModel;

namespace PetCareInterface.Enum;

/// <summary>
/// 除虫状态
/// </summary>
public enum DewormingStatusEnum {
    /// <summary>
    /// 未知
    /// </summary>
    [Description("未知")]
    UnKnown,

    /// <summary>
    /// 未驱虫
    /// </summary>
    [Description("未驱虫")]
    NotDewormed,

    /// <summary>
    /// 已驱虫
    /// </summary>
    [Description("已驱虫")]
    Dewormed
}
