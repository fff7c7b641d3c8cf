using System;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The header of an UltraGridColumn.
    /// </summary>
    [Serializable]
    public class ColumnHeader
    {
        /// <summary>
        /// The column's place among the band's columns as they are shown.
        /// </summary>
        public int VisiblePosition { get; set; }
    }
}
