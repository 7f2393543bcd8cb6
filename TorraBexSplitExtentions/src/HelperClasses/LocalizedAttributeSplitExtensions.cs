/*
 * Describes a member with text built on each read from a key, a default value, a prefix and a
 * postfix.
 */
using System.ComponentModel;

namespace TorraBex.SplitExtentions.HelperClasses
{
  public class LocalizedAttributeSplitExtensions : DescriptionAttribute
  {
    private readonly string _defaultValue;
    private readonly string _postfix;
    private readonly string _prefix;

    public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue, string prefix,
      string postfix) : base(displayNameKey)
    {
      _defaultValue = defaultValue;
      _prefix = prefix;
      _postfix = postfix;
    }

    /// <summary>
    /// Passes empty strings for prefix and postfix, so the description is just the looked-up text.
    /// </summary>
    public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue)
      : this(displayNameKey, defaultValue, "", "")
    {
    }

    public override string Description
    {
      // DescriptionValue holds the key given to the base constructor, and it is looked up together
      // with the default value.
      get => _prefix + Ac.Mui.Localization.GetString(DescriptionValue, _defaultValue) + _postfix;
    }
  }
}
