/*
 * Lists the SchematMJ variants, each with an Enum attribute giving three counts; Inny,
 * EGiB_modernizacja and EGiB_konwersja carry identical values.
 */
using SytaVio;
using System;

namespace ModelJakosci
{
    public enum SchematMJ
    {
        [Enum(nLines: 495, nMinEnabled: 1, nMaxEnabled: 500)]
        Inny,
        [Enum(nLines: 43, nMinEnabled: 1, nMaxEnabled: 999)]
        EGiB_db,
        [Enum(nLines: 22, nMinEnabled: 1000, nMaxEnabled: 1999)]
        ZSIN2_db,
        [Enum(nLines: 261, nMinEnabled: 1, nMaxEnabled: 1999)]
        ZSIN2,
        [Enum(nLines: 495, nMinEnabled: 1, nMaxEnabled: 500)]
        EGiB_modernizacja,
        [Enum(nLines: 495, nMinEnabled: 1, nMaxEnabled: 500)]
        EGiB_konwersja
    }
}
