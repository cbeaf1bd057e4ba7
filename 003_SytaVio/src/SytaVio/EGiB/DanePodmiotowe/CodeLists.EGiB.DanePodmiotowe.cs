/*
 * Declares EGB_StatusPodmiotuEwid, the code list behind EGB_OsobaFizyczna.Status; each member
 * carries an [Enum] attribute.
 */
namespace SytaVio.EGiB.DanePodmiotowe
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum EGB_StatusPodmiotuEwid
    {
        /// <summary>
        /// No member has an explicit number, so the eleven take 0 to 10 in declaration order.
        /// spolkaCywilna is 9, and a member inserted above it would move it to 10, which changes
        /// any stored or cast integer.
        /// </summary>
        [Enum("PodmiotPolski", "PodmiotPolski")]
        PodmiotPolski,
        [Enum("PodmiotStatusEwidencjiNiepotwierdzony", "PodmiotStatusEwidencjiNiepotwierdzony")]
        PodmiotStatusEwidencjiNiepotwierdzony,
        [Enum("PodmiotStatusEwidencjiUmowny", "PodmiotStatusEwidencjiUmowny")]
        PodmiotStatusEwidencjiUmowny,
        [Enum("PodmiotZZagranicy", "PodmiotZZagranicy")]
        PodmiotZZagranicy,
        [Enum("malzenstwoJedenCudzoziemiec", "malzenstwoJedenCudzoziemiec")]
        malzenstwoJedenCudzoziemiec,
        [Enum("malzenstwoObywateliPolskich", "malzenstwoObywateliPolskich")]
        malzenstwoObywateliPolskich,
        [Enum("osobaFizycznaBezObywatelstwaPolskiego", "osobaFizycznaBezObywatelstwaPolskiego")]
        osobaFizycznaBezObywatelstwaPolskiego,
        [Enum("osobaPrawnaInnaNizSpolkaHandlowaBedacaCudzoziemcem", "osobaPrawnaInnaNizSpolkaHandlowaBedacaCudzoziemcem")]
        osobaPrawnaInnaNizSpolkaHandlowaBedacaCudzoziemcem,
        [Enum("podmiotyPozostajaceWeWspolwlasnosciLacznej", "podmiotyPozostajaceWeWspolwlasnosciLacznej")]
        podmiotyPozostajaceWeWspolwlasnosciLacznej,
        [Enum("spolkaCywilna", "spolkaCywilna")]
        spolkaCywilna,
        [Enum("spolkaHandlowaBedacaCudzoziemcem", "spolkaHandlowaBedacaCudzoziemcem")]
        spolkaHandlowaBedacaCudzoziemcem
    }
}
