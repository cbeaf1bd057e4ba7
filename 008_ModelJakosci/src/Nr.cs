namespace ModelJakosci
{
    /// <summary>
    /// Catalogue numbers of the EGiB checks that name them through a constant.
    /// </summary>
    public static class Nr
    {
        public const int MJEGiB_464 = 464;
        public const int MJEGiB_465 = 465;
        public const int MJEGiB_466 = 466;
        public const int MJEGiB_467 = 467;
        public const int MJEGiB_468 = 468;
        public const int MJEGiB_469 = 469;
        public const int MJEGiB_470 = 470;
        public const int MJEGiB_471 = 471;
        public const int MJEGiB_472 = 472;
        public const int MJEGiB_473 = 473;
        public const int MJEGiB_474 = 474;
        public const int MJEGiB_475 = 475;
    }
}
