namespace TorraBex.Common.Filtering.Model
{
    /// <summary>
    /// How a parameter value is compared with the value of a rule.
    /// </summary>
    public enum FilterCondition
    {
    }
}
