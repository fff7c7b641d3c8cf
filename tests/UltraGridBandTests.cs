/*
 * Checks how UltraGridBand orders columns for visible position and tab order, and that a band
 * survives binary serialization. Each fact builds a fresh band with AddColumns, sets tab indexes,
 * positions or row-layout origins, and compares the band's result with an order traced by hand.
 */
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace Infragistics.Win.UltraWinGrid.Tests
{
    public class UltraGridBandTests
    {
        /// <summary>
        /// On a fresh band, column i gets Index i and visiblePositions[i], so the traces below can
        /// read indexes straight from array positions.
        /// </summary>
        private static UltraGridColumn[] AddColumns( UltraGridBand band, params int[] visiblePositions )
        {
            UltraGridColumn[] columns = new UltraGridColumn[ visiblePositions.Length ];
            for ( int i = 0; i < columns.Length; i++ )
            {
                columns[ i ] = band.Columns.Add();
                columns[ i ].Header.VisiblePosition = visiblePositions[ i ];
            }
            return columns;
        }

        [Fact]
        public void VisiblePositionComparerOrdersByPositionThenIndexWithNullFirst()
        {
            // Positions 2, 0, 2: c[1] comes first at 0, c[0] and c[2] tie at 2 and are split by
            // Index 0 before 2, and null is expected ahead of every column.
            UltraGridColumn[] c = AddColumns( new UltraGridBand(), 2, 0, 2 );
            ArrayList list = new ArrayList { c[ 2 ], null, c[ 0 ], c[ 1 ] };

            list.Sort( new UltraGridBand.ColumnVisiblePositionComparer() );

            Assert.Equal( new object[] { null, c[ 1 ], c[ 0 ], c[ 2 ] }, list.ToArray() );
        }

        [Fact]
        public void TabOrderPutsSetTabIndexesFirstThenVisiblePosition()
        {
            UltraGridBand band = new UltraGridBand();
            UltraGridColumn[] c = AddColumns( band, 3, 2, 0, 1 );
            c[ 1 ].TabIndex = 1;
            // A TabIndex of -5 is negative and so counts as unset, which leaves c[2] to be ordered
            // by visible position.
            c[ 2 ].TabIndex = -5;
            c[ 3 ].TabIndex = 0;

            // Trace: c[3] with tab 0, then c[1] with tab 1, then the unset ones by position, c[2]
            // at 0 before c[0] at 3.
            Assert.Equal( new[] { c[ 3 ], c[ 1 ], c[ 2 ], c[ 0 ] }, band.GetTabOrderedColumns() );
        }

        [Fact]
        public void TabOrderWithRowLayoutFollowsResolvedOrigins()
        {
            UltraGridBand band = new UltraGridBand();
            band.UseRowLayout = true;
            UltraGridColumn[] c = AddColumns( band, 3, 2, 1, 0, 4 );
            c[ 1 ].RowLayoutColumnInfo.OriginY = 1;
            c[ 1 ].RowLayoutColumnInfo.OriginX = 0;
            c[ 3 ].RowLayoutColumnInfo.OriginX = 1;
            c[ 4 ].RowLayoutColumnInfo.OriginY = 1;
            c[ 4 ].TabIndex = 0;

            // Resolved (X,Y) are c0 (0,0), c1 (0,1), c2 (2,0), c3 (1,0) and c4 (4,1); c4 leads by
            // its TabIndex, and the rest go by Y then X, so visible positions play no part.
            Assert.Equal( new[] { c[ 4 ], c[ 0 ], c[ 3 ], c[ 2 ], c[ 1 ] }, band.GetTabOrderedColumns() );
        }

        [Fact]
        public void BandSurvivesBinaryRoundTrip()
        {
            UltraGridBand band = new UltraGridBand();
            band.Key = "Orders";
            band.UseRowLayout = true;
            UltraGridColumn[] c = AddColumns( band, 1, 0 );
            c[ 0 ].TabIndex = 4;
            c[ 1 ].RowLayoutColumnInfo.OriginX = 2;
            c[ 1 ].RowLayoutColumnInfo.OriginY = 3;

            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize( stream, band );
            stream.Position = 0;
            UltraGridBand copy = (UltraGridBand)formatter.Deserialize( stream );

            Assert.Equal( "Orders", copy.Key );
            Assert.True( copy.UseRowLayout );
            Assert.Equal( 2, copy.Columns.Count );
            // The column's Band must be the deserialized band itself.
            Assert.Same( copy, copy.Columns[ 1 ].Band );
            Assert.Equal( 4, copy.Columns[ 0 ].TabIndex );
            Assert.Equal( 1, copy.Columns[ 0 ].Header.VisiblePosition );
            Assert.Equal( 2, copy.Columns[ 1 ].RowLayoutColumnInfo.OriginX );
            Assert.Equal( 3, copy.Columns[ 1 ].RowLayoutColumnInfo.OriginY );
        }
    }
}
