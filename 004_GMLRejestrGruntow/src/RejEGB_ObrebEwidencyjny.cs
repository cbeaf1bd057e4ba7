/*
 * Wraps one EGB_ObrebEwidencyjny record so that its number, identifier, own name, parent unit and
 * boundary points can be shown as read-only strings. Every getter reads the wrapped
 * eGB_ObrebEwidencyjny field; the explicit conversion turns a null record into null. ToString
 * combines the own name with the identifier after its first dot, and CompareTo orders instances by
 * NrObrebu.
 */
using SytaVio.EGiB.DanePrzedmiotowe;
using System.Collections.Generic;
using System.Linq;
using SytaVio.GML.Geometry;
using System;
using System.ComponentModel;
using ExControls;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// Implementacja klasy RejEGB_ObrebEwidencyjny dedykowanej dla obrębu ewidencyjnego.
    /// </summary>
    [DisplayName("Obręb ewidencyjny")]
    [Category("Dane przedmiotowe")]
    public class RejEGB_ObrebEwidencyjny : RejFeatureMember, IGeom
    {
        /// <summary>
        /// Atrybut przechowujący dane obrębu ewidencyjnego
        /// </summary>
        public EGB_ObrebEwidencyjny eGB_ObrebEwidencyjny;

        #region Atrybuty

        /// <summary>
        /// Exposes the wrapped record as the base FeatureMember type; it is hidden from property
        /// browsing.
        /// </summary>
        [Browsable(false)]
        public override SytaVio.GML.FeatureMember FeatureMember
        {
            get
            {
                return eGB_ObrebEwidencyjny;
            }
        }

        /// <summary>
        /// Identyfikator obiektu - dedykowany do etykiet
        /// </summary>
        [Browsable(false)]
        public string Label
        {
            // Returns the same text as NazwaWlasna; it is marked Browsable(false) so it stays out
            // of the displayed attributes.
            get
            {
                return NazwaWlasna;
            }
        }

        /// <summary>
        /// Numer obrębu
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Numer")]
        [Description("Numer obrębu")]
        [ColumnWidth(80)]
        public string NrObrebu
        {
            get
            {
                // The ?. covers the whole chain, so a missing record gives null.
                return eGB_ObrebEwidencyjny?.NrObrebu.ToString();
            }
        }

        /// <summary>
        /// Identyfikator obiektu ewidencji gruntów i budynków
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Identyfikator")]
        [Description("Identyfikator obrębu ewidencyjnego (NRO)")]
        [ColumnWidth(200)]
        public string IdObrebu
        {
            get
            {
                return eGB_ObrebEwidencyjny?.IdObrebu;
            }
        }

        /// <summary>
        /// Nazwa własna (NAZ)
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Nazwa własna")]
        [Description("Nazwa własna (NAZ)")]
        [ColumnWidth(200)]
        public string NazwaWlasna
        {
            get
            {
                return eGB_ObrebEwidencyjny?.NazwaWlasna;
            }
        }

        /// <summary>
        /// Lokalizacja obrębu
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Relacje")]
        [DisplayName("Lokalizacja obrębu")]
        [Description("Jednostka ewidencyjna, do której należy obręb ewidencyjny.")]
        [ColumnWidth(150)]
        public string LokalizacjaObrebu
        {
            get
            {
                // A missing record or a missing parent unit gives null; otherwise the parent is
                // shown through its RejEGB_JednostkaEwidencyjna text.
                return ((RejEGB_JednostkaEwidencyjna)eGB_ObrebEwidencyjny?.LokalizacjaObrebu)?.ToString();
            }
        }

        /// <summary>
        /// Opis geometrii obrębu ewidencyjnego
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Relacje")]
        [DisplayName("Punkty granicy")]
        [Description("Punkty granicy obrębu ewidencyjnego")]
        [ColumnWidth(200)]
        public string PunktGranicyObrebu
        {
            get
            {
                List<string> lp = new List<string>();
                // When the point list is null, the comparison with a null Count is false and the
                // loop does not run, giving an empty string; the record itself must still be
                // present.
                for (int i = 0; i < eGB_ObrebEwidencyjny.PunktGranicyObrebu?.Count; i++)
                {
                    if (eGB_ObrebEwidencyjny.PunktGranicyObrebu[i] != null)
                    {
                        lp.Add(eGB_ObrebEwidencyjny.PunktGranicyObrebu[i].IdPunktu);
                    }
                    else
                    {
                        // A null entry adds null, which string.Join writes as nothing, so [P1,
                        // null, P3] gives "P1; ; P3".
                        lp.Add(eGB_ObrebEwidencyjny.PunktGranicyObrebu[i]?.ToString());
                    }
                }
                return string.Join("; ", lp);
            }
        }


        #endregion

        /// <summary>
        /// Konstruktor obiektu
        /// </summary>
        /// <param name="eGB_ObrebEwidencyjny"></param>
        public static explicit operator RejEGB_ObrebEwidencyjny(EGB_ObrebEwidencyjny eGB_ObrebEwidencyjny)
        {
            if (eGB_ObrebEwidencyjny == null)
                return null;
            else
                return new RejEGB_ObrebEwidencyjny(eGB_ObrebEwidencyjny);
        }

        /// <summary>
        /// Konstruktor obiektu
        /// </summary>
        /// <param name="eGB_ObrebEwidencyjny"></param>
        public RejEGB_ObrebEwidencyjny(EGB_ObrebEwidencyjny eGB_ObrebEwidencyjny)
        {
            this.eGB_ObrebEwidencyjny = eGB_ObrebEwidencyjny;
        }

        /// <summary>
        /// Ciąg znaków przedstawiający obiekt na ekranie
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (eGB_ObrebEwidencyjny != null && eGB_ObrebEwidencyjny.IdObrebu != null)
            {
                string idObrebu = eGB_ObrebEwidencyjny.IdObrebu;
                // Only the part before the first dot is dropped: "x.y.z" keeps "y.z", and an id
                // with no dot gives IndexOf -1, so Substring(0, Length) keeps it whole; the result
                // is "Name [y.z]".
                int i = idObrebu.IndexOf(".");
                idObrebu = idObrebu.Substring(i + 1, idObrebu.Length - i - 1);
                return eGB_ObrebEwidencyjny.NazwaWlasna + " [" + idObrebu + "]";
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Metoda używana do sortowania obiektów
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override int CompareTo(object o)
        {
            // Casts o directly, so o must be a RejEGB_ObrebEwidencyjny with a record, and this
            // instance must hold one too; the result is 1, 0 or -1 as this NrObrebu is greater
            // than, equal to or less than the other.
            return eGB_ObrebEwidencyjny.NrObrebu > ((RejEGB_ObrebEwidencyjny)o).eGB_ObrebEwidencyjny.NrObrebu ? 1 : eGB_ObrebEwidencyjny.NrObrebu == ((RejEGB_ObrebEwidencyjny)o).eGB_ObrebEwidencyjny.NrObrebu ? 0 : -1;
        }
    }
}
