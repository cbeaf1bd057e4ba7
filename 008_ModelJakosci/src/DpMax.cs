/*
 * Stores one row of results per EGB_DzialkaEwidencyjna and exports the rows. DpMax cannot be
 * changed after construction: it keeps the caller's values and derives PowGeom and PowEwid only
 * when they are read. ZestawienieDpMax is a list of these rows, and its ToCSV writes them as
 * tab-separated text in list order, numbered from 1.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using System.Collections.Generic;
using System.IO;

namespace ModelJakosci
{
    public class DpMax
    {
        private EGB_DzialkaEwidencyjna egb_dzialkaEwidencyjna;
        private double powierzchniaGeometryczna;
        private double dP;
        private double dPMax;
        private bool jestZRD9;

        public DpMax(EGB_DzialkaEwidencyjna egb_dzialkaEwidencyjna, double powierzchniaGeometryczna, double dP, double dPMax, bool jestZRD9)
        {
            this.egb_dzialkaEwidencyjna = egb_dzialkaEwidencyjna;
            this.powierzchniaGeometryczna = powierzchniaGeometryczna;
            this.dP = dP;
            this.dPMax = dPMax;
            this.jestZRD9 = jestZRD9;
        }

        public EGB_DzialkaEwidencyjna Dzialka
        {
            get
            {
                return egb_dzialkaEwidencyjna;
            }
        }

        public double PowGeom
        {
            get
            {
                // Returns the stored powierzchniaGeometryczna divided by 10000, so a stored 25000
                // reads as 2.5; the field itself stays unscaled.
                return powierzchniaGeometryczna / 10000;
            }
        }

        public double PowEwid
        {
            get
            {
               // Read from the EGB_DzialkaEwidencyjna on each access; this throws if
               // PowierzchniaEwidencyjna is null or is not a MeasureType.
               return (double)((MeasureType)egb_dzialkaEwidencyjna.PowierzchniaEwidencyjna).Value.Value;
            }
        }

        public double DP
        {
            get
            {
                return dP;
            }
        }

        public double DPMax
        {
            get
            {
                return dPMax;
            }
        }

        public bool JestZRD9
        {
            get
            {
                return jestZRD9;
            }
        }
    }

    public class ZestawienieDpMax : List<DpMax>
    {
        public void ToCSV(string fileName)
        {
            // Creates or overwrites the file; the header's seven tab-separated columns match the
            // seven fields written per row.
            StreamWriter sw = new StreamWriter(fileName);
            string line = "LP\tDZIALKA\tPOWEWID\tPOWGEOM\tdP\tDPMAX\tZRD9";
            sw.WriteLine(line);
            int i = 1;
            foreach (DpMax item in this)
            {
                line = "";
                line += i++.ToString() + "\t";
                line += item.Dzialka.IdDzialki + "\t";
                // Numbers are formatted with the current culture's ToString, so the decimal
                // separator depends on the machine's locale.
                line += item.PowEwid.ToString() + "\t";
                line += item.PowGeom.ToString() + "\t";
                line += item.DP.ToString() + "\t";
                line += item.DPMax.ToString() + "\t";
                line += item.JestZRD9 ? "tak" : "nie";
                sw.WriteLine(line);
            }
            sw.Close();
        }
    }
}
