/*
 * Combines two addresses into one entry, taking the inherited columns from the first address and
 * joining both texts in ToString.
 */
using SytaVio.EGiB.Adres;
using ModelJakosci;
using System.ComponentModel;

namespace GMLRejestrGruntow {
    [DisplayName("Adres małżeństwa")]
    [Category("Adres")]
    public class RejEGB_AdresMalzenstwo : RejEGB_Adres {
        public RejEGB_Adres rejEGB_Adres1;
        public RejEGB_Adres rejEGB_Adres2;

        /// <summary>
        /// Passing the first address's feature to the base means each inherited column shows only
        /// that address; a null first wrapper leaves the feature null.
        /// </summary>
        public RejEGB_AdresMalzenstwo(RejEGB_Adres rejEGB_Adres1, RejEGB_Adres rejEGB_Adres2) : base(rejEGB_Adres1?.eGB_Adres) {
            this.rejEGB_Adres1 = rejEGB_Adres1;
            this.rejEGB_Adres2 = rejEGB_Adres2;
        }

        public override string ToString()
        {
            string ret = "";

            string adres1 = rejEGB_Adres1?.ToString();
            string adres2 = rejEGB_Adres2?.ToString();

            ret += adres1;
            if (!string.IsNullOrEmpty(adres1) && !string.IsNullOrEmpty(adres2))
                ret += "; ";
            // A second address whose text equals the first is not repeated; "A 1" and "B 2" give
            // "A 1; B 2".
            if (!string.IsNullOrEmpty(adres2) && adres2 != adres1)
                ret += adres2;

            return ret;
        }
    }
}
