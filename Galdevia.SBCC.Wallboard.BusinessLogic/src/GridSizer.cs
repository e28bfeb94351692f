/*
 * Sizes grids for statistic cells, either as the smallest square that holds a given count or as
 * the extent of cells already placed by row and column.
 */
using System.Collections.Generic;
using System.Windows;

using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public static class GridSizer
    {

        #region public methods

        /// <summary>
        /// Counts up from 0 until n*n reaches the request: for 10 cells, 9 is too small and 16
        /// fits, so the result is 4. Zero or negative input gives 0.
        /// </summary>
        public static int GetSize(int requiredCellCount)
        {
            int cellRequired = 0;

            while (true)
            {
                int cellSize = cellRequired * cellRequired;
                if (requiredCellCount <= cellSize)
                {
                    break;
                }
                cellRequired++;
            }

            return cellRequired;
        }

        public static void GetRequiredSize(List<StatisticCell> cells, out Size size)
        {
            size = new Size();

            foreach (StatisticCell cell in cells)
            {
                if (cell.Row > size.Height)
                {
                    size.Height = cell.Row;
                }

                if (cell.Column > size.Width)
                {
                    size.Width = cell.Column;
                }
            }

            // Row and column are zero-based, so a highest row of 2 means a height of 3, and an
            // empty list yields 1 by 1.
            size.Width = size.Width + 1;
            size.Height = size.Height + 1;
        }

        #endregion

    }
}
