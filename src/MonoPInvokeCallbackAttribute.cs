using System;

/// <summary>
///<para>
/// Iosビルド時にDelegate.BeginInvokeのコールバックとしてやってくるC#メソッドを事前準備しておかないと、<br />
/// 「ExecutionEngineException: Attempting to call method ... for which no ahead of time (AOT) code was generated.」を送出する問題に対応する<br />
/// 暫定対応<br />
///   先頭に[MonoPInvokeCallback(typeof([監視クラス]))][MonoPInvokeCallback(typeof(Action))]を付けて対応する<br />
///</para>
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    /// <summary>
    /// The type argument is not stored; the attribute carries no data beyond its presence on a
    /// method.
    /// </summary>
    public MonoPInvokeCallbackAttribute(Type type) { }
}
