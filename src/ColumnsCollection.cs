using System;
using System.Collections;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A band's columns, in the order they were added.
    /// </summary>
    [Serializable]
    public class ColumnsCollection : ReadOnlyCollectionBase
    {
        private UltraGridBand band;

        internal ColumnsCollection( UltraGridBand band )
        {
            this.band = band;
        }

        public UltraGridColumn this[ int index ]
        {
            get { return (UltraGridColumn)this.InnerList[ index ]; }
        }

        /// <summary>
        /// Makes a new column of this band, appends it and returns it.
        /// </summary>
        public UltraGridColumn Add()
        {
            UltraGridColumn column = new UltraGridColumn( this.band );
            this.InnerList.Add( column );
            return column;
        }

        public int IndexOf( UltraGridColumn column )
        {
            return this.InnerList.IndexOf( column );
        }
    }
}
