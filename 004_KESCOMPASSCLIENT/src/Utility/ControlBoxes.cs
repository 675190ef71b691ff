/*
 * Window caption button flags; each value is a distinct bit, so they combine with bitwise OR, and
 * None sets no bit.
 */
using System;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// ボタン情報を所持する列挙型
    /// </summary>
    [Flags]
    public enum ControlBoxes
    {
        None = 0x00,

        /// <summary>最大化ボタンを有効にする</summary>
        Maximize = 0x01,

        /// <summary>最小化ボタンを有効にする</summary>
        Minimize = 0x02,

        /// <summary>操作ボタンをすべて有効にする</summary>
        Control = 0x04
    }
}
