using System.Text;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;

namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>The settings of one nogging row; Index counts the rows from 0.</summary>
    public class NoggingInfoVM : RuleParameterProviderExtendedBase
    {
        public NoggingInfoVM(string tag, string groupName, int index)
            : base(tag, groupName, StudType.NoggingStud)
        {
            Index = index;
        }

        public int Index { get; }

        /// <summary>The caption suffix of the row: none for the first, then " II", " III", " IV" ...</summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index <= 0)
            {
                return string.Empty;
            }

            int number = index + 1;
            int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            var roman = new StringBuilder(" ");
            for (int i = 0; i < values.Length; i++)
            {
                for (; number >= values[i]; number -= values[i])
                {
                    roman.Append(numerals[i]);
                }
            }

            return roman.ToString();
        }
    }
}
