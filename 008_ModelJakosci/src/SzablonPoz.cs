/*
 * Holds one template entry: NrBledu, an Enabled flag and a WagaBledu, all changeable after
 * construction. Szablon stores entries keyed by NrBledu, so changing NrBledu on an entry already
 * in a Szablon leaves it under its old key, while ToString then writes the new number.
 */
using SytaVio;

namespace ModelJakosci
{
    public class SzablonPoz
    {
        private int nrBledu;
        private bool enabled;
        private WagaBledu wagaBledu;

        public int NrBledu
        {
            get
            {
                return nrBledu;
            }

            set
            {
                nrBledu = value;
            }
        }
        
        public bool Enabled
        {
            get
            {
                return enabled;
            }

            set
            {
                enabled = value;
            }
        }

        public WagaBledu WagaBledu
        {
            get
            {
                return wagaBledu;
            }

            set
            {
                wagaBledu = value;
            }
        }


        public SzablonPoz(int nrBledu, bool enabled, WagaBledu wagaBledu)
        {
            this.nrBledu = nrBledu;
            this.enabled = enabled;
            this.wagaBledu = wagaBledu;
        }

    }
}
