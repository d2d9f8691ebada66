using UnityEngine;

/// <summary>
/// Hit effects shown where an attack lands; Effect picks its pictures by this id.
/// </summary>
public class EffectId
{
    public enum ID : int
    {
        /// <summary>
        /// No effect.
        /// </summary>
        ZERO,

        SLASH,      //斬撃
        STING,      //突き
        PUNCH,      //打撃
        SHOCKWAVE,  //衝撃波
        STUN,       //気絶
        POISON,     //毒

        NUM,
    };
}
