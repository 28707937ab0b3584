// Stand-in for DevExpress.Utils: the option values and the display format that the grid columns use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DevExpress.Utils
{
    /// <summary>
    /// A yes/no option that can also be left to the control's own default.
    /// </summary>
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    /// <summary>
    /// The kind of value a FormatInfo formats; Numeric columns are right-aligned.
    /// </summary>
    public enum FormatType
    {
        None,
        Numeric,
        DateTime
    }

    /// <summary>
    /// Turns a cell value into the text that a column shows and exports.
    /// </summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        /// <summary>
        /// A .NET format pattern such as "##0.000", "t" or "HH\:mm", or a composite pattern
        /// such as "{0:F2} bar".
        /// </summary>
        public string FormatString { get; set; } = string.Empty;

        /// <summary>
        /// With an empty FormatString the value's own text in the current culture is used; a
        /// pattern that does not fit the value falls back to that text too.
        /// </summary>
        internal string Format(object spezValue)
        {
            if (spezValue == null || spezValue is DBNull)
            {
                return string.Empty;
            }
            if (!string.IsNullOrEmpty(FormatString))
            {
                try
                {
                    if (FormatString.Contains("{"))
                    {
                        return string.Format(CultureInfo.CurrentCulture, FormatString, spezValue);
                    }
                    if (spezValue is IFormattable formattable)
                    {
                        return formattable.ToString(FormatString, CultureInfo.CurrentCulture);
                    }
                }
                catch (FormatException)
                {
                }
            }
            return Convert.ToString(spezValue, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// The columns of a grid view or tree list: Add and AddRange tie each column to its owner
    /// through the action given.
    /// </summary>
    public class OwnedColumnList<T> : List<T>
    {
        private readonly Action<T> attach;

        internal OwnedColumnList(Action<T> spezAttach)
        {
            attach = spezAttach;
        }

        public new void Add(T spezColumn)
        {
            base.Add(spezColumn);
            attach(spezColumn);
        }

        public new void AddRange(IEnumerable<T> spezColumns)
        {
            foreach (T column in spezColumns)
            {
                Add(column);
            }
        }

        /// <summary>
        /// The visible columns ordered by their visible index, those without one (below 0) last;
        /// the sort is stable, so equal indexes keep their place in the list.
        /// </summary>
        internal List<T> InDisplayOrder(Func<T, bool> spezVisible, Func<T, int> spezVisibleIndex)
        {
            return this.Where(spezVisible).OrderBy(column => spezVisibleIndex(column) < 0 ? int.MaxValue : spezVisibleIndex(column)).ToList();
        }
    }
}
