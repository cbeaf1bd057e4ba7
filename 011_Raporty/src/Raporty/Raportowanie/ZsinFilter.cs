/*
 * Holds the nullable integer error codes 1 to 1000, filled once in the constructor; ErrorCodes
 * returns that same list object.
 */
using System.Collections.Generic;

namespace Raporty.Raportowanie
{
    class ZsinFilter
    {
        private List<int?> errorCodes = new List<int?>();
        public List<int?> ErrorCodes => errorCodes;

        public ZsinFilter()
        {
            for(int i = 1; i <= 1000; i++)
            {
                errorCodes.Add(i);
            }
        }
    }
}
