using System;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A column of an UltraGridBand.
    /// </summary>
    [Serializable]
    public class UltraGridColumn
    {
        internal UltraGridColumn( UltraGridBand band )
        {
            this.Band = band;
            this.TabIndex = -1;
            this.Header = new ColumnHeader();
            this.RowLayoutColumnInfo = new RowLayoutColumnInfo( this );
        }

        /// <summary>
        /// The band that holds this column.
        /// </summary>
        public UltraGridBand Band { get; private set; }

        /// <summary>
        /// The column's position in its band's Columns.
        /// </summary>
        public int Index
        {
            get { return this.Band.Columns.IndexOf( this ); }
        }

        /// <summary>
        /// The column's place in the tab order; a negative value is unset.
        /// </summary>
        public int TabIndex { get; set; }

        public ColumnHeader Header { get; private set; }

        public RowLayoutColumnInfo RowLayoutColumnInfo { get; private set; }
    }
}
