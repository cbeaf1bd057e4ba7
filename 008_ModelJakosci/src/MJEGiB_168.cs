using SytaVio;
using SytaVio.EGiB.Adres;
using System;
using System.Collections.Generic;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Predefiniowana treść atrybutu Wojewodztwo adresu: jedna z nazw województw
        /// </summary>
        public List<Blad> MJEGiB_168(bool addErrors = true)
        {
            // The lookup is an exact ordinal match against these forms, so they must stay
            // lower-case and keep their Polish letters.
            string[] wojewodztwa = { "dolnośląskie", "kujawsko-pomorskie", "lubelskie", "lubuskie", "łódzkie", "małopolskie", "mazowieckie", "opolskie",
                "podkarpackie", "podlaskie", "pomorskie", "śląskie", "świętokrzyskie", "warmińsko-mazurskie", "wielkopolskie", "zachodniopomorskie" };

            int count = adresy.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            foreach (EGB_Adres adres in adresy.Values)
            {
                // Null or empty values are skipped, not reported. Others are trimmed and
                // lower-cased before the lookup, so " Mazowieckie " passes, while a
                // whitespace-only value trims to nothing and is reported. The error keeps the raw,
                // untrimmed value.
                if (!string.IsNullOrEmpty(adres.Wojewodztwo) && Array.IndexOf(wojewodztwa, adres.Wojewodztwo.Trim().ToLowerInvariant()) < 0)
                    DopiszBlad(results, adres, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(168), adres, nameof(adres.Wojewodztwo), adres.Wojewodztwo));
                // Fires for every address, with or without an error. i starts at 1, so the last
                // notice carries count.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(adres.Id, i++, count));
            }
            return results;
        }
    }
}
