/*
 * Keeps validation messages per property name in a dictionary that subclasses fill directly, and
 * exposes them through INotifyDataErrorInfo. HasErrors is true while any key exists, even one
 * whose list is empty. ClearErrors removes every key and raises ErrorsChanged once per removed
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TorraBex.Wpf.Extensions.Base;

namespace TorraBex.Wpf.Extensions.ValidationBase;

public class NotifyDataErrorInfoBase : BindableBase, INotifyDataErrorInfo
{
    /// <summary>
    /// 受信したエラーメッセージを検証対象名に対応付けて格納します
    /// </summary>
    protected readonly Dictionary<string, List<string>> Errors;

    /// <summary>
    /// エラーデータ格納ディクショナリを初期化します
    /// </summary>
    protected NotifyDataErrorInfoBase()
    {
        Errors = [];
    }

    /// <summary>
    /// エラーの有無を判定します
    /// </summary>
    public bool HasErrors => Errors.Any();

    /// <summary>
    /// エラーが発生した場合に通知されるイベント
    /// </summary>
    public event EventHandler<DataErrorsChangedEventArgs>? ErrorsChanged;

    /// <summary>
    /// エラーメッセージはディクショナリから受け渡す
    /// </summary>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    public System.Collections.IEnumerable GetErrors(string? propertyName)
    {
        // A null name or a name without an entry yields an empty sequence rather than null.
        if (propertyName is null || !Errors.ContainsKey(propertyName))
        {
            return Enumerable.Empty<string>();
        }

        // Returns the stored list itself, so later edits to it are visible to the caller.
        return Errors[propertyName];
    }

    /// <summary>
    /// エラー発生時、対象のプロパティ名の情報を渡す
    /// </summary>
    /// <param name="propertyName"></param>
    protected virtual void OnErrorsChanged(string propertyName)
    {
        ErrorsChanged?.Invoke(this, new(propertyName));
    }

    /// <summary>
    /// OK時にエラーをクリアするようの関数
    /// </summary>
    protected void ClearErrors()
    {
        // Keys are copied to a list first, because removing entries while enumerating the live
        // Keys collection would throw.
        foreach (string? key in Errors.Keys.ToList())
        {
            Errors.Remove(key);
            OnErrorsChanged(key);
        }
    }
}
