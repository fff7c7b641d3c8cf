using System;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Where a column is placed in its band's row layout.
    /// </summary>
    [Serializable]
    public class RowLayoutColumnInfo
    {
        private UltraGridColumn column;

        internal RowLayoutColumnInfo( UltraGridColumn column )
        {
            this.column = column;
            this.OriginX = -1;
            this.OriginY = -1;
        }

        /// <summary>
        /// The column's X origin in the layout; a negative value is unset.
        /// </summary>
        public int OriginX { get; set; }

        /// <summary>
        /// The column's Y origin in the layout; a negative value is unset.
        /// </summary>
        public int OriginY { get; set; }

        /// <summary>
        /// OriginX where it is set, else the column's Index.
        /// </summary>
        public int OriginXResolved
        {
            get { return this.OriginX >= 0 ? this.OriginX : this.column.Index; }
        }

        /// <summary>
        /// OriginY where it is set, else 0.
        /// </summary>
        public int OriginYResolved
        {
            get { return this.OriginY >= 0 ? this.OriginY : 0; }
        }
    }
}
