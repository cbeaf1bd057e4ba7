/*
 * Holds part of MJ's shared state: a Manager reference and two public cache fields.
 */
using System.Collections.Generic;
using SytaVio;
using SytaVio.GML;

namespace ModelJakosci
{
    public partial class MJ
    {
        Manager manager;

        public FeatureCollection cacheDzialkiGrafikaPorownanie;
        public List<Blad> cacheBledyMJzsin2_1;
    }
}
