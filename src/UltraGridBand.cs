/*
 * Keeps a band's columns and its row-layout flag, and saves and restores the key, the columns and
 * that flag through ISerializable under the names "Key", "Columns" and "UseRowLayout".
 * GetTabOrderedColumns copies the columns and sorts the copy into a default order, either by
 * row-layout origin or by header visible position. It then sorts a second copy with
 * TabIndexComparer, which orders columns by explicit TabIndex and looks up positions in the first
 * list to break ties.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;

using System.Diagnostics;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
	/// The UltraGridBand class is used to represent the characteristics of a chapter or band in a <b>UltraGrid</b>. The Bands collection
	/// consists of one band
    /// for each level. When working in flat mode there
	/// will only be one band in the collection. 
	/// </summary>
	[Serializable]
	public partial class UltraGridBand : Infragistics.Shared.KeyedSubObjectBase, ISelectionStrategyProvider, ISerializable
    {

        /// <summary>
        /// Creates a band with no columns.
        /// </summary>
        public UltraGridBand()
        {
            // The new collection starts empty and is given this band as its owner.
            this.Columns = new ColumnsCollection( this );
        }

        /// <summary>
        /// Reads a band saved by GetObjectData.
        /// </summary>
        protected UltraGridBand( SerializationInfo info, StreamingContext context )
        {
            // These names must match the ones GetObjectData writes, or GetString, GetValue or
            // GetBoolean throws for the missing entry.
            this.Key = info.GetString( "Key" );
            this.Columns = (ColumnsCollection)info.GetValue( "Columns", typeof( ColumnsCollection ) );
            this.UseRowLayout = info.GetBoolean( "UseRowLayout" );
        }

        public ColumnsCollection Columns { get; private set; }

        /// <summary>
        /// When true, the columns are placed by their RowLayoutColumnInfo rather than by their headers' VisiblePosition.
        /// </summary>
        public bool UseRowLayout { get; set; }

        /// <summary>
        /// This is explicit, so it runs only through ISerializable; it writes exactly the three
        /// values that the protected constructor reads back.
        /// </summary>
        void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
        {
            info.AddValue( "Key", this.Key );
            info.AddValue( "Columns", this.Columns );
            info.AddValue( "UseRowLayout", this.UseRowLayout );
        }

        /// <summary>
        /// Returns the columns with a TabIndex first, in TabIndex order, then the rest by visible position, or by row-layout position when UseRowLayout is set.
        /// </summary>
        public UltraGridColumn[] GetTabOrderedColumns()
        {
            // Copying into a new ArrayList means the sort reorders only the copy's references and
            // leaves the Columns collection in its own order.
            ArrayList defaultOrderColumns = new ArrayList( this.Columns );

            if ( this.UseRowLayout )
                defaultOrderColumns.Sort( new LayoutColumnPositionComparer() );
            else
                defaultOrderColumns.Sort( new ColumnVisiblePositionComparer() );

            // A separate list is sorted here because TabIndexComparer calls IndexOf on
            // defaultOrderColumns during the sort; sorting that same list would move the positions
            // it is reading.
            ArrayList tabOrderedColumns = new ArrayList( defaultOrderColumns );
            tabOrderedColumns.Sort( new TabIndexComparer( defaultOrderColumns ) );

            return (UltraGridColumn[])tabOrderedColumns.ToArray( typeof( UltraGridColumn ) );
        }

    #region TabIndexComparer

    private class TabIndexComparer : IComparer
    {
        private System.Collections.ArrayList defaultOrderColumns;
        
        internal TabIndexComparer( System.Collections.ArrayList defaultOrderColumns )
        {
            this.defaultOrderColumns = defaultOrderColumns;
        }

        #region IComparer implementation

        /// <summary>
        /// A TabIndex of zero or more counts as set. Two set, different values compare numerically;
        /// a set value comes before an unset one. For example, TabIndex 2 sorts before -1. Equal
        /// values, or two negative ones, fall through to the default order.
        /// </summary>
        public int Compare(object x, object y)
        {
            UltraGridColumn column1 = (UltraGridColumn)x;
            UltraGridColumn column2 = (UltraGridColumn)y;

            Debug.Assert( null != column1 && null != column2, "Invalid colunms in TabIndexComparer" );

            int tabIndex1 = column1.TabIndex;
			int tabIndex2 =column2.TabIndex;

            if ( tabIndex1 != tabIndex2 )
            {
                if ( tabIndex1 >= 0 && tabIndex2 >= 0 )
                {
                    return tabIndex1.CompareTo(tabIndex2);
                }
                else if ( tabIndex1 >= 0 )
                    return -1;
                else if ( tabIndex2 >= 0 )
                    return 1;
            }

            // IndexOf is a linear search, so each tie costs a scan of the default list.
            tabIndex1 = defaultOrderColumns.IndexOf( column1 );
            tabIndex2 = defaultOrderColumns.IndexOf( column2 ) ;

            // A column missing from the default list gets int.MaxValue and sorts last; two missing
            // columns compare equal.
            if ( tabIndex1 < 0 )
                tabIndex1 = int.MaxValue;

            if ( tabIndex2 < 0 )
                tabIndex2 = int.MaxValue;

            return tabIndex1.CompareTo(tabIndex2);
        }

        #endregion
    }

    #endregion // TabIndexComparer

    #region LayoutColumnPositionComparer

    /// <summary>
    /// IComparer implementation for sorting Columns by
    /// their RowLayoutColumnInfo position
    /// </summary>
    private class LayoutColumnPositionComparer : IComparer
    {
        /// <summary>
        /// True compares Y first and then X, so columns run across each row; false compares X first
        /// and then Y, so they run down each column. The parameterless constructor, which
        /// GetTabOrderedColumns uses, picks true.
        /// </summary>
        private bool yWise = true;

        internal LayoutColumnPositionComparer( bool yWise )
        {
            this.yWise = yWise;
        }

        internal LayoutColumnPositionComparer():this(true)
        {
        }

        public int Compare(object o1, object o2)
        {
            UltraGridColumn column1 = (UltraGridColumn)o1;
            UltraGridColumn column2 = (UltraGridColumn)o2;
            int result;

            // Example: a column at (X=0, Y=1) and one at (X=2, Y=0) give the second first when
            // yWise is true, and the first first when it is false.
            if (yWise)
            {
                result = column1.RowLayoutColumnInfo.OriginYResolved
                    .CompareTo(column2.RowLayoutColumnInfo.OriginYResolved);

                if ( 0 != result )
                    return result;

                return column1.RowLayoutColumnInfo.OriginXResolved
                    .CompareTo(column2.RowLayoutColumnInfo.OriginXResolved);
            }

            result = column1.RowLayoutColumnInfo.OriginXResolved
                .CompareTo(column2.RowLayoutColumnInfo.OriginXResolved);

            if ( 0 != result )
                return result;

            return column1.RowLayoutColumnInfo.OriginYResolved
                .CompareTo(column2.RowLayoutColumnInfo.OriginYResolved);
        }
    }

    #endregion // LayoutColumnPositionComparer

        #region ColumnVisiblePositionComparer

        /// <summary>
        /// IComparer implementation for sorting Columns by
        /// their Header's VisiblePosition.
        /// </summary>
        public class ColumnVisiblePositionComparer : IComparer
        {
            #region IComparer Members

            int IComparer.Compare(object x, object y)
            {
                // Equal references return 0 before any cast, and a null sorts ahead of any column.
                if (x == y)
                    return 0;

                if (x == null)
                    return -1;

                if (y == null)
                    return 1;

                UltraGridColumn x_col = (UltraGridColumn)x;
                UltraGridColumn y_col = (UltraGridColumn)y;

                int visPos1 = x_col.Header.VisiblePosition;
                int visPos2 = y_col.Header.VisiblePosition;

                // Two headers with the same VisiblePosition, for example 3 and 3 at Index 5 and 1,
                // are ordered by Index, so the column at Index 1 comes first. This gives such ties
                // a definite order.
                if (visPos1 == visPos2)
                {
                    return x_col.Index.CompareTo(y_col.Index);
                }

                
                return visPos1.CompareTo(visPos2);
            }

            #endregion
        }

        #endregion // ColumnVisiblePositionComparer

    }
}
