using UnityEngine;

namespace SelleLix
{
    /// <summary>
    /// None comes first so it is the default value, 0.
    /// </summary>
    public enum Alignment
    {
        None,
        LeftTop,    // 左上
        RightTop,   // 右上
        LeftBot,    // 左下
        RightBot,   // 右下
        MiddleTop,  // 中上
        MiddleBot,  // 中下
    
    } 
}
